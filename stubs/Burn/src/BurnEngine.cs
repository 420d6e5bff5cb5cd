// Stands in for Burn, the WiX 3 bootstrapper engine: it loads the managed bootstrapper application
// the way Burn's managed host does (an application domain configured by BootstrapperCore.config,
// BootstrapperApplicationFactory.Create), implements IBootstrapperEngine in managed code (variables,
// detect, plan, apply, quit, log) and raises the IBootstrapperApplication callbacks on its own
// engine thread, in Burn's order. Packages are not really installed: the bundle's registration
// (installed version and persisted variables) is kept in a small file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn
{
    public class BurnEngine : MarshalByRefObject, IBootstrapperEngine
    {
        private const int S_OK = 0;
        private const int E_NOTFOUND = unchecked((int)0x80070490);
        private const int E_MOREDATA = unchecked((int)0x800700EA);
        private const int E_INSTALLUSEREXIT = unchecked((int)0x80070642);
        private const int E_INSTALLFAILURE = unchecked((int)0x80070643);

        private readonly BurnOptions _options;
        private readonly Action<string> _log;
        private readonly BundleManifest _bundle;
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Dictionary<string, PackageState> _packageStates = new Dictionary<string, PackageState>();
        private readonly List<KeyValuePair<string, ActionState>> _plan = new List<KeyValuePair<string, ActionState>>();
        private IBootstrapperApplication _application;
        private Registration _registration;
        private LaunchAction _plannedAction;
        private int _exitCode;

        public BurnEngine(BurnOptions options, Action<string> log)
        {
            _options = options;
            _log = log;
            _bundle = BundleManifest.Load(options.ApplicationFolder);
            Variables = new Dictionary<string, string>(options.Variables);
        }

        public Dictionary<string, string> Variables { get; }

        /// <summary>
        /// The engine lives as long as the run, so remoting leases never expire.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        /// <summary>
        /// Runs the engine thread (this thread) until the application quits; returns its exit code.
        /// </summary>
        public int Run()
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = _options.ApplicationFolder,
                ConfigurationFile = _options.ConfigFile
            };
            var domain = AppDomain.CreateDomain("BootstrapperApplication", null, setup);

            var factory = (IBootstrapperApplicationFactory)domain.CreateInstanceAndUnwrap(
                typeof(BootstrapperApplicationFactory).Assembly.FullName, typeof(BootstrapperApplicationFactory).FullName);
            var command = CreateCommand();
            _application = factory.Create(this, ref command);
            _log($"Loaded bootstrapper application, action {_options.Action}, display {_options.Display}");

            _application.OnStartup();
            foreach (var step in _queue.GetConsumingEnumerable())
            {
                step();
            }
            _application.OnShutdown();

            return _exitCode;
        }

        /// <summary>
        /// Command's fields are private, as Burn fills them from native code.
        /// </summary>
        private Command CreateCommand()
        {
            object command = new Command();
            SetField(command, "action", _options.Action);
            SetField(command, "display", _options.Display);
            SetField(command, "wzCommandLine", string.Join(" ", _options.Variables.Select(x => x.Key + "=" + x.Value)));
            return (Command)command;
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(Command).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private void Enqueue(Action step)
        {
            if (!_queue.IsAddingCompleted)
            {
                _queue.Add(step);
            }
        }

        #region Detect, plan, apply, quit

        public void Detect(IntPtr hwndParent)
        {
            Enqueue(DoDetect);
        }

        public void Plan(LaunchAction action)
        {
            Enqueue(() => DoPlan(action));
        }

        public void Apply(IntPtr hwndParent)
        {
            Enqueue(DoApply);
        }

        public void Quit(int dwExitCode)
        {
            Enqueue(() =>
            {
                _log("Quit with exit code " + dwExitCode);
                _exitCode = dwExitCode;
                _queue.CompleteAdding();
            });
        }

        private bool IsRelatedBundleRegistered => _registration != null && _registration.BundleId != _bundle.BundleId;

        private void DoDetect()
        {
            _registration = Registration.Load(_options.RegistrationPath);
            bool installed = _registration != null && !IsRelatedBundleRegistered;

            // A registered bundle gets its persisted variables back, unless given again.
            if (installed)
            {
                foreach (var variable in _registration.Variables.Where(x => !Variables.ContainsKey(x.Key)))
                {
                    Variables[variable.Key] = variable.Value;
                }
            }

            _application.OnDetectBegin(installed, _bundle.Packages.Count);

            RelatedOperation relatedOperation = RelatedOperation.None;
            if (IsRelatedBundleRegistered)
            {
                int comparison = new Version(_registration.Version).CompareTo(new Version(_bundle.Version));
                relatedOperation = comparison < 0 ? RelatedOperation.MajorUpgrade : comparison > 0 ? RelatedOperation.Downgrade : RelatedOperation.None;
                _application.OnDetectRelatedBundle(_registration.BundleId, RelationType.Upgrade, string.Empty, _bundle.PerMachine,
                    VersionToLong(_registration.Version), relatedOperation);
            }

            foreach (var package in _bundle.Packages)
            {
                _application.OnDetectPackageBegin(package.Id);
                if (package.IsMsi && IsRelatedBundleRegistered)
                {
                    _application.OnDetectRelatedMsiPackage(package.Id, package.ProductCode, _bundle.PerMachine,
                        VersionToLong(_registration.Version), relatedOperation);
                }

                // Permanent packages (the framework) are taken as present on this machine.
                _packageStates[package.Id] = package.Permanent || installed ? PackageState.Present : PackageState.Absent;
                _application.OnDetectPackageComplete(package.Id, S_OK, _packageStates[package.Id]);
            }

            _application.OnDetectComplete(S_OK);
        }

        private void DoPlan(LaunchAction action)
        {
            _plannedAction = action;
            _plan.Clear();
            _application.OnPlanBegin(_bundle.Packages.Count);

            if (IsRelatedBundleRegistered && action == LaunchAction.Install)
            {
                var relatedState = RequestState.Absent;
                _application.OnPlanRelatedBundle(_registration.BundleId, ref relatedState);
            }

            foreach (var package in _bundle.Packages)
            {
                var requested = action == LaunchAction.Uninstall
                    ? (package.Permanent ? RequestState.None : RequestState.Absent)
                    : RequestState.Present;
                _application.OnPlanPackageBegin(package.Id, ref requested);

                var state = _packageStates[package.Id];
                var execute = requested == RequestState.Present && state != PackageState.Present ? ActionState.Install
                    : requested == RequestState.Absent && state == PackageState.Present ? ActionState.Uninstall
                    : ActionState.None;
                var rollback = execute == ActionState.Install ? ActionState.Uninstall
                    : execute == ActionState.Uninstall ? ActionState.Install
                    : ActionState.None;
                _application.OnPlanPackageComplete(package.Id, S_OK, state, requested, execute, rollback);

                if (execute != ActionState.None)
                {
                    _plan.Add(new KeyValuePair<string, ActionState>(package.Id, execute));
                }
            }

            _application.OnPlanComplete(S_OK);
        }

        private void DoApply()
        {
            int status = S_OK;
            if (_application.OnApplyBegin() == Result.Cancel)
            {
                status = E_INSTALLUSEREXIT;
            }
            else
            {
                _application.OnApplyPhaseCount(1);
                if (_plannedAction != LaunchAction.Uninstall)
                {
                    _application.OnRegisterBegin();
                    _application.OnRegisterComplete(S_OK);
                }

                // Execution follows registration directly in this stub. Burn's apply runs a cache
                // phase between the two, with its cache callbacks, and this stub never raises
                // those callbacks.
                _application.OnExecuteBegin(_plan.Count);
                foreach (var package in _plan)
                {
                    _application.OnExecutePackageBegin(package.Key, true);
                    status = ExecutePackage(package.Key, package.Value);
                    _application.OnExecutePackageComplete(package.Key, status, ApplyRestart.None, 0);
                    // After a failed or cancelled package, this stub only ends execution and
                    // unregisters. Burn would also execute the planned rollback actions for the
                    // packages it had already run.
                    if (status != S_OK) break;
                }
                _application.OnExecuteComplete(status);

                if (status == S_OK)
                {
                    Register();
                }

                if (_plannedAction == LaunchAction.Uninstall || status != S_OK)
                {
                    _application.OnUnregisterBegin();
                    _application.OnUnregisterComplete(S_OK);
                }
            }

            _log($"Apply {_plannedAction} completed with status 0x{status:X8}");
            _application.OnApplyComplete(status, ApplyRestart.None);
        }

        /// <summary>
        /// Reports the package's progress in steps of ten; a cancel or abort answer rolls it back.
        /// </summary>
        private int ExecutePackage(string packageId, ActionState action)
        {
            string actionText = action == ActionState.Install ? "InstallFiles. Copying new files" : "RemoveFiles. Removing files";
            _application.OnExecuteMsiMessage(packageId, InstallMessage.ActionStart, 0,
                $"Action {DateTime.Now:HH:mm:ss}: {actionText}", 0, new string[0], 0);

            for (int percent = 0; percent <= 100; percent += 10)
            {
                if (percent == _options.FailAtPercent)
                {
                    _application.OnError(ErrorType.WindowsInstaller, packageId, 1603,
                        "Fatal error during installation.", 0, 0, new string[0], 0);
                    return E_INSTALLFAILURE;
                }

                if (percent == 50 && _options.FileInUse != null)
                {
                    _application.OnExecuteFilesInUse(packageId, 1, new[] { _options.FileInUse });
                }

                var result = _application.OnExecuteProgress(packageId, percent, percent);
                if (result == Result.Cancel || result == Result.Abort)
                {
                    return E_INSTALLUSEREXIT;
                }
            }

            return S_OK;
        }

        /// <summary>
        /// An install registers this bundle (replacing a related one) with its variables; an
        /// uninstall removes the registration.
        /// </summary>
        private void Register()
        {
            if (_plannedAction == LaunchAction.Uninstall)
            {
                System.IO.File.Delete(_options.RegistrationPath);
                return;
            }

            new Registration
            {
                BundleId = _bundle.BundleId,
                Version = _bundle.Version,
                Variables = new Dictionary<string, string>(Variables)
            }.Save(_options.RegistrationPath);
        }

        private static long VersionToLong(string version)
        {
            var v = new Version(version);
            return ((long)v.Major << 48) | ((long)v.Minor << 32) | ((long)Math.Max(v.Build, 0) << 16) | (long)Math.Max(v.Revision, 0);
        }

        #endregion

        #region Variables

        /// <summary>
        /// Burn's protocol: a zero-length call asks whether the variable exists; a short buffer
        /// gets E_MOREDATA with the needed length.
        /// </summary>
        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value;
            if (!Variables.TryGetValue(wzVariable, out value))
            {
                return E_NOTFOUND;
            }

            value = value ?? string.Empty;
            if (wzValue == IntPtr.Zero || pcchValue < value.Length + 1)
            {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }

            Marshal.Copy(value.ToCharArray(), 0, wzValue, value.Length);
            Marshal.WriteInt16(wzValue, value.Length * 2, 0);
            pcchValue = value.Length;
            return S_OK;
        }

        /// <summary>
        /// A null value removes the variable.
        /// </summary>
        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            if (wzValue == IntPtr.Zero)
            {
                Variables.Remove(wzVariable);
                return;
            }

            Variables[wzVariable] = Marshal.PtrToStringUni(wzValue);
        }

        #endregion

        public void Log(LogLevel level, string wzMessage)
        {
            _log($"[{level}] {wzMessage}");
        }

        #region Not called by the bootstrapper application

        /// <summary>
        /// Each member from here on throws NotSupportedException in this stub. Burn's engine
        /// carries these requests out: numeric and version variables, formatting and escaping,
        /// conditions, update and source settings, the splash screen, elevation and approved
        /// executables.
        /// </summary>
        public int GetVariableNumeric(string wzVariable, out long pllValue) => throw new NotSupportedException();
        public void SetVariableNumeric(string wzVariable, long llValue) => throw new NotSupportedException();
        public int GetVariableVersion(string wzVariable, out long pqwValue) => throw new NotSupportedException();
        public void SetVariableVersion(string wzVariable, long qwValue) => throw new NotSupportedException();
        public void GetPackageCount(out int pcPackages) => throw new NotSupportedException();
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) => throw new NotSupportedException();
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) => throw new NotSupportedException();
        public void EvaluateCondition(string wzCondition, out bool pf) => throw new NotSupportedException();
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) => throw new NotSupportedException();
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) => throw new NotSupportedException();
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) => throw new NotSupportedException();
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) => throw new NotSupportedException();
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) => throw new NotSupportedException();
        public void CloseSplashScreen() => throw new NotSupportedException();
        public int Elevate(IntPtr hwndParent) => throw new NotSupportedException();
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) => throw new NotSupportedException();

        #endregion
    }
}
