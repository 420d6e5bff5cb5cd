/*
 * Wraps one payer DTO for display and turns it into a name line and an identifier line, both
 * computed on every read. The name falls back to given and family names, and the identifier uses
 * the first filled of NIP, PESEL or passport.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Base;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.Payers.Payer
{
    public class PayerViewModel : ValidatingViewModel
    {
        private System.Action _checkedChanged;

        public string Display => GetDisplay();

        public string IdDisplay => GetIdDisplay();

        public ZusPayerDto Dto { get; }

        public PayerViewModel(BaseInjectionParameters p, ZusPayerDto dto, System.Action checkedChanged = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _checkedChanged = checkedChanged;
            Dto = dto;
        }

        private string GetDisplay()
        {
            // A null Dto gives null. A Dto with no names gives a single space, because
            // concatenating null strings yields empty text.
            if (Dto == null)
                return null;

            if (!string.IsNullOrEmpty(Dto?.Name))
                return Dto?.Name;

            return Dto?.GivenName + " " + Dto?.FamilyName;
        }

        /// <summary>
        /// The order is NIP, then PESEL, then passport. The result is null when all are empty or
        /// the Dto is null.
        /// </summary>
        private string GetIdDisplay()
        {
            if (!string.IsNullOrEmpty(Dto?.Nip))
                return "NIP: " + Dto?.Nip;

            if (!string.IsNullOrEmpty(Dto?.Pesel))
                return "PESEL: " + Dto?.Pesel;

            if (!string.IsNullOrEmpty(Dto?.Passport))
                return "Paszport: " + Dto?.Passport;

            return null;
        }

        public ZusPayerDto Get() => Dto;
        protected override void OnDisposing()
        {
            _checkedChanged = null;
            base.OnDisposing();
        }
    }
}
