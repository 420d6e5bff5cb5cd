/*
 * Computes an edit distance between two strings after removing every space from both. It fills a
 * full dynamic-programming table in which deletions and insertions use configurable costs and a
 * substitution always costs 1.
 */
using System;
using System.Linq;

namespace FENLEVIA.Common.Comparision
{
    public class LevenshteinFuzzyStringComparer
    {
        public int DeletionCost { get; set; } = 1;
        public int InsertionCost { get; set; } = 1;

        public int CompareDistance(string source, string target)
        {
            source = source.Replace(" ", "");
            target = target.Replace(" ", "");
            // These early returns count characters rather than costs, so DeletionCost and
            // InsertionCost have no effect when either side is empty after spaces are removed.
            if (source.Length == 0)
                return target.Length;
            if (target.Length == 0)
                return source.Length;

            // Cell [i, j] holds the cheapest cost of turning the first i source characters into
            // the first j target characters, so "kot" against "kod" ends at 1.
            var distance = new int[source.Length + 1, target.Length + 1];

            for (var i = 0; i <= source.Length; i++)
                distance[i, 0] = i * DeletionCost;
            for (var j = 0; j <= target.Length; j++)
                distance[0, j] = j * InsertionCost;
            for (var i = 1; i <= source.Length; i++)
            {
                for (var j = 1; j <= target.Length; j++)
                {
                    var cost = target[j - 1] == source[i - 1] ? 0 : 1;

                    distance[i, j] = Math.Min(
                        Math.Min(distance[i - 1, j] + DeletionCost, distance[i, j - 1] + InsertionCost),
                        distance[i - 1, j - 1] + cost);
                }
            }

            return distance[source.Length, target.Length];
        }
    }
}
