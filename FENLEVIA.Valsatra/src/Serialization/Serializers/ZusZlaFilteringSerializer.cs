/*
 * Converts four kinds of filter between the local model and proxy types: ZLA status, PUE, KSI and
 * disease code. Each one copies the logical operator that joins the conditions and maps every
 * condition's column, operator and value one to one. Null filters map to null. Serializing status
 * and disease filters allows null Conditions, which gives a null array. The PUE and KSI
 * serializers, and every deserializer here, need their condition list to be non-null.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using System.Linq;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZusZlaFilteringSerializer
    {
        /// <summary>
        /// A null Conditions list gives a null WarunekFiltrowania array, and an empty list gives an
        /// empty array.
        /// </summary>
        internal docTypeRef_DrukZlaFiltrowanie SerializeZlaStatus(ZusZlaStatusFiltering filtering)
        {
            if (filtering == null) { return null; }
            return new docTypeRef_DrukZlaFiltrowanie
            {
                LogiczneZlaczenieWarunkow = filtering.Operator.ToValsatraApi(),
                WarunekFiltrowania = filtering.Conditions?.Select(c => new docTypeRef_DrukZlaFiltrowanieWarunek
                {
                    Kolumna = c.Column.ToValsatraApi(),
                    Operator = c.Operator.ToValsatraApi(),
                    Wartosc = c.Value
                }).ToArray()
            };
        }

        internal ZusZlaStatusFiltering DeserializeZlaStatus(docTypeRef_DrukZlaFiltrowanie sort)
        {
            if (sort == null) { return null; }
            // WarunekFiltrowania must be non-null; the conditions are mapped back in the same
            // order.
            var conditions = sort != null
                ? sort.WarunekFiltrowania.Select(s => new ZusZlaStatusFilteringCondition(s.Kolumna.ToLocalApi(), s.Operator.ToLocalApi(), s.Wartosc)).ToArray()
                : null;
            return new ZusZlaStatusFiltering(
                sort.LogiczneZlaczenieWarunkow.ToLocalApi(),
                conditions
                );
        }

        /// <summary>
        /// Conditions must be non-null here because Select is called on it without a null check.
        /// </summary>
        internal docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie SerializePue(ZusZlaPueFiltering filtering)
        {
            if (filtering == null) { return null; }
            return new docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie
            {
                LogiczneZlaczenieWarunkow = filtering.Operator.ToValsatraApi(),
                WarunekFiltrowania = filtering.Conditions.Select(c => new docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek
                {
                    Kolumna = c.Column.ToValsatraApi(),
                    Operator = c.Operator.ToValsatraApi(),
                    Wartosc = c.Value
                }).ToArray()
            };
        }

        /// <summary>
        /// WarunekFiltrowania must be non-null. Each condition becomes a
        /// ZusZlaPueFilteringCondition.
        /// </summary>
        internal ZusZlaPueFiltering DeserializePue(docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie sort)
        {
            if (sort == null) { return null; }
            var conditions = sort != null ? sort.WarunekFiltrowania.Select(s => new ZusZlaPueFilteringCondition(s.Kolumna.ToLocalApi(), s.Operator.ToLocalApi(), s.Wartosc)).ToArray() : null;
            return new ZusZlaPueFiltering(
                sort.LogiczneZlaczenieWarunkow.ToLocalApi(),
                conditions
                );
        }

        /// <summary>
        /// Like SerializePue, this needs a non-null Conditions list.
        /// </summary>
        internal docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie SerializeKsi(ZusZlaKsiFiltering filtering)
        {
            if (filtering == null) { return null; }
            return new docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie
            {
                LogiczneZlaczenieWarunkow = filtering.Operator.ToValsatraApi(),
                WarunekFiltrowania = filtering.Conditions.Select(c => new docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanieWarunek
                {
                    Kolumna = c.Column.ToValsatraApi(),
                    Operator = c.Operator.ToValsatraApi(),
                    Wartosc = c.Value
                }).ToArray()
            };
        }

        /// <summary>
        /// This overload shares its name with the PUE one, and the compiler picks between them by
        /// the parameter type, so callers pass the KSI element.
        /// </summary>
        internal ZusZlaKsiFiltering DeserializePue(docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie sort)
        {
            if (sort == null) { return null; }
            var conditions = sort != null ? sort.WarunekFiltrowania.Select(s => new ZusZlaKsiFilteringCondition(s.Kolumna.ToLocalApi(), s.Operator.ToLocalApi(), s.Wartosc)).ToArray() : null;
            return new ZusZlaKsiFiltering(
                sort.LogiczneZlaczenieWarunkow.ToLocalApi(),
                conditions
                );
        }

        /// <summary>
        /// Like the status filter, this tolerates null Conditions and then writes a null array.
        /// </summary>
        internal docTypeRef_KodChorobyFiltrowanie SerializeDisease(ZusDiseaseFiltering filtering)
        {
            if (filtering == null) { return null; }
            return new docTypeRef_KodChorobyFiltrowanie
            {
                LogiczneZlaczenieWarunkow = filtering.Operator.ToValsatraApi(),
                WarunekFiltrowania = filtering.Conditions?.Select(c => new docTypeRef_KodChorobyFiltrowanieWarunek
                {
                    Kolumna = c.Column.ToValsatraApi(),
                    Operator = c.Operator.ToValsatraApi(),
                    Wartosc = c.Value
                }).ToArray()
            };
        }
    }
}
