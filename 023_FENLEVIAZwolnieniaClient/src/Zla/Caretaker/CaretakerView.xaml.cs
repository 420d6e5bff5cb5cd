namespace FENLEVIA.Zwolnienia.Client.Zla.Caretaker
{
    public partial class CaretakerView
    {
        public CaretakerView()
        {
            InitializeComponent();
        }
    }
}
