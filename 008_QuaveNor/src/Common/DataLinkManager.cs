/*
 * Answers whether the data link is open for an account and keeps that answer in memory, with one
 * inner dictionary per platform keyed by account id. A cache miss, or refresh set to true, asks
 * PermissionService and stores the fresh answer. An exception is logged, and the call then returns
 * false.
 */
using System;
using System.Collections.Concurrent;

namespace QuaveNor.Common
{
    public class DataLinkManager
    {
        private static ConcurrentDictionary<int, ConcurrentDictionary<long, bool>> _accountIsOpen;

        internal static bool SascIsOpen(Auth a, bool refresh = false)
        {
            try
            {
                //缓存
                if (refresh == false && _accountIsOpen.TryGetValue((int)a.Plat, out var platIsOpen) && platIsOpen.TryGetValue(a.AccountId, out var isOpen))
                {
                    return isOpen;
                }
                //获取账户配置
                isOpen = QuaveNor.Ellanix.PermissionService.IsOpenDataLink((Prilarix.Common.EPlatform)a.Plat, a.AccountId); // same numbers up to XiaoLu, as 061 DataLinkManager
                // The platform's dictionary is reused when it exists; otherwise a new one is
                // created and the answer is put into it.
                if (_accountIsOpen.TryGetValue((int)a.Plat, out var platInfo))
                {
                    //平台已缓存，无账户
                    platInfo[a.AccountId] = isOpen;
                }
                else
                {
                    //平台无缓存
                    _accountIsOpen[(int)a.Plat] = new ConcurrentDictionary<long, bool>();
                    _accountIsOpen[(int)a.Plat][a.AccountId] = isOpen;
                }

                // The answer is read back from the cache after being stored.
                return _accountIsOpen[(int)a.Plat][a.AccountId];
            }
            catch (Exception ex)
            {
                Log.Error("开启数据链", ex);
                return false;
            }
        }

        static DataLinkManager()
        {
            _accountIsOpen = new ConcurrentDictionary<int, ConcurrentDictionary<long, bool>>();
        }
    }
}
