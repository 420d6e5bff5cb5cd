/*
 * Contract that starts an installed executable; file name and arguments are optional.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public interface IInstalledApplicationLauncher
    {
        void Launch(string exeFileName = null, string args = null);
    }
}
