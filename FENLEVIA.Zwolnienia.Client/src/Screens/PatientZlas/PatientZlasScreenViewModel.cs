/*
 * Wraps the insured person's document list, created by the factory for that person, as a page, and
 * disposes the list together with the page.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.InsuredZlas;

namespace FENLEVIA.Zwolnienia.Client.Screens.PatientZlas
{
    public class PatientZlasScreenViewModel : PageBase
    {
        public PatientZlasViewModel Zlas { get; }

        public PatientZlasScreenViewModel(BaseInjectionParameters p,
            IPatientZlasViewModelFactory zlasFactory,
            ZusInsuredPerson person)
            : base(p)
        {
            Zlas = zlasFactory.Create(person, null);
            // A null person leaves empty parentheses in the title.
            DisplayName = "Zwolnienia ubezpieczonego (" + person?.Display + ")";
        }

        protected override void OnDisposing()
        {
            Zlas?.Dispose();
            base.OnDisposing();
        }
    }
}
