/*
 * Hides the maximize button of a tool window by searching its visual tree, once the template is
 * applied, for the element named "_MaximizeButton" and collapsing it.
 */
using System.Windows;
using System.Windows.Media;

namespace WriteSys.Windows
{
	public class BookvarToolWindow : Assergs.Windows.ToolWindow
	{
		public override void OnApplyTemplate()
		{
			// The base call runs first so the template's elements exist in the visual tree before
			// the search.
			base.OnApplyTemplate();

			var e = FindMaximizeButton(this);
			if (e != null)
			{
				e.Visibility = System.Windows.Visibility.Collapsed;
			}
		}

		private static FrameworkElement FindMaximizeButton(DependencyObject root)
		{
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
			{
				var child = VisualTreeHelper.GetChild(root, i);
				if (child is FrameworkElement)
				{
					if ((child as FrameworkElement).Name == "_MaximizeButton")
					{
						return (child as FrameworkElement);
					}
				}
				// Depth-first search: the first match found is returned, and null means no such
				// element, in which case nothing is hidden.
				var result = FindMaximizeButton(child);
				if (result != null)
				{
					return result;
				}
			}
			return null;
		}
	}
}
