/*
 * Converts a caretaker between the model and t_OpiekaZLA, mapping the relativity enum across with
 * ToValsatraApi and ToLocalApi and keeping only the date part of the birth date.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaCaretakerSerializer
    {
        internal t_OpiekaZLA Serialize(KedCaretaker caretaker)
        {
            // With no caretaker, or no relativity set, no element is produced and null is
            // returned.
            if (caretaker == null || !caretaker.Relativity.HasValue)
                return null;

            return new t_OpiekaZLA
            {
                p1 = caretaker.Relativity.Value.ToValsatraApi(),
                p2 = caretaker.BirthDate.Date,
            };
        }

        internal KedCaretaker Deserialize(t_OpiekaZLA caretaker)
        {
            if (caretaker == null)
                return null;

            return new KedCaretaker(caretaker.p1.ToLocalApi(), caretaker.p2);
        }
    }
}
