/*
 * Holds the insured person shown by a display component. The setter is private, so the value
 * changes only through the constructor or SetInsured. A notification is raised only when a
 * different reference is assigned.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Base;

namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas.InsuredDisplay
{
    public class InsuredDisplayViewModel : ViewModelBase
    {

        private ZusInsuredPerson _Insured;
        public ZusInsuredPerson Insured
        {
            get => _Insured;
            private set
            {
                if (!ReferenceEquals(_Insured, value))
                {
                    _Insured = value;
                    NotifyOfPropertyChange(() => Insured);
                }
            }
        }


        public InsuredDisplayViewModel(BaseInjectionParameters p, ZusInsuredPerson insured = null) : base(p)
        {
            
            // Goes through the property, but at construction the field is still null, so a null
            // argument raises no notification.
            Insured = insured;
        }

        /// <summary>
        /// Passing the same reference again does nothing; passing null clears the display.
        /// </summary>
        public void SetInsured(ZusInsuredPerson insured)
        {
            Insured = insured;
        }
    }
}
