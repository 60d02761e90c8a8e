// The list form of ForEach on an SDK answer's Datas array, as BatchAddRule calls it
// (OperManager.GetByPage(...).Datas.ForEach(c => ...)): Array.ForEach over the array.
using System;

namespace Prilarix.QianChuan.Client.Common
{
    internal static class ArrayExtensions
    {
        internal static void ForEach<T>(this T[] array, Action<T> action)
        {
            Array.ForEach(array, action);
        }
    }
}
