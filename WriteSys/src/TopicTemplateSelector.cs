/*
 * Picks the visual template for a topic presenter by looking up a named resource on its owner. The
 * main topic gets its own template; any other topic's key depends on whether it is selected,
 * whether it sits left of the main topic, and a Level1 suffix at depth one.
 */
using Bookvar.UI;
using System.Windows;
using System.Windows.Controls;

namespace WriteSys
{
	internal class TopicTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			TopicContentPresenter topicControl = container as TopicContentPresenter;

			if (topicControl != null)
			{
				if (topicControl.Topic is Bookvar.ObjectModel.MainTopic)
				{
					return (DataTemplate)topicControl.Owner.FindResource("mainTopicTemplate");
				}
				else
				{
					// For example, a selected depth-1 topic left of the main topic resolves to
					// leftSelectedTopicTemplateLevel1.
					string level = topicControl.Topic.Depth == 1 ? "Level1" : string.Empty;

					if (topicControl.Owner.SelectedTopic == topicControl.Topic)
					{
						if (topicControl.X < topicControl.Owner.MainTopicPresenter.X)
						{
							return (DataTemplate)topicControl.Owner.FindResource("leftSelectedTopicTemplate" + level);
						}
						else
							return (DataTemplate)topicControl.Owner.FindResource("selectedTopicTemplate" + level);
					}
					else
					{
						if (topicControl.X < topicControl.Owner.MainTopicPresenter.X)
						{
							return (DataTemplate)topicControl.Owner.FindResource("leftTopicTemplate" + level);
						}
						else

							return (DataTemplate)topicControl.Owner.FindResource("topicTemplate" + level);
					}
				}
			}

			return null;
		}
	}
}
