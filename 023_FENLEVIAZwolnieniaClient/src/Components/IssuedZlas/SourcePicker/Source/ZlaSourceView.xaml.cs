namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
    public partial class ZlaSourceView
    {
        public ZlaSourceView()
        {
            InitializeComponent();
        }
    }
}
