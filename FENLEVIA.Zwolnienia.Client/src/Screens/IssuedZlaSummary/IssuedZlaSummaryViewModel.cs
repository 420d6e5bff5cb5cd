/*
 * Builds the summary page shown after documents are sent. Every pair in the sent collection
 * contributes its Backward and then its Current document, null entries are dropped, and the
 * factory wraps each remaining document in a SingleIssuedZlaViewModel. The first wrapped item
 * becomes CurrentZla. Disposing the page disposes each wrapped item before the base class runs its
 * own disposal.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary.SingleIssuedZla;
using System.Linq;

namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary
{
    public class IssuedZlaSummaryViewModel : PageBase
    {
        private SingleIssuedZlaViewModel[] _Zlas;
        private SingleIssuedZlaViewModel _CurrentZla;

        public SingleIssuedZlaViewModel[] Zlas
        {
            get => _Zlas;
            set
            {
                if (_Zlas != value)
                {
                    _Zlas = value;
                    NotifyOfPropertyChange(() => Zlas);
                }
            }
        }

        public SingleIssuedZlaViewModel CurrentZla
        {
            get => _CurrentZla;
            set
            {
                if (_CurrentZla != value)
                {
                    _CurrentZla = value;
                    NotifyOfPropertyChange(() => CurrentZla);
                }
            }
        }

        public IssuedZlaSummaryViewModel(BaseInjectionParameters p,
            ISingleIssuedZlaViewModelFactory singleFactory,
            SentKedZlaPairPacketsCollection res)
            : base(p)
        {
            DisplayName = "Wystawiono zwolnienia";

            // A null collection leaves both Zlas and CurrentZla null. For example, two pairs where
            // one has no Backward yield three items, in the order Backward, Current, Current.
            Zlas = res?
                .Packets.SelectMany(pair => new KedZlaPair[] { pair.Backward, pair.Current })
                .Where(zla => zla != null)
                .Select(zla => singleFactory.Create(zla, null))
                .ToArray();

            CurrentZla = Zlas?.FirstOrDefault();
        }

        public void RequestClose() => CloseView();

        private void TryDisposeZlas()
        {
            if (Zlas == null) return;
            foreach (var zla in Zlas) zla?.Dispose();
        }

        protected override void OnDisposing()
        {
            TryDisposeZlas();
            base.OnDisposing();
        }
    }
}
