/*
 * Contract that binds the installer's services and hands out the engine, the main window, the main
 * view model or any other registered service.
 */
using System.Windows;

using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Main;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Startup
{
	public interface IWpfServicesBinder
	{
		void BindServices();
		IInstallationEngine GetInstallationEngine();
		Window GetMainView();
		IMainViewModel GetMainViewModel();
		T Get<T>();
	}
}
