/*
 * Page for browsing issued items. It creates the issued-list view model once through its factory,
 * exposes it for binding, and disposes it before the base page disposal runs.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.BrowseZla
{
	public class BrowseZlaViewModel : PageBase
	{
		public IssuedZlasViewModel Issued { get; }

		public BrowseZlaViewModel(BaseInjectionParameters p,
			IIssuedZlasViewModelFactory issuedZlasFactory)
			: base(p)
		{
			Issued = issuedZlasFactory.Create();
		}

		#region IDisposable Support

		protected override void OnDisposing()
		{
			Issued?.Dispose();

			base.OnDisposing();
		}

		#endregion
	}
}
