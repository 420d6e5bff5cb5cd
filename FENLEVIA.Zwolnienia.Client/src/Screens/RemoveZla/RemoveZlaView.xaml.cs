using System.Windows;
using System.Windows.Controls;
using FENLEVIA.WPF.Common.Controls.Model;

namespace FENLEVIA.Zwolnienia.Client.Screens.RemoveZla
{
    public partial class RemoveZlaView : UserControl
    {
        public RemoveZlaView()
        {
            InitializeComponent();
            // The view answers the view model's message requests: it shows the message and hands
            // the answer on.
            DataContextChanged += (s, e) => (e.NewValue as RemoveZlaViewModel)?.IssuedDialogRequestor.Attach(p =>
            {
                var payload = (MessageRequestPayload)p;
                payload.ContinuationFactory(MessageBox.Show(Window.GetWindow(this), payload.Message, payload.Title));
            });
        }
    }
}
