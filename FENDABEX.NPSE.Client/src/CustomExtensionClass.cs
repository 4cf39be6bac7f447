/*
 * Lazily splits a sequence into consecutive lists of batchSize items, with any shorter remainder
 * yielded last.
 */
using System.Collections.Generic;

namespace FENDABEX.NPSE.Client
{
    public static class CustomExtensionClass
    {
        public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> collection, int batchSize)
        {
            List<T> nextbatch = new List<T>(batchSize);
            foreach (T item in collection)
            {
                nextbatch.Add(item);
                if (nextbatch.Count == batchSize)
                {
                    yield return nextbatch;
                    // A fresh list is needed because the caller keeps the yielded one, and
                    // clearing it would empty batches already handed out.
                    nextbatch = new List<T>(batchSize);
                }
            }

            // Example: seven items with batchSize 3 give 3, 3, then 1, and an empty input gives no
            // batches.
            if (nextbatch.Count > 0)
                yield return nextbatch;
        }
    }
}
