/*
 * Page for issuing a new item, wrapping one issuing view model. Incoming documents are handed
 * straight to that view model through SetKedZla. Each page activation activates it, and it is
 * disposed before the base page disposal.
 */
using System.Threading.Tasks;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.Issuing;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.IssueZla
{
	public class IssueZlaViewModel : PageBase, IIssuingPage
	{
		public IssuingZlaViewModel Issuing { get; }

		public IssueZlaViewModel(BaseInjectionParameters p, IIssuingZlaViewModelFactory zlaIssuingFactory)
							: base(p)
		{
			// Creation runs through _e.Execute. Activation and disposal use null-conditional calls
			// on Issuing.
			Issuing				= _e.Execute(() => zlaIssuingFactory.Create() );
		}

		public Task SetKedZla(KedZla zla)
		{
			return Issuing.SetKedZla(zla);
		}

		#region Activation

		protected override Task OnActivateAsync(System.Threading.CancellationToken cancellationToken)
		{
			Issuing?.Activate();

			return base.OnActivateAsync(cancellationToken);
		}

		#endregion

		#region IDiposable Support

		protected override void OnDisposing()
		{
			Issuing?.Dispose();

			base.OnDisposing();
		}

		#endregion

	}
}
