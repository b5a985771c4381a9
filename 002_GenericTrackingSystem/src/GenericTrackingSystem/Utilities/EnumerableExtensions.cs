/*
 * Splits any sequence into consecutive lists of a fixed size, lazily. Batch checks the arguments
 * as soon as it is called, and BatchIterator does the grouping only as the caller pulls items.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Utilities
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// For example, 7 items with batchSize 3 yield lists of 3, 3 and 1 items, and an empty
        /// source yields nothing.
        /// </summary>
        public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int batchSize)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (batchSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(batchSize), "Batch size must be greater than zero.");
            }

            // A separate iterator makes the null and size checks throw at the call rather than on
            // the first enumeration.
            return BatchIterator(source, batchSize);
        }

        private static IEnumerable<List<T>> BatchIterator<T>(IEnumerable<T> source, int batchSize)
        {
            var batch = new List<T>(batchSize);

            foreach (var item in source)
            {
                batch.Add(item);

                if (batch.Count == batchSize)
                {
                    yield return batch;
                    // A fresh list is needed because the yielded one now belongs to the caller,
                    // and reusing it would change batches already returned.
                    batch = new List<T>(batchSize); // New list for next batch
                }
            }

            // Return any remaining items as the final batch
            if (batch.Count > 0)
            {
                yield return batch;
            }
        }
    }
}
