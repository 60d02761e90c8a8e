/*
 * Lazily yields keys and items of the grid from shared per-instance state: the itemsByKey lookup,
 * the selectedKeys and deselectedKeys collections, and the dataSource list. Every method is an
 * iterator, so its null and empty checks run only when enumeration starts and see the state at
 * that moment, not at the call. Selected keys and data follow dataSource order. Deselected data
 * and data for a key list are looked up in itemsByKey.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public partial class JwDataGrid : DataGrid
    {
        /// <summary>
        /// 枚举所有的键
        /// </summary>
        private IEnumerable<string> EnumerateAllKeys()
        {
            if (itemsByKey == null || itemsByKey.Count == 0)
            {
                yield break;
            }
            foreach (var key in itemsByKey.Keys)
            {
                yield return key;
            }
        }

        /// <summary>
        /// 枚举所有那些被禁用的键
        /// </summary>
        private IEnumerable<string> EnumerateExceptSelectedKeys()
        {
            if (deselectedKeys == null || deselectedKeys.Count == 0)
            {
                yield break;
            }
            foreach (var kv in deselectedKeys.Keys)
            {
                yield return kv;
            }
        }

        /// <summary>
        /// 枚举所有那些被禁用的值
        /// </summary>
        private IEnumerable<T> EnumerateExceptSelectedData<T>()
        {
            if (deselectedKeys == null || deselectedKeys.Count == 0)
            {
                yield break;
            }
            foreach (var kv in deselectedKeys.Keys)
            {
                // Keys with no entry in itemsByKey, or whose item is not a T, are skipped, so the
                // result can be shorter than deselectedKeys.
                if (itemsByKey.TryGetValue(kv, out var v) && v is T _v)
                {
                    yield return _v;
                }
            }
        }

        /// <summary>
        /// 枚举所有那些有效的值
        /// </summary>
        private IEnumerable<T> EnumerateDataByKeys<T>(List<string> aKeyList)
        {
            if (aKeyList == null || aKeyList.Count == 0)
            {
                yield break;
            }
            foreach (var akey in aKeyList)
            {
                // Output keeps aKeyList order, and a key listed twice yields its item twice.
                if (itemsByKey.TryGetValue(akey, out var v) && v is T _v)
                {
                    yield return _v;
                }
            }
        }

        /// <summary>
        /// 枚举所有被选中的键
        /// </summary>
        private IEnumerable<string> EnumerateSelectedKeys()
        {
            if (dataSource == null || dataSource.Count == 0)
            {
                yield break;
            }
            if (selectedKeys == null || selectedKeys.Count == 0)
            {
                yield break;
            }
            // Walking dataSource rather than selectedKeys keeps grid order and drops selected keys
            // absent from the data; e.g. dataSource A, B, C with C and B selected yields B, then
            // C.
            foreach (var v in dataSource)
            {
                if (selectedKeys.ContainsKey(v.GetKey()))
                {
                    yield return v.GetKey();
                }
            }
        }

        /// <summary>
        /// 枚举所有被选中的值
        /// </summary>
        private IEnumerable<T> EnumerateSelectedData<T>()
        {
            if (selectedKeys == null || selectedKeys.Count == 0)
            {
                yield break;
            }
            if (dataSource == null || dataSource.Count == 0)
            {
                yield break;
            }
            foreach (var v in dataSource)
            {
                // A selected item that is not a T is skipped rather than cast.
                if (selectedKeys.ContainsKey(v.GetKey()) && v is T _v)
                {
                    yield return _v;
                }
            }
        }
    }
}
