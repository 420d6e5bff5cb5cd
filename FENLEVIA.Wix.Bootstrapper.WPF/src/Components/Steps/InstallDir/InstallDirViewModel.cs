/*
 * Drives the install-folder step. It proposes a folder, lets the user pick another in a folder
 * browser, and checks that the folder's drive has room for the first bundle package. Changing
 * InstallDirectoryPath fetches free space again only when the drive root changes. The
 * DiskAvailableSpace setter also raises a change for DiskHasEnoughAvailableSpace, which decides
 * whether NextCommand is enabled. Next writes the folder into the installation engine, then either
 * moves to the next step at once for an empty folder or first asks for confirmation on the UI
 * thread when the folder already holds files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Drives;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;
using FENLEVIA.Wix.Bootstrapper.WPF.Utils;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.InstallDir
{
    public class InstallDirViewModel : BaseStepViewModel
    {
        private readonly IInstallationEngine _installationEngine;
        private readonly IDriveAvailableSpaceProvider _driveAvailableSpaceProvider;
        private readonly IProductDataProvider _productDataProvider;
        private readonly IInstallationFolderProvider _installationFolderProvider;
        private readonly IDialogService _dialogService;
        private string _message;
        private string _installDirectoryPath;
        /// <summary>
        /// Installed size reported by the first bundle package, or 0 when the engine, bundle info
        /// or package list is missing. With 0 required, any positive free space is enough.
        /// </summary>
        private long _requiredAvailableSpace;
        /// <summary>
        /// Free space on the drive of InstallDirectoryPath, updated only through
        /// RecalculateDiskAvailableSpace.
        /// </summary>
        private long _diskAvailableSpace;

        public InstallDirViewModel
        (
            IRouter router,
            IInstallationEngine installationEngine,
            IDriveAvailableSpaceProvider driveAvailableSpaceProvider,
            IProductDataProvider productDataProvider, 
            IInstallationFolderProvider installationFolderProvider, 
            IDialogService dialogService
        ) : base(router)
        {
            _installationEngine = installationEngine;
            _driveAvailableSpaceProvider = driveAvailableSpaceProvider;
            _productDataProvider = productDataProvider;
            _installationFolderProvider = installationFolderProvider;
            _dialogService = dialogService;

            Initialize();
        }

        private void Initialize()
        {
            Message = $"Wybierz katalog, w którym zostanie zainstalowana aplikacja {_productDataProvider.Name}.";

            // Goes through the setter while the field is still null, so Path.GetPathRoot yields
            // null, the roots differ and the drive's free space is fetched here. A null suggestion
            // equals the null field, returns early and leaves DiskAvailableSpace at 0.
            InstallDirectoryPath = _installationFolderProvider.SuggestInstallationFolderPath(_productDataProvider.Name);
            RequiredAvailableSpace = _installationEngine?.BundleInfo?.Packages?.FirstOrDefault()?.InstalledSize ?? default;

            // Enabled only while DiskHasEnoughAvailableSpace is true.
            NextCommand = new RelayCommand(() =>
            {
                // The engine variable is set before the emptiness check. It already holds this
                // path while the confirmation dialog is open, and declining leaves it set while
                // the wizard stays on this step.
                _installationEngine.SetInstallDirectoryVariable(InstallDirectoryPath);

                if (DirectoriesUtil.IsDirectoryEmpty(InstallDirectoryPath))
                {
                    Router.GoToNextStep();
                }
                else
                {
                    ShowInstallationFolderIsNotEmptyDialog();
                }
            }, () => DiskHasEnoughAvailableSpace);

            ChooseDirCommand = new RelayCommand(() =>
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    // The browser opens at Program Files (x86) every time, not at the current
                    // InstallDirectoryPath.
                    dialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                    dialog.Description = $"Wybierz folder instalacji {_productDataProvider.Name}";
                    dialog.RootFolder = Environment.SpecialFolder.MyComputer;

                    var result = dialog.ShowDialog();

                    // Cancel or any other result leaves the current path unchanged.
                    if (result == DialogResult.OK || result == DialogResult.Yes)
                    {
                        // Assigning through the setter fetches free space again when the chosen
                        // folder is on another drive.
                        InstallDirectoryPath = dialog.SelectedPath;
                    }
                }
            });

        }

        private void ShowInstallationFolderIsNotEmptyDialog()
        {
            // Runs on the UI thread, at once if already there. Only the confirm action moves to
            // the next step, and declining does nothing further.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                var dialog = DialogFactory.CreateConfirmationDialog(
                    message: "Podany katalog nie jest pusty. Podczas instalacji pliki znajdujące się w tym katalogu mogą zostać usunięte lub nadpisane. Czy kontynuować instalację w wybranym katalogu?", 
                    confirmAction: () => Router.GoToNextStep());

                _dialogService.Show(dialog);
            });
        }

        public string Message
        {
            get => _message;
            set
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }

        public string InstallDirectoryPath
        {
            get => _installDirectoryPath;
            set
            {
                if (_installDirectoryPath == value)
                {
                    return;
                }

                // Computed before the field is overwritten because it needs the old path. Example:
                // going from C:\A to C:\B keeps root C:\ and the cached space, while going from
                // C:\A to D:\X triggers a new lookup.
                var sameDrive = AreOnTheSameDrive(_installDirectoryPath, value);

                _installDirectoryPath = value;
                RaisePropertyChanged(() => InstallDirectoryPath);

                if (sameDrive == false)
                {
                    RecalculateDiskAvailableSpace();
                }
            }
        }

        public long RequiredAvailableSpace
        {
            get => _requiredAvailableSpace;
            set
            {
                if (_requiredAvailableSpace != value)
                {
                    _requiredAvailableSpace = value;
                    RaisePropertyChanged(() => RequiredAvailableSpace);
                }
            }
        }

        public long DiskAvailableSpace
        {
            get => _diskAvailableSpace;
            set
            {
                if (_diskAvailableSpace != value)
                {
                    _diskAvailableSpace = value;
                    RaisePropertyChanged(() => DiskAvailableSpace);
                    // Raised here because DiskHasEnoughAvailableSpace is computed from this value
                    // and has no field of its own.
                    RaisePropertyChanged(() => DiskHasEnoughAvailableSpace);
                }
            }
        }

        /// <summary>
        /// Strictly less than: with 500 required and 500 free the result is false and Next stays
        /// disabled.
        /// </summary>
        public bool DiskHasEnoughAvailableSpace => RequiredAvailableSpace < DiskAvailableSpace;

        public ICommand ChooseDirCommand { get; private set; }

        private bool AreOnTheSameDrive(string path1, string path2)
        {
            try
            {
                var root1 = Path.GetPathRoot(path1);
                var root2 = Path.GetPathRoot(path2);

                return root1 == root2;
            }
            catch
            {
                // Silent failed.
                return false;
            }
        }

        private void RecalculateDiskAvailableSpace()
        {
            // Assigns through the property so both change notifications fire.
            DiskAvailableSpace = _driveAvailableSpaceProvider.GetAvailableSpace(InstallDirectoryPath);
        }
    }
}
