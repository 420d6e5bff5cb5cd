/*
 * Maps disease sorting columns both ways between the local DiseaseColumn enum and the proxy's
 * KodChorobyEnumeracja, with one two-entry table serving both directions.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
    public static class DiseaseSortingColumnExtensions
    {
        private static readonly Dictionary<DiseaseColumn, KodChorobyEnumeracja> _mappings = new Dictionary<DiseaseColumn, KodChorobyEnumeracja>
        {
            { DiseaseColumn.DiseaseName, KodChorobyEnumeracja.NazwaChoroby},
            { DiseaseColumn.StatisticalDiseaseCode, KodChorobyEnumeracja.StatystycznyKodChoroby},
        };
        
        /// <summary>
        /// Throws KeyNotFoundException for a column that has no entry in the table.
        /// </summary>
        public static KodChorobyEnumeracja ToValsatraApi(this DiseaseColumn x) => _mappings[x];
        /// <summary>
        /// Scans the pairs linearly for a matching value; First throws InvalidOperationException
        /// when no pair holds the given proxy value.
        /// </summary>
        public static DiseaseColumn ToLocalApi(this KodChorobyEnumeracja x) =>
            _mappings.First(kv => kv.Value == x).Key;
    }
}
