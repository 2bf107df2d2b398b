using System.Collections.Generic;
using System.Linq;

namespace Shared.Core.Infrastructure
{
    /// <summary>
    /// Emptiness checks for strings and sequences.
    /// </summary>
    public static class CollectionExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        /// <summary>
        /// True when the sequence has items and every one of them equals the given item.
        /// </summary>
        public static bool OnlyContains<T>(this IEnumerable<T> items, T item)
        {
            return !items.IsNullOrEmpty() && items.All(i => EqualityComparer<T>.Default.Equals(i, item));
        }
    }
}
