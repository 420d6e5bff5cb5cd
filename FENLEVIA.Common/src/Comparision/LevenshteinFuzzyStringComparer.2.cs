/*
 * Computes the Levenshtein edit distance between two strings with a full dynamic-programming
 * table, where each insertion, deletion or substitution costs one.
 */
using System;

namespace FENLEVIA.Common.Comparision
{
    public class LevenshteinFuzzyStringComparer
    {
        public int CompareDistance(string s, string t)
        {
            // Two null or empty strings count as equal. If exactly one is empty, the result is
            // int.MaxValue rather than the other's length, so it ranks as the worst match.
            if (string.IsNullOrEmpty(s) && string.IsNullOrEmpty(t))
            {
                return 0;
            }
            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(t))
            {
                return int.MaxValue;
            }
            // Example: "kitten" and "sitting" give 3, from two substitutions and one insertion.
            var n = s.Length;
            var m = t.Length;
            // d[i, j] is the distance between the first i chars of s and the first j of t. Chars
            // are compared ordinally, so case matters. Memory is (n+1)×(m+1) ints.
            var d = new int[n + 1, m + 1];

            // Step 1
            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // Step 2
            for (var i = 0; i <= n; d[i, 0] = i++)
            {
            }

            for (var j = 0; j <= m; d[0, j] = j++)
            {
            }

            // Step 3
            for (var i = 1; i <= n; i++)
            {
                //Step 4
                for (var j = 1; j <= m; j++)
                {
                    // Step 5
                    var cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                    // Step 6
                    d[i, j] = Math.Min(
                        Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                        d[i - 1, j - 1] + cost);
                }
            }
            // Step 7
            return d[n, m];
        }
    }
}
