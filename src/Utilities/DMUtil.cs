using System;
using System.Linq;

namespace DorleRa.Utilities
{
    /// <summary>
    /// String comparisons used to match free text to a known name.
    /// </summary>
    public static class DMUtil
    {
        /// <summary>
        /// The edit distance: the fewest single-character insertions, deletions and substitutions
        /// that turn one string into the other. For example, "kitten" and "sitting" give 3.
        /// </summary>
        public static int LevenshteinDistance(string source, string target)
        {
            int[] previous = Enumerable.Range(0, target.Length + 1).ToArray();
            for (int i = 1; i <= source.Length; i++)
            {
                int[] current = new int[target.Length + 1];
                current[0] = i;
                for (int j = 1; j <= target.Length; j++)
                {
                    int cost = source[i - 1] == target[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                previous = current;
            }
            return previous[target.Length];
        }

        /// <summary>
        /// Size of the intersection over size of the union of the two strings' lower-case character
        /// sets, from 0 (nothing shared) to 1 (the same characters); 0 when both are empty.
        /// </summary>
        public static double CalculateJaccardSimilarity(string first, string second)
        {
            var firstSet = first.ToLowerInvariant().Distinct().ToList();
            var secondSet = second.ToLowerInvariant().Distinct().ToList();
            int union = firstSet.Union(secondSet).Count();
            return union == 0 ? 0 : (double)firstSet.Intersect(secondSet).Count() / union;
        }
    }
}
