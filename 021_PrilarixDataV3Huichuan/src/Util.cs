using System;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// The .NET type a HuiChuan table column is declared with (new Column(name, Util.GetType&lt;T&gt;(0), ...)).
    /// Written from its callers.
    /// </summary>
    public static class Util
    {
        /// <summary> The type T, or an array of T of the given rank when rank is above 0. </summary>
        public static Type GetType<T>(int rank) => rank > 0 ? typeof(T).MakeArrayType(rank) : typeof(T);
    }
}
