// Stand-in for Dynamo's Dynamo.Utilities: only what MiscellanyUI's nodes call.
using System.Collections.Generic;

namespace Dynamo.Utilities
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
