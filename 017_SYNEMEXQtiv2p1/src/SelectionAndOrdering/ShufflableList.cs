using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.SelectionAndOrdering
{
    [Serializable]
    static class ShufflableList
    {
        /// <summary>
        /// Randomize the list by swapping the position of the items, testing any fixed states.
        /// Quick and dirty approach inherently random logic.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <returns>En array of the new identifier sequence.</returns>
        public static string[] Shuffle<T>(this List<T> items) where T: IShufflable
        {
            // Loop through the Items
            for (var pos = 0; pos < items.Count; pos++)
            {
                // Each position gets one random partner; when either is fixed, that step is
                // skipped, so fixed items never move.
                var randomPos = Qti.RandomGenerator.Next(items.Count);

                // no need to swap if we've landed on itself
                if (pos == randomPos) continue;

                // if either option is marked as fixed then we will seeking another position.
                if (items[randomPos].Fixed || items[pos].Fixed)
                {
                    continue;
                }

                var temp = items[pos];
                items[pos] = items[randomPos];
                items[randomPos] = temp;
            }

            // The returned identifiers follow the shuffled order.
            return items.ConvertAll(i => i.Identifier).ToArray();
        }

        /// <summary>
        /// Sort list into a required sequence.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <param name="requiredSequence"></param>
        public static void PutIntoSpecifiedSequence<T>(this List<T> items,
            IEnumerable<string> requiredSequence) where T : class, IShufflable
        {
            // Lists with zero or one item are returned unchanged, even when the sequence names
            // none of them.
            if (items.Count <= 1) return;

            var outputList = new List<T>();

            foreach (var identifier in requiredSequence)
            {
                var c1 = identifier;
                // Matches on any leaf identifier, so a section is placed where its first leaf
                // appears in the sequence.
                var item = items.Find(sc => sc.LeafIdentifiers.Contains(c1));
                // Skips later leaves of an already placed item so each item appears once.
                if (item != null && !outputList.Contains(item))
                {
                    outputList.Add(item);
                }
            }
            // Items named by no identifier are dropped rather than kept at the end.
            items.Clear();
            foreach (var outitem in outputList)
            {
                items.Add(outitem);
            }

        }

        /// <summary>
        /// Sort list into a required sequence.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <param name="resultsForSequence"></param>
        public static void PutIntoSpecifiedSequence<T>(this List<T> items,
            List<ItemResult> resultsForSequence) where T : class, IShufflable
        {
            if (items.Count <= 1) return;

            // Sorts the caller's list in place, so the passed results are reordered.
            resultsForSequence.Sort(ItemResult.CompareSequence);
            
            items.PutIntoSpecifiedSequence(resultsForSequence
                .ConvertAll(ir => ir.Identifier).ToArray());

        }
    }
}
