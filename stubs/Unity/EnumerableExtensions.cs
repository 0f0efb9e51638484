// Stand-in for Microsoft.Practices.ObjectBuilder2.EnumerableExtensions of Unity 2/3, which Unity 5
// lacks: the ForEach the project calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.ObjectBuilder2
{
    public static class EnumerableExtensions
    {
        public static void ForEach<TItem>(this IEnumerable<TItem> sequence, Action<TItem> action)
        {
            foreach (var item in sequence) action(item);
        }
    }
}
