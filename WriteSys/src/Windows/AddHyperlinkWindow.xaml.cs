/*
 * A tool window for editing a topic's hyperlink: the view model built from the topic supplies the
 * command bindings and the text box binding, and OK simply closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;
using Bookvar.ObjectModel;
using Bookvar.UI.ViewModel;

namespace WriteSys.Windows {
	public partial class AddHyperlinkWindow : ToolWindow {
		readonly HyperlinkWindowViewModel viewModel;

		public AddHyperlinkWindow(Topic topic) {
			this.InitializeComponent();
			this.viewModel = new HyperlinkWindowViewModel(topic);
			ViewModelBase.AddCommandAndInputBindings(this, this.viewModel);
			this.txtHyperlink.SetBinding(TextBox.TextProperty, this.viewModel.CreateTopicHyperlinkBinding());
			// Focus and selection wait for Loaded because the text box can only take focus once it
			// is in the shown visual tree; selecting all lets typing replace the whole link.
			this.Loaded += (a, b) => {
				this.txtHyperlink.Focus();
				this.txtHyperlink.SelectAll();
			};
		}

		private void OnOkClick(object sender, RoutedEventArgs e) {
			ToolWindow.CloseCommand.Execute(null, this);
		}
	}
}
