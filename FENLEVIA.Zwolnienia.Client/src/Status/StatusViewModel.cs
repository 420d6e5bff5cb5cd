/*
 * Holds the version view model shown in the status area. It creates it once through the injected
 * factory and disposes it before the base disposal runs.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.Version;

namespace FENLEVIA.Zwolnienia.Client.Status
{
	public class StatusViewModel : ViewModelBase
	{
		public VersionViewModel Version { get; }

		public StatusViewModel(BaseInjectionParameters p, IVersionViewModelFactory versionFactory)
							: base(p)
		{
			Version				= versionFactory.Create();
		}

		#region IDisposable Support

		protected override void OnDisposing()
		{
			Version?.Dispose();
			base.OnDisposing();
		}

		#endregion

	}
}
