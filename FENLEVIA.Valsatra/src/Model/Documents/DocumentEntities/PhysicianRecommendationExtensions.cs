/*
 * Maps the physician's recommendation to the service's t_WskLekZLA values and back. It also parses
 * the codes "1" and "2". The enum table and the string table must agree on which recommendation
 * each code denotes.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public static class PhysicianRecommendationExtensions
    {
        private static readonly Dictionary<PhysicianRecommendation, t_WskLekZLA> _mappings = new Dictionary<PhysicianRecommendation, t_WskLekZLA>
        {
            { PhysicianRecommendation.ShouldRest, t_WskLekZLA.Item1 },
            { PhysicianRecommendation.CanWalk, t_WskLekZLA.Item2 }
        };

        private static readonly Dictionary<PhysicianRecommendation, string> _stringMappings = new Dictionary<PhysicianRecommendation, string>
        {
            { PhysicianRecommendation.ShouldRest, "1" },
            { PhysicianRecommendation.CanWalk, "2" }
        };


        public static t_WskLekZLA ToValsatraApi(this PhysicianRecommendation recommendation)
        {
            return _mappings[recommendation];
        }

        public static PhysicianRecommendation ToLocalApi(this t_WskLekZLA code)
        {
            return _mappings.First(kv => kv.Value == code).Key;
        }

        public static PhysicianRecommendation ToLocalApiRecommendation(this string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                // Null or empty input defaults to ShouldRest.
                return PhysicianRecommendation.ShouldRest;
            }
            // Exact comparison with no trimming. "2" gives CanWalk, and any unlisted code makes
            // First throw InvalidOperationException.
            return _stringMappings.First(kv => kv.Value == code).Key;
        }
    }
}
