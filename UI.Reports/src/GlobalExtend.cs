using System.Collections.Generic;
using System.Linq;

namespace UI.Reports
{
    public static class GlobalExtend
    {
        /// <summary>A new list of the items; null gives an empty list.</summary>
        public static List<T> ToListExt<T>(this IEnumerable<T> items)
        {
            return items == null ? new List<T>() : items.ToList();
        }

        /// <summary>The number of items; null gives 0.</summary>
        public static int CountExt<T>(this IEnumerable<T> items)
        {
            return items == null ? 0 : items.Count();
        }
    }
}
