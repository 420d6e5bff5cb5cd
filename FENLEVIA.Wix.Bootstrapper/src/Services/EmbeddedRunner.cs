/*
 * Drives an installation engine without a user interface for a given launch action. Install and
 * uninstall both subscribe CloseBootstrapper to completion and cancellation, and add a handler
 * that starts the matching operation once the execution mode is known. Only after that do they ask
 * the engine to detect the mode, so every handler is in place before an event can arrive. Any
 * other action closes the engine and dispatcher straight away.
 */
using System;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows.Threading;

namespace FENLEVIA.Wix.Bootstrapper.Services
{
    public class EmbeddedRunner
    {
        private readonly IInstallationEngine _installationEngine;
        private readonly Dispatcher _dispatcher;

        public EmbeddedRunner(IInstallationEngine installationEngine, Dispatcher dispatcher)
        {
            _installationEngine = installationEngine;
            _dispatcher = dispatcher;
        }

        public void Run(LaunchAction launchAction)
        {
            try
            {
                switch (launchAction)
                {
                    case LaunchAction.Install:
                        LaunchInstall();
                        break;
                    case LaunchAction.Uninstall:
                        LaunchUninstall();
                        break;                                                                              
                    default:                        
                        DoNothing();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown while subscribing or starting detection are logged, not
                // rethrown; handlers the engine runs later fall outside this try.
                Logger.Log("ERROR: " + ex);
            }          
        }

        /// <summary>
        /// Quits the engine first, then shuts down the dispatcher, which ends its message loop.
        /// </summary>
        private void CloseBootstrapper(object sender, EventArgs args)
        {           
            _installationEngine.Quit();
            _dispatcher.InvokeShutdown();
        }

        private void LaunchInstall()
        {
            _installationEngine.InstallationCompleted += CloseBootstrapper;
            _installationEngine.InstallationCanceled += CloseBootstrapper;

            // The reported mode is ignored, so installation starts whatever mode is detected.
            _installationEngine.ExecutionModeDetermined += (object sender, WPF.Models.ExecutionRouteMode mode) =>
           {
               _installationEngine.StartInstallation();
           };

            _installationEngine.DetectExecutionMode();
           
        }

        private void LaunchUninstall()
        {
            _installationEngine.InstallationCompleted += CloseBootstrapper;
            _installationEngine.InstallationCanceled += CloseBootstrapper;

            // Same flow as LaunchInstall, except the determined mode starts uninstallation.
            _installationEngine.ExecutionModeDetermined += (object sender, WPF.Models.ExecutionRouteMode mode) =>
            {
                _installationEngine.StartUninstallation();                
            };

            _installationEngine.DetectExecutionMode();
           
        }


        private void DoNothing()
        {
            // Passing this and EventArgs.Empty matches the event handler signature, so the
            // shutdown path is shared with completion and cancellation.
            CloseBootstrapper(this, EventArgs.Empty);
        }
    }
}
