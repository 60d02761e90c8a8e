/*
 * Caches, per account, the PC and mobile domain lists the account is allowed to use, keyed by the
 * account number as a string. Load reads the account's OpenDomains JSON array and stores a fresh
 * AllowDomainItem. If that array is empty, Load calls QuaveNor.SEM.Account.Info with the account's
 * auth and reads it again. SetAllowDomain replaces the lists directly, and ClearAllowDomain drops
 * the entry. The getters preload a missing account, then wait until no load, set or clear is
 * running for any account, since one shared counter tracks all of them. Errors are logged, and the
 * getters return null instead of throwing.
 */
using System;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using QuaveNor.SEM;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;


namespace Prilarix.Editor.SogouSEM.Common
{
    public class AllowDomainFactory
    {
        /// <summary>
        /// Holds one entry per account. An account whose load failed has no entry, so the getters'
        /// index lookup throws and they return null.
        /// </summary>
        private static ConcurrentDictionary<string, AllowDomainItem> mAllowDomainItem = new ConcurrentDictionary<string, AllowDomainItem>();
        /// <summary>
        /// Number of loads, sets or clears running; readers spin while it is above zero so they do
        /// not read a half-filled entry. It is shared by all accounts.
        /// </summary>
        private static int miLoadingCount = 0;
        /// <summary>
        /// Serialises Load and the removal in ClearAllowDomain; SetAllowDomain and the getters do
        /// not take it.
        /// </summary>
        private static object lockObj = MyGuid.NewGuid();
        /// <summary>
        /// 预加载域名
        /// </summary>
        /// <param name="aKey"></param>
        public static void Preload(Int64 aKey)
        {
            try
            {
                string lKey = aKey.ToString();
                // Only a missing account triggers a load; an existing entry, even one with empty
                // lists, is reused until it is cleared.
                if (!mAllowDomainItem.ContainsKey(lKey))
                {
                    AllowDomainFactory.Load(aKey);
                }
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
            }

        }
        /// <summary>
        /// 加载域名
        /// </summary>
        /// <param name="aKey"></param>
        public static void Load(Int64 aKey)
        {
            try
            {
                // The counter rises before the lock is taken, so readers already wait while this
                // thread is still queued on the lock.
                Interlocked.Increment(ref miLoadingCount);
                string lKey = aKey.ToString();
                lock (lockObj)
                {
                    List<string> lDomains = new List<string>();
                    List<string> lMobileDomains = new List<string>();
                    // The out list starts empty and stays empty when the account row or its
                    // OpenDomains value is missing.
                    GeDomainList(aKey, out lDomains);
                    //无域名时，主动拉取账户信息
                    if (lDomains == null || lDomains.Count == 0)
                    {
                        // The account has no domains stored, so Account.Info is called for its
                        // auth before the domains are read a second time.
                        QuaveNor.SEM.Account.Info(AuthHelper.GetAuth(aKey));
                        GeDomainList(aKey, out lDomains);
                    }
                    // The mobile domains passed in are always empty here, so after a load the
                    // mobile list equals the PC list.
                    mAllowDomainItem[lKey] = new AllowDomainItem();
                    mAllowDomainItem[lKey].SetAllowDomain(lDomains, lMobileDomains);
                }

                return;
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
                return;
            }
            finally
            {
                // The count is released in finally so a failed load does not leave readers spinning
                // forever.
                Interlocked.Decrement(ref miLoadingCount);
            }

        }

        private static void GeDomainList(Int64 aKey, out List<string> aDomains)
        {
            aDomains = new List<string>();
            // Reads only the OpenDomains column of the account record; no record means no domains.
            DataReaderItem? lItem = Bll.BAccount.GetAccountReader(aKey, Prilarix.Data.V3.Sem.Account.OpenDomains);
            if (lItem.HasValue)
            {
                string lDomainJson = (string)lItem.Value[Prilarix.Data.V3.Sem.Account.OpenDomains];
                //域名
                if (!string.IsNullOrEmpty(lDomainJson))
                {
                    // Expects a JSON array of strings: ["a.com","b.com"] gives two domains.
                    // Invalid JSON throws up to Load, which logs it and leaves no entry.
                    List<string> lDomainList = MyJson.Deserialize<List<string>>(lDomainJson);

                    aDomains.AddRange(lDomainList);
                }
            }
        }

        /// <summary>
        /// 设置客户允许的域名
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aDomains"></param>
        public static void SetAllowDomain(Int64 aKey, List<string> aDomains, List<string> aMobileDomains)
        {
            try
            {
                Interlocked.Increment(ref miLoadingCount);
                if (string.IsNullOrEmpty(aKey.ToString()))
                {
                    return;
                }
                string lKey = aKey.ToString();
                // An existing item is updated in place, so PC lists returned earlier show the new
                // domains; otherwise a new item is added.
                if (mAllowDomainItem.ContainsKey(lKey))
                {
                    mAllowDomainItem[lKey].SetAllowDomain(aDomains, aMobileDomains);
                }
                else
                {
                    mAllowDomainItem[lKey] = new AllowDomainItem();
                    mAllowDomainItem[lKey].SetAllowDomain(aDomains, aMobileDomains);
                }
                return;
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
                return;
            }
            finally
            {
                Interlocked.Decrement(ref miLoadingCount);
            }
        }

        /// <summary>
        /// 获取PC端允许的域名
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public static List<string> GetPCAllowDomain(Int64 aKey)
        {
            try
            {
                if (string.IsNullOrEmpty(aKey.ToString()))
                {
                    Global.gLog.Error("账户号为空");
                    return null;
                }

                // The preload may itself be the load that raises the counter, and the loop below
                // waits for it and for any other account's work.
                Preload(aKey);
                // Polls every 10 ms, with no timeout.
                while (Volatile.Read(ref miLoadingCount) > 0)
                {
                    Thread.Sleep(10);
                }
                string lKey = aKey.ToString();
                // Returns the stored list itself rather than a copy, so later sets and clears show
                // through to the caller.
                return mAllowDomainItem[lKey].GetAllowPCDomain();
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取默认域名
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public static string GetPcDomain(Int64 aKey)
        {
            // The first allowed PC domain is the default; a null or empty list gives an empty
            // string.
            List<string> lDomains = GetPCAllowDomain(aKey);
            if (lDomains != null && lDomains.Count > 0)
            {
                return lDomains[0]; //默认第一个
            }
            return "";
        }
        /// <summary>
        /// 获取默认域名
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public static string GetMobileDomain(Int64 aKey)
        {
            List<string> lDomains = GetMobileAllowDomain(aKey);
            if (lDomains != null && lDomains.Count > 0)
            {
                return lDomains[0]; //默认第一个
            }
            return "";
        }
        /// <summary>
        /// 获取移动端允许的域名
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public static List<string> GetMobileAllowDomain(Int64 aKey)
        {
            try
            {
                // Account 0 is rejected here, unlike GetPCAllowDomain, which looks it up.
                if (aKey == 0 || string.IsNullOrEmpty(aKey.ToString()))
                {
                    Global.gLog.Error("账户号为空");
                    return null;
                }
                Preload(aKey);
                while (Volatile.Read(ref miLoadingCount) > 0)
                {
                    System.Threading.Thread.Sleep(10);
                }
                string lKey = aKey.ToString();
                // As with PC, a missing entry throws, is caught below, and null is returned.
                return mAllowDomainItem[lKey].GetAllowMobileDomain();
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// 清除允许的域名
        /// </summary>
        /// <param name="aKey"></param>
        public static void ClearAllowDomain(Int64 aKey)
        {
            try
            {
                Interlocked.Increment(ref miLoadingCount);
                string lKey = aKey.ToString();
                // An absent account needs no work, though the counter still rises and falls.
                if (mAllowDomainItem.ContainsKey(lKey))
                {
                    //使用lock,保证只删除一次
                    lock (lockObj)
                    {
                        // Clears the lists first so any caller still holding them sees them empty,
                        // then removes the entry so the next getter reloads it.
                        mAllowDomainItem[lKey].ClearAllowDomain();
                        AllowDomainItem lItem = new AllowDomainItem();
                        // The new item assigned to lItem is overwritten by TryRemove's out
                        // parameter with the removed item.
                        mAllowDomainItem.TryRemove(lKey, out lItem);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
                return;
            }
            finally
            {
                Interlocked.Decrement(ref miLoadingCount);
            }
        }

    }

    /// <summary>
    /// Holds one account's PC and mobile domain lists, which are replaced or cleared without a lock
    /// of their own.
    /// </summary>
    public class AllowDomainItem
    {
        private List<string> m_allPCDomains;
        private List<string> m_allMobileDomains;

        public AllowDomainItem()
        {
            m_allPCDomains = new List<string>();
            m_allMobileDomains = new List<string>();
        }
        /// <summary>
        /// 设置域名
        /// </summary>
        /// <param name="aDomains"></param>
        public void SetAllowDomain(List<string> aDomains, List<string> aMobileDomains)
        {
            try
            {
                // Each set starts from empty lists, so it replaces rather than merges.
                m_allPCDomains.Clear();
                m_allMobileDomains.Clear();

                if (aDomains != null)
                {
                    m_allPCDomains.AddRange(aDomains);
                    // Every PC domain is also a mobile domain, and mobile-only domains follow
                    // them.
                    m_allMobileDomains.AddRange(aDomains);
                }
                if (aMobileDomains != null)
                {
                    m_allMobileDomains.AddRange(aMobileDomains);
                }
                if (this.m_allMobileDomains.Count > 0)
                {
                    // Distinct keeps first occurrences in order: PC [a, b] with mobile [b, c]
                    // gives PC [a, b] and mobile [a, b, c]. This replaces the list object, so a
                    // mobile list handed out before this set no longer tracks the item.
                    m_allMobileDomains = m_allMobileDomains.Distinct().ToList();
                }
            }
            catch (Exception ex)
            {
                Global.gLog.Error(ex);
            }
        }
        /// <summary>
        /// 获取移动端域名
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllowMobileDomain()
        {
            // Returns the stored list itself, not a copy.
            return m_allMobileDomains;
        }
        /// <summary>
        /// 获取PC端域名
        /// </summary>
        /// <returns></returns>
        internal List<string> GetAllowPCDomain()
        {
            return m_allPCDomains;
        }

        internal void ClearAllowDomain()
        {
            // Empties the same list objects the getters have handed out.
            m_allPCDomains.Clear();
            m_allMobileDomains.Clear();
        }
    }
}
