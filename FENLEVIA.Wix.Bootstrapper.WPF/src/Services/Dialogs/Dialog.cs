/*
 * Pairs a dialog view model with its view and sets the view's DataContext to that view model when
 * constructed.
 */
using System.Windows.Controls;

using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs
{
	public class Dialog
	{
		public Dialog(BaseDialogViewModel viewModel, UserControl view)
		{
			ViewModel = viewModel;
			View = view;
			View.DataContext = ViewModel;
		}

		public BaseDialogViewModel ViewModel { get; private set; }

		public UserControl View { get; private set; }

		/// <summary>
		/// Only the view model is started; the view is not touched.
		/// </summary>
		public void Startup()
		{
			ViewModel.Startup();
		}
	}
}
