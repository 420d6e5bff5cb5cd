/*
 * Converts a full physician record from the proxy into names and licence number, medical chamber,
 * status, specializations, addresses and workplaces. A null record returns early and leaves every
 * property null.
 */
using System.Linq;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPhysicianDetailsDto
    {
        public ZlaPhysicianDto Physician { get; private set; }
        public string MedicalChamberName { get; private set; }
        public ZlaPhysicianStatusDto Status { get; private set; }
        public ZlaPhysicianSpecializationDto[] Specializations { get; private set; }

        /// <summary>
        /// Joins the specializations' ToString results with ", ", so two entries "A" and "B" give
        /// "A, B"; a null array gives an empty string.
        /// </summary>
        public string SpecializationsString => string.Join(", ", Specializations?.Select(s => s.ToString()) ?? new string[] { });

        public ZlaAddressDto[] Addresses { get; private set; }
        public ZlaPhysicianWorkplace[] Workplaces { get; private set; }

        public ZlaPhysicianDetailsDto(docTypeRef_kmdk_Lekarz_DanePelne entity)
        {
            if (entity == null)
            {
                return;
            }

            Physician = new ZlaPhysicianDto(entity.Imie, entity.Nazwisko, entity.NumerPrawaWykonywaniaZawodu);
            MedicalChamberName = entity.NazwaOkregowejIzbyLekarskiej;
            Status = new ZlaPhysicianStatusDto(entity.StatusLekarza);
            // Proxy collections that are missing stay null here rather than becoming empty arrays,
            // so callers must null-check Specializations, Addresses and Workplaces.
            Specializations = entity.PosiadanaSpecjalizacja?.Select(s => new ZlaPhysicianSpecializationDto(s)).ToArray();
            Addresses = entity.Adres?.Select(s => new ZlaAddressDto(s)).ToArray();
            Workplaces = entity.MiejsceWykonywaniaZawodu?.Select(s => new ZlaPhysicianWorkplace(s)).ToArray();
        }
    }
}
