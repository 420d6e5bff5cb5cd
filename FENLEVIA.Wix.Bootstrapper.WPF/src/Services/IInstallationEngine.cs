/*
 * Contract between the installer UI and the setup engine: properties describe the bundle, existing
 * version, install path and quit mode; events report the chosen route mode, progress, files in
 * use, errors, completion, cancellation and quitting; methods start detection, installation,
 * removal, cancellation and quitting. The install directory and app-data removal choice are handed
 * to the engine as variables.
 */
using System;
using FENLEVIA.Wix.Bootstrapper.WPF.Models;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
    public interface IInstallationEngine
    {
        BundleInfo BundleInfo { get; }
        string ExistingBundleVersion { get; }
        QuitMode CurrentQuitMode { get; }
        string ExecutableFileName { get; }
        string InstallDirectoryPath { get; }

        event EventHandler<ExecutionRouteMode> ExecutionModeDetermined;
        event EventHandler InstallationStarted;
        event EventHandler<ProgressChangedInfo> InstallProgressChanged;
        event EventHandler<string> InstallProgressMessageChanged;
        event EventHandler InstallationCompleted;
        event EventHandler InstallationCanceled;
        event EventHandler<QuitMode> EngineQuit;
        event EventHandler<string[]> FilesInUseDetected;
        event EventHandler<InstallationErrorInfo> InstallationErrorOccured;

        void DetectExecutionMode();
        void StartInstallation();
        void StartUninstallation();
        void CancelInstallation();
        void Quit();
        void SetInstallDirectoryVariable(string installDirectoryPath);
        void SetRemoveAppDataDirVariable(bool doRemove);
    }
}
