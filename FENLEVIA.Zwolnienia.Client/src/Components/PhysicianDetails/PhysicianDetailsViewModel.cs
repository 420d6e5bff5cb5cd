/*
 * Loads the physician's details once from the details provider and exposes parts of them as
 * read-only properties for binding. The constructor starts the load, and the Details setter stores
 * the result when it arrives. Every other property reads from Details through null-conditional
 * access, so they return null until it is loaded. Before loading, Header reads as two spaces and
 * empty parentheses, because null strings concatenate as empty.
 */
using System;
using System.Threading.Tasks;

using FENLEVIA.WPF.Components.Base;

using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;

using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianDetails
{
    public class PhysicianDetailsViewModel : ValidatingViewModel
    {
        private ZlaPhysicianDetailsDto _Details;

        private readonly IPhysicianDetailsProvider _detailsProvider;

        //PROPERTIES

        public string Header 
            => Details?.Physician?.GivenName + " " + Details?.Physician?.FamilyName + " (" + Details?.Physician?.Npwz + ")";

        public string SpecializationsString
            => Details?.SpecializationsString;

        public string MedicalChamberName 
            => Details?.MedicalChamberName;

        public ZlaAddressDto[] Addresses 
            => Details?.Addresses;

        public ZlaPhysicianStatusDto Status 
            => Details?.Status;

        public ZlaPhysicianDetailsDto Details 
        { 
            get => _Details; 
            set
            {
                // Reference comparison, so assigning the same object again raises no notification.
                if (_Details != value)
                {
                    _Details = value;
                    
                    // An empty property name tells listeners that all properties changed. The
                    // computed getters have no setters of their own, and this is how they get
                    // re-read when Details is replaced.
                    NotifyOfPropertyChange(string.Empty);
                }
            }
        }

        //CTOR
        public PhysicianDetailsViewModel
        (
            BaseInjectionParameters p,
            IPhysicianDetailsProvider detailsProvider,
            Action onValidatedValuesChanged = null
        )
            : base(p, onValidatedValuesChanged)
        {
            _detailsProvider = detailsProvider;

            SetPhysicianAsync();
        }

        private async Task SetPhysicianAsync()
        {
            Details = await _e.ExecuteAsync(() => _detailsProvider.Get(), this);
        }
    }
}
