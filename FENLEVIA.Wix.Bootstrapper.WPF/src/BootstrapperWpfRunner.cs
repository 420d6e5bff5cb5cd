/*
 * Starts the bootstrapper UI. It fills the container, links the installation engine, main window
 * and router through event handlers, then shows the window and initializes its view model. Closing
 * the window quits the engine and shuts the dispatcher down, and a finished route, an aborted
 * route or a startup error each lead to that close.
 */
using System;
using System.Windows.Threading;

using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Startup;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF
{
	public class BootstrapperWpfRunner
	{
		private readonly Dispatcher _dispatcher;
		private readonly IWpfServicesBinder _wpfServicesBinder;

		public BootstrapperWpfRunner(Dispatcher dispatcher, IWpfServicesBinder wpfServicesBinder)
		{
			_dispatcher = dispatcher;
			_wpfServicesBinder = wpfServicesBinder;
		}

		public void Run()
		{
			// This must run before any resolve, because the engine, view, view model and router
			// all come from the container it fills.
			_wpfServicesBinder.BindServices();

			var installationEngine = _wpfServicesBinder.GetInstallationEngine();
			installationEngine.EngineQuit += (sender, mode) => 
			{
				Logger.Log($"Boostrapper quit with mode {mode}");
			};

			var mainViewModel = _wpfServicesBinder.GetMainViewModel();
			var mainView = _wpfServicesBinder.GetMainView();

			try
			{
				mainView.DataContext = mainViewModel;
				mainView.Closed += (sender, e) =>
				{
					installationEngine.Quit();
					_dispatcher.InvokeShutdown();
				};

				var router = _wpfServicesBinder.Get<IRouter>();
				router.RouteEnded += (sender, e) =>
				{
					mainView.Close();
				};

				router.RouteAborted += (sender, e) =>
				{
					mainView.Close();
				};

				mainView.Show();
				mainViewModel.Initialize();
			}
			catch (Exception exception)
			{
				Logger.Log("ERROR: " + exception.ToString());
				// If the Closed handler is already attached, closing here also quits the engine
				// and stops the dispatcher.
				mainView.Close();
			}
		}
	}
}
