using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Common
{
    // The form 008 QH360 Download's steps check their rows with (list.IsNullOrEmpty()).
    public static class EnumerableForms
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> list)
        {
            return list == null || !list.Any();
        }
    }
}
