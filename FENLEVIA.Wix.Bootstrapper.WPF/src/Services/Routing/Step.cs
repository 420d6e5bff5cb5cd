/*
 * Pairs a step view model with its view and sets the view's DataContext on construction.
 * StepFactory builds one by resolving both types from the SimpleIoc default container.
 */
using System.Windows.Controls;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;

using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing
{
	public class Step
	{
		public Step(ViewModelBase viewModel, UserControl view)
		{
			ViewModel = viewModel;
			View = view;
			View.DataContext = ViewModel;
		}
	
		public ViewModelBase ViewModel { get; private set; }

		public UserControl View { get; private set; }
	}

	public static class StepFactory
	{
		public static Step Create<TViewModel, TView>() 
			where TViewModel : BaseStepViewModel 
			where TView : UserControl
		{
			// GetInstance without a key returns the container's cached instance, so the same step
			// type in two routes shares one view and view model.
			return new Step(
				SimpleIoc.Default.GetInstance<TViewModel>(), 
				SimpleIoc.Default.GetInstance<TView>()
			);
		}
	}
}
