/*
 * Converts sorting settings between the local model and the service's generated types. It covers
 * three kinds of ZLA listings plus disease codes. Serialize methods map each condition's direction
 * and column with ToValsatraApi, keeping the order. Deserialize methods map them back with
 * ToLocalApi. A null input gives null in every method, and disease sorting is converted only
 * toward the service.
 */
using System.Linq;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    class ZusZlaSortingSerializer
    {
        internal docTypeRef_DrukZlaSortowanieWarunek[] SerializeZlaStatus(ZusZlaStatusSorting sorting)
        {
            if (sorting == null) return null;

            // Conditions may be null here; the ?. then yields null instead of an empty array.
            return sorting.Conditions?.Select(c => new docTypeRef_DrukZlaSortowanieWarunek
            {
                Kierunek = c.Direction.ToValsatraApi(),
                Kolumna = c.Column.ToValsatraApi()
            }).ToArray();
        }

        internal ZusZlaStatusSorting DeserializeZlaStatus(docTypeRef_DrukZlaSortowanieWarunek[] sort)
        {
            if (sort == null) return null;

            // The local condition takes the column first and the direction second. A two-element
            // array gives two conditions in the same order.
            return new ZusZlaStatusSorting(sort?.Select(s => new ZusZlaStatusSortingCondition(s.Kolumna.ToLocalApi(), s.Kierunek.ToLocalApi())).ToArray());
        }

        internal docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek[] SerializePue(ZusZlaPueSorting sorting)
        {
            if (sorting == null) return null;

            // Conditions is read here without ?., so it must be non-null.
            return sorting.Conditions.Select(c => new docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek
            {
                Kierunek = c.Direction.ToValsatraApi(),
                Kolumna = c.Column.ToValsatraApi()
            }).ToArray();
        }

        internal ZusZlaPueSorting DeserializePue(docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek[] sort)
        {
            if (sort == null) return null;

            return new ZusZlaPueSorting(sort?.Select(s => new ZusZlaPueSortingCondition(s.Kolumna.ToLocalApi(), s.Kierunek.ToLocalApi())).ToArray());
        }

        internal docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] SerializeKsi(ZusZlaKsiSorting sorting)
        {
            if (sorting == null) return null;

            // As in the PUE case, Conditions must be non-null.
            return sorting.Conditions.Select(c => new docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek
            {
                Kierunek = c.Direction.ToValsatraApi(),
                Kolumna = c.Column.ToValsatraApi()
            }).ToArray();
        }

        internal ZusZlaKsiSorting DeserializeKsi(docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] sort)
        {
            if (sort == null) return null;

            return new ZusZlaKsiSorting(sort?.Select(s => new ZusZlaKsiSortingCondition(s.Kolumna.ToLocalApi(), s.Kierunek.ToLocalApi())).ToArray());
        }

        internal docTypeRef_KodChorobySortowanieWarunek[] SerializeDisease(ZusDiseaseSorting sorting)
        {
            if (sorting == null) return null;

            // As in the ZLA status case, null Conditions yields null.
            return sorting.Conditions?.Select(c => new docTypeRef_KodChorobySortowanieWarunek
            {
                Kierunek = c.Direction.ToValsatraApi(),
                Kolumna = c.Column.ToValsatraApi()
            }).ToArray();
        }
    }
}
