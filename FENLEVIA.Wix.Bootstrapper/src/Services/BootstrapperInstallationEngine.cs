/*
 * Wraps a WiX Burn bootstrapper application behind IInstallationEngine, running its detect, plan
 * and apply phases and turning engine callbacks into simpler events for the UI.
 * DetectExecutionMode attaches detection handlers, which record the related bundle, related MSI
 * packages, package states and features. When detection completes, it picks an ExecutionRouteMode
 * from the command action, the display mode and the compared versions. StartInstallation or
 * StartUninstallation attaches plan and apply handlers, then calls Plan and Apply in turn;
 * progress callbacks answer with cancel or abort when requested, and apply completion picks the
 * quit mode. Quit turns that mode into the engine exit code, and waits for apply to finish if the
 * engine is still running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using FENLEVIA.Wix.Bootstrapper.Models;
using FENLEVIA.Wix.Bootstrapper.WPF.Models;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;

namespace FENLEVIA.Wix.Bootstrapper.Services
{
    // ReSharper disable once InconsistentNaming
    public class BootstrapperInstallationEngine : IInstallationEngine
    {
        /// <summary>
        /// Detected packages whose id starts with this prefix, in any letter case, are kept out of
        /// _detectedPackages, so they never make the bundle count as already installed.
        /// </summary>
        private const string DotNetPackagePrefix = "NetFx";
        private readonly BootstrapperApplication _bootstrapper;

        /// <summary>
        /// Filled by package detection and by feature detection; it is read only to decide the
        /// AlreadyInstalled route.
        /// </summary>
        private readonly List<Package> _detectedPackages = new List<Package>();
        /// <summary>
        /// Related MSI packages reported during detection; the first one's version is the fallback
        /// for ExistingBundleVersion when no related bundle was detected.
        /// </summary>
        private readonly List<RelatedPackege> _relatedPackeges = new List<RelatedPackege>();
        /// <summary>
        /// Set by CancelInstallation and by Quit; each execute progress callback reads it and
        /// answers Cancel while it is set.
        /// </summary>
        private bool _isCancelRequested;
        /// <summary>
        /// Set once files in use are reported; HandleExecuteProgress checks it before the cancel
        /// flag, so abort wins when both are set.
        /// </summary>
        private bool _isAbortRequested;
        /// <summary>
        /// Records a Quit that came while the engine was running; HandleApplyComplete calls Quit
        /// again when apply ends.
        /// </summary>
        private bool _isQuitRequested;
        /// <summary>
        /// Makes Quit call Engine.Quit at most once.
        /// </summary>
        private bool _alreadyQuit;

        /// <summary>
        /// Each related bundle detected overwrites this, so only the last one reported is kept.
        /// </summary>
        private Bundle _detectedBundle;

        public bool IsRunning { get; private set; }
        /// <summary>
        /// If nothing sets another mode, Quit maps Relaunch to ActionResult.NotExecuted.
        /// </summary>
        public QuitMode CurrentQuitMode { get; private set; } = QuitMode.Relaunch;
        public InstallationErrorInfo InstallationError { get; private set; }

        public BootstrapperInstallationEngine(BootstrapperApplication bootstrapper, BundleInfo bundleInfo)
        {
            _bootstrapper = bootstrapper;
            BundleInfo = bundleInfo;
        }

        public BundleInfo BundleInfo { get; }

        public string ExistingBundleVersion
        {
            get
            {
                // Uses the related bundle's version if one was detected; otherwise the version
                // string of the first related MSI package, or null when there is neither. Every
                // read of this property also writes a log line.
                string existingBundleVersion = _detectedBundle?.Version?.ToString() ??
                                               _relatedPackeges?.FirstOrDefault()?.Version;

                Log(string.IsNullOrWhiteSpace(existingBundleVersion)
                    ? "Did not find previously installed version"
                    : "Found previously installed version " + existingBundleVersion);

                return existingBundleVersion;
            }
        }

        public event EventHandler<ExecutionRouteMode> ExecutionModeDetermined;
        public event EventHandler InstallationStarted;
        public event EventHandler<ProgressChangedInfo> InstallProgressChanged;
        public event EventHandler<string> InstallProgressMessageChanged;
        public event EventHandler InstallationCompleted;
        public event EventHandler InstallationCanceled;
        public event EventHandler<QuitMode> EngineQuit;
        public event EventHandler<string[]> FilesInUseDetected;
        public event EventHandler<InstallationErrorInfo> InstallationErrorOccured;

        public void StartInstallation()
        {
            // IsRunning is set before planning, so a Quit during the run only records the request
            // and does not end the engine in the middle of apply.
            IsRunning = true;
            // Cleared so that a cancel from an earlier run does not stop this one.
            _isCancelRequested = false;
            PlanInstallation(LaunchAction.Install);
            Logger.Log("Starting Installation in " + InstallDirectoryPath);
            ApplyInstallation();
        }

        public void StartUninstallation()
        {
            IsRunning = true;
            _isCancelRequested = false;
            PlanInstallation(LaunchAction.Uninstall);
            Logger.Log("Starting Uninstallation from " + InstallDirectoryPath);
            ApplyInstallation();
        }

        public void CancelInstallation()
        {
            _isCancelRequested = true;
        }

        private void AbortInstallation()
        {
            _isAbortRequested = true;
        }

        public void Quit()
        {
            if (_alreadyQuit)
            {
                return;
            }

            // Setting the cancel flag first means a running apply answers Cancel at its next
            // progress callback, and then HandleApplyComplete finishes the quit.
            CancelInstallation();

            if (IsRunning)
            {
                _isQuitRequested = true;
                return;
            }

            var result = ActionResult.Success;

            // DoReboot gives Failure, Cancel gives UserExit, Relaunch gives NotExecuted and Close
            // gives Success; any other mode keeps Success. The enum's integer value is the exit
            // code passed to the engine.
            switch (CurrentQuitMode)
            {
                case QuitMode.DoReboot:
                    result = ActionResult.Failure;
                    break;
                case QuitMode.Cancel:
                    result = ActionResult.UserExit;
                    break;
                case QuitMode.Relaunch:
                    result = ActionResult.NotExecuted;
                    break;
                case QuitMode.Close:
                    result = ActionResult.Success;
                    break;
            }

            _bootstrapper.Engine.Quit((int) result);
            _alreadyQuit = true;
            EngineQuit?.Invoke(this, CurrentQuitMode);
        }

        public void SetQuitMode(QuitMode quitMode)
        {
            CurrentQuitMode = quitMode;
        }

        public void SetInstallDirectoryVariable(string installDirectoryPath)
        {
            // The same variable is read back through InstallDirectoryPath.
            _bootstrapper.Engine.StringVariables["INSTALLDIR"] = installDirectoryPath;
        }

        public void SetRemoveAppDataDirVariable(bool doRemove)
        {
            if (doRemove)
            {
                // "1" marks the application data folder for removal.
                _bootstrapper.Engine.StringVariables["DO_REMOVE_APP_DATA_DIR"] = "1";
            }
            else
            {
                // When removal is not wanted, an existing variable is set to null, and an
                // undefined one is left undefined.
                if (_bootstrapper.Engine.StringVariables.Contains("DO_REMOVE_APP_DATA_DIR"))
                    _bootstrapper.Engine.StringVariables["DO_REMOVE_APP_DATA_DIR"] = null;
            }
        }

        public string GetVariableValue(string name)
        {
            // Returns null for an undefined variable, while GetEngineVariable returns an empty
            // string whenever reading throws.
            if (!_bootstrapper.Engine.StringVariables.Contains(name)) return null;
            return _bootstrapper.Engine.StringVariables[name];
        }

        public string ExecutableFileName => GetEngineVariable("EXEC_FILE_NAME");

        public string InstallDirectoryPath => GetEngineVariable("INSTALLDIR");

        private void Log(string text)
        {
            Logger.Log(text);
        }

        private ExecutionRouteMode GetExecutionRouteMode()
        {
            LaunchAction action = _bootstrapper.Command.Action;
            Display display = _bootstrapper.Command.Display;
            Logger.Log("Display: " + display);
            
            // An uninstall command takes this route whatever detection found.
            if (action == LaunchAction.Uninstall)
            {
                return ExecutionRouteMode.Uninstall;
            }

            if (action == LaunchAction.Install)
            {
                if (_detectedBundle?.Version != null)
                {
                    Version bundleToInstallVersion = GetBundleToInstallVersion();
                    
                    if (display == Display.None && _detectedBundle.Version < bundleToInstallVersion)
                    {
                        return ExecutionRouteMode.SilentUpgrade;
                    }

                    // Detected equal or older version (or a null target version) is treated as an
                    // upgrade; only a newer installed bundle blocks, as a downgrade.
                    if (!(_detectedBundle.Version > bundleToInstallVersion))
                    {
                        return ExecutionRouteMode.Upgrade;
                    }
                    return ExecutionRouteMode.Downgrade;
                }

                // No related bundle but a package is already present: this bundle is already
                // installed.
                if (_detectedPackages.Any(x => x.State == PackageState.Present))  
                {
                    // Only packages kept in _detectedPackages count here, so .NET prerequisite
                    // packages and feature placeholders in Absent state never trigger this route.
                    return ExecutionRouteMode.AlreadyInstalled;
                }

                return ExecutionRouteMode.Install;
            }

            // Any launch action other than Install or Uninstall gets the Help route.
            return ExecutionRouteMode.Help;
        }

        private Version GetBundleToInstallVersion()
        {
            // The target version comes from the first package listed in BundleInfo; new Version
            // throws if that string is not a valid version.
            PackageInfo packageInfo = BundleInfo?.Packages?.FirstOrDefault();
            if (packageInfo?.Version != null)
                return new Version(packageInfo.Version);
            return null;
        }

        private string GetEngineVariable(string name)
        {
            try
            {
                // Any exception while reading the variable, such as one for an undefined name,
                // gives an empty string.
                return _bootstrapper.Engine.StringVariables[name];
            }
            catch
            {
                return string.Empty;
            }
        }

        public void DetectExecutionMode()
        {
            // Handlers are attached before Detect is called so that no detection callback is
            // missed; the result comes back through ExecutionModeDetermined, raised from
            // HandleDetectComplete.
            _bootstrapper.DetectRelatedBundle += HandleExistingBundleDetected;
            _bootstrapper.DetectPackageComplete += HandleExistingPackageDetected;
            _bootstrapper.DetectRelatedMsiPackage += HandleExistingRelatedPackageDetected;
            _bootstrapper.DetectMsiFeature += HandleExistingFeatureDetected;
            _bootstrapper.DetectComplete += HandleDetectComplete;

            _bootstrapper.Engine.Detect();
        }

        private void HandleExistingBundleDetected(object sender, DetectRelatedBundleEventArgs e)
        {
            _detectedBundle = new Bundle
            {
                ProductCode = e.ProductCode,
                Version = e.Version,
                OperationToBeApplied = e.Operation,
                RelationType = e.RelationType,
                BundleTag = e.BundleTag,
                PerMachine = e.PerMachine
            };

            Log($"DETECT ExistingBundleDetected: {_detectedBundle} \n\n");
        }

        private void HandleExistingPackageDetected(object sender, DetectPackageCompleteEventArgs args)
        {
            var detectedPackage = new Package
            {
                Id = args.PackageId,
                State = args.State
            };
            // Prefix test after lowering both strings, so an id such as "NETFX..." is omitted too;
            // omitted packages are still logged.
            bool ommitInstalledInfo = detectedPackage.Id.ToLower().StartsWith(DotNetPackagePrefix.ToLower());
            if (!ommitInstalledInfo)
            {
                _detectedPackages.Add(detectedPackage);
            }
            var omitText = ommitInstalledInfo ? "omitted" : "";
            Log($"DETECT ExistingPackageDetected: {detectedPackage} {omitText} \n\n");
        }

        private void HandleExistingRelatedPackageDetected(object sender, DetectRelatedMsiPackageEventArgs args)
        {
            _relatedPackeges.Add(new RelatedPackege
            {
                Id = args.PackageId,
                ProductCode = args.ProductCode,
                Version = args.Version.ToString(),
                PerMachine = args.PerMachine,
                Operation = args.Operation
            });

            Log(
                "DETECT ExistingRelatedPackageDetected: " +
                $"\n ProductCode: {args.ProductCode}" +
                $" \n Operation to be applied: {args.Operation}" +
                $" \n PackageId: {args.PackageId} \n Version: {args.Version} \n\n");
        }
        
        // ReSharper disable once UnusedParameter.Local
        private void HandleExistingFeatureDetected(object sender, DetectMsiFeatureEventArgs args)
        {
            var detectedFeature = new Feature
            {
                Id = args.FeatureId,
                State = args.State
            };

            // A feature can be reported for a package not yet recorded; a placeholder in Absent
            // state then holds its features without counting as installed.
            Package package = _detectedPackages.FirstOrDefault(x => x.Id == args.PackageId);
            if (package == null)
            {
                package = new Package
                {
                    Id = args.PackageId,
                    State = PackageState.Absent
                };

                _detectedPackages.Add(package);
            }

            package.Features.Add(detectedFeature);
            Log($"DETECT ExistingFeatureDetected: {detectedFeature} \n\n");
        }

        // ReSharper disable once UnusedParameter.Local
        private void HandleDetectComplete(object sender, DetectCompleteEventArgs e)
        {
            // Detaches the package, feature and completion handlers before choosing the route.
            _bootstrapper.DetectPackageComplete -= HandleExistingPackageDetected;
            _bootstrapper.DetectMsiFeature -= HandleExistingFeatureDetected;
            _bootstrapper.DetectComplete -= HandleDetectComplete;
            // The route is computed from everything recorded during detection and sent to
            // subscribers.
            ExecutionModeDetermined?.Invoke(this, GetExecutionRouteMode());
        }

        /// <summary>
        /// The plan handlers only log what Burn plans, so the outcome rests on launchAction and
        /// Burn's own planning.
        /// </summary>
        private void PlanInstallation(LaunchAction launchAction)
        {
            _bootstrapper.PlanTargetMsiPackage += HandlePlanTargetMsiPackage;
            _bootstrapper.PlanCompatiblePackage += HandlePlanCompatiblePackage;
            _bootstrapper.PlanPackageComplete += HandlePlanPackageComplete;
            _bootstrapper.PlanRelatedBundle += HandlePlanRelatedBundle;
            _bootstrapper.PlanPackageBegin += HandlePlanPackageBegin;
            _bootstrapper.PlanMsiFeature += HandlePlanMsiFeature;
            _bootstrapper.PlanComplete += HandlePlanComplete;

            _bootstrapper.Engine.Plan(launchAction);
        }

        private void HandlePlanPackageComplete(object sender, PlanPackageCompleteEventArgs args)
        {
            Log($"PLAN HandlePlanPackageComplete: " +
                $"\n Package Id: {args.PackageId}, Detected state {args.State}, PlannedState {args.Requested}, " +
                $"Execute Action {args.Execute}, RollbackAction {args.Rollback}");
        }

        private void HandlePlanCompatiblePackage(object sender, PlanCompatiblePackageEventArgs args)
        {
            Log($"PLAN HandlePlanTargetMsiPackage: \n Package Id: {args.PackageId}, Planned state {args.State}");
        }

        private void HandlePlanTargetMsiPackage(object sender, PlanTargetMsiPackageEventArgs args)
        {
            Log($"PLAN HandlePlanTargetMsiPackage: \n Package Id: {args.PackageId}, " +
                $"ProductCode: {args.ProductCode} Planned state {args.State}");
        }

        private void HandlePlanRelatedBundle(object sender, PlanRelatedBundleEventArgs args)
        {
            Log($"PLAN HandlePlanPackageBegin: " +
                $"\n Package Id: {args.BundleId} \n Planned state {args.State}");
        }

        private void HandlePlanPackageBegin(object sender, PlanPackageBeginEventArgs args)
        {
            Log($"PLAN HandlePlanPackageBegin: " +
                $"\n Package Id: {args.PackageId} \n Planned state {args.State}");
        }

        private void HandlePlanMsiFeature(object sender, PlanMsiFeatureEventArgs args)
        {
            Log("PLAN HandlePlanMsiFeature: " +
                $"\n Package Id: {args.PackageId} \n Feature Id: {args.FeatureId} " +
                $"\n Planned state {args.State}");
        }

        private void HandlePlanComplete(object sender, PlanCompleteEventArgs args)
        {
            // Detaches only itself; the other plan handlers stay attached.
            _bootstrapper.PlanComplete -= HandlePlanComplete;
            Log($"PLAN HandlePlanComplete: \n Package Id: {args.Status}");
        }

        private void ApplyInstallation()
        {
            _bootstrapper.ExecuteMsiMessage += HandleExecuteMsiMessage;
            _bootstrapper.ExecuteProgress += HandleExecuteProgress;
            _bootstrapper.ExecuteFilesInUse += HandleExecuteFilesInUse;
            _bootstrapper.ApplyComplete += HandleApplyComplete;
            _bootstrapper.ExecuteBegin += HandleExecuteBegin;
            _bootstrapper.Error += HandleError;

            // IntPtr.Zero is passed as the parent window handle, so Apply has no owner window.
            _bootstrapper.Engine.Apply(IntPtr.Zero);
        }

        private void HandleError(object sender, ErrorEventArgs args)
        {
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            string data = string.Join(", ", args.Data);
            Logger.Log($"ERROR: {args.ErrorType}, package id {args.PackageId}, error code {args.ErrorCode}, " +
                       $"error message {args.ErrorMessage}" +
                       $", UI hint {args.UIHint}, data: {data}");

            RaiseInstallationErrorOccured(args);
        }

        private void RaiseInstallationErrorOccured(ErrorEventArgs args)
        {
            // The error is kept in InstallationError for later reads, and the same object goes to
            // subscribers.
            InstallationError = new InstallationErrorInfo(ParseErrorType(args.ErrorType), args.ErrorCode,
                args.ErrorMessage);
            InstallationErrorOccured?.Invoke(this, InstallationError);
        }

        /// <summary>
        /// Elevation failures map to ElevatedCredentialsRequired, MSI and EXE package failures to
        /// Installer, server and proxy HTTP authentication to HttpAuthentication, and every other
        /// type to Unknown.
        /// </summary>
        private ErrorCause ParseErrorType(ErrorType bootstrappErrorType)
        {
            switch (bootstrappErrorType)
            {
                case ErrorType.Elevate:
                    return ErrorCause.ElevatedCredentialsRequired;
                case ErrorType.WindowsInstaller:
                case ErrorType.ExePackage:
                    return ErrorCause.Installer;
                case ErrorType.HttpServerAuthentication:
                case ErrorType.HttpProxyAuthentication:
                    return ErrorCause.HttpAuthentication;
                default:
                    return ErrorCause.Unknown;
            }
        }

        private void HandleExecuteBegin(object sender, ExecuteBeginEventArgs e)
        {
            Log($"HandleExecuteBegin PackageCount: {e.PackageCount}, Result: {e.Result}");
            // Tells the UI that execution has started, after the package count and result are
            // logged.
            InstallationStarted?.Invoke(this, EventArgs.Empty);
        }

        private void HandleExecuteProgress(object sender, ExecuteProgressEventArgs args)
        {
            // Abort sets DoReboot, cancel sets Cancel, and both raise InstallationCanceled; the
            // answer is given on every progress callback while a flag stays set.
            if (_isAbortRequested)
            {
                args.Result = Result.Abort;
                SetQuitMode(QuitMode.DoReboot);
                InstallationCanceled?.Invoke(this, EventArgs.Empty);

            }
            else if (_isCancelRequested)
            {
                args.Result = Result.Cancel;
                SetQuitMode(QuitMode.Cancel);
                InstallationCanceled?.Invoke(this, EventArgs.Empty);
            }

            // Progress is still reported on a callback that cancels or aborts.
            InstallProgressChanged?.Invoke(this, new ProgressChangedInfo(args.OverallPercentage));
        }


        private void HandleExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            var data = string.Join(", ", e.Data);
            Logger.LogMsiMessage($"{e.MessageType} {e.Message}: Data {data}, PackageId: {e.PackageId}");
            TryRaiseInstallProgressMessageChanged(e);
        }

        private void TryRaiseInstallProgressMessageChanged(ExecuteMsiMessageEventArgs args)
        {
            // The message type is cast to int so it can be compared with the Windows Installer
            // ActionStart value; every other message type is only logged.
            if ((int) args.MessageType != (int) Microsoft.Deployment.WindowsInstaller.InstallMessage.ActionStart) return;

            string actionName = ParseActionStartMessage(args.Message);
            if (actionName != null)
            {
                InstallProgressMessageChanged?.Invoke(this, actionName);
            }
        }

        private string ParseActionStartMessage(string message)
        {
            if (string.IsNullOrWhiteSpace(message)) return null;

            // The text after the last colon, then after the last ". ", is the result; for example,
            // "Action 12:00:00: InstallFiles. Copying new files" gives " InstallFiles. Copying new
            // files" and then "Copying new files".
            return message
                .Split(new[] {":"}, StringSplitOptions.RemoveEmptyEntries).LastOrDefault()?
                .Split(new[] {". "}, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        private void HandleExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs args)
        {
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            Log("ERROR: FilesInUse " + string.Join(", ", args.Files));
            
            // The quit mode is set and listeners get the file list before the abort flag is set,
            // so the next progress callback answers Abort.
            SetQuitMode(QuitMode.DoReboot);
            FilesInUseDetected?.Invoke(this, args.Files.ToArray());
            AbortInstallation();
        }

        private void HandleApplyComplete(object sender, ApplyCompleteEventArgs args)
        {
            // Detaches itself, so a later apply attaches it again without the handler running
            // twice.
            _bootstrapper.ApplyComplete -= HandleApplyComplete;
            Log($"APPLY ApplyComplete status {args.Status}, result {args.Result}");

            // Non-negative status is success and closes normally; a negative HRESULT status is
            // treated as needing a reboot, unless the user cancelled.
            SetQuitMode(args.Status >= 0 ? QuitMode.Close : CurrentQuitMode == QuitMode.Cancel ? QuitMode.Cancel : QuitMode.DoReboot);

            // IsRunning is cleared before Quit is called, so Quit ends the engine instead of
            // recording the request again.
            IsRunning = false;
            InstallationCompleted?.Invoke(this, EventArgs.Empty);

            // A Quit that came during the run is carried out here, with the quit mode just set.
            if (_isQuitRequested)
            {
                Quit();
            }
        }
    }
}
