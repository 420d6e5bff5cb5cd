/*
 * Shows the running version next to the newest one available and flags when an update exists. The
 * constructor starts the lookup without awaiting it, so the newest version arrives later and is
 * pushed out through property notifications.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using Mp.Zwolnienia.Versioning;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.Version
{
  public class VersionViewModel : ExceptionHandlingViewModel
  {
    private ValsatraVersion _NewestVersion;

    public ValsatraVersion CurrentVersion => CurrentValsatraVersionProvider.CurrentValsatraVersion;

    public ValsatraVersion NewestVersion
    {
      get => _NewestVersion;
      set
      {
        if (_NewestVersion != value)
        {
          _NewestVersion = value;
          NotifyOfPropertyChange(() => NewestVersion);
          // IsNewVersionAvailable derives from NewestVersion, so it is notified too, or bound
          // views would keep the old flag.
          NotifyOfPropertyChange(() => IsNewVersionAvailable);
        }
      }
    }

    /// <summary>
    /// False until the lookup returns a non-null version.
    /// </summary>
    public bool IsNewVersionAvailable => NewestVersion != null && CurrentVersion < NewestVersion;

    private readonly INewestAvailableVersionProvider _versionProvider;

    public VersionViewModel(BaseInjectionParameters p, INewestAvailableVersionProvider versionProvider) : base(p)
    {
      _versionProvider = versionProvider;

      CheckVersionAsync();
    }

    private async Task CheckVersionAsync()
    {
      NewestVersion = await _e.ExecuteAsync(() => _versionProvider.Get(), this);
    }
  }
}
