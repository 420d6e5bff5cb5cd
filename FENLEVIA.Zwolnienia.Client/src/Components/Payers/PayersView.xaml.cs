using System.Linq;
using System.Windows.Controls;
using FENLEVIA.Zwolnienia.Client.Components.Payers.Payer;

namespace FENLEVIA.Zwolnienia.Client.Components.Payers
{
    public partial class PayersView : UserControl
    {
        public PayersView()
        {
            InitializeComponent();
            // A list box's selected items can't be bound: the view shows the view model's selection
            // and hands each change of it back.
            Payers.Loaded += (s, e) =>
            {
                foreach (var payer in ((PayersViewModel)DataContext).SelectedPayers ?? new PayerViewModel[0])
                    Payers.SelectedItems.Add(payer);
            };
            Payers.SelectionChanged += (s, e) =>
                ((PayersViewModel)DataContext).SelectedPayers = Payers.SelectedItems.Cast<PayerViewModel>().ToArray();
        }
    }
}
