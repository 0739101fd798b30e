using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class EnumerableExtensions
    {
        public static bool None<T>(this IEnumerable<T> Source)
        {
            return !Source.Any();
        }

        public static void ForEach<T>(this IEnumerable<T> Source, Action<T> Action)
        {
            foreach (T item in Source)
            {
                Action(item);
            }
        }
    }
}
