/*
 * Keeps, for each account, a list of allowed PC domains and a list of allowed mobile domains,
 * keyed by the account ID as text. Load reads the account's SiteUrl, splits it on commas and puts
 * the result in both lists. If nothing is found, it syncs the account information once and reads
 * SiteUrl again. The getters load the account when it is missing and then wait until the shared
 * loading counter drops to zero. ClearAllowDomain empties and removes an entry so that the next
 * getter loads it again, and SetAllowDomain replaces the lists directly.
 */
using System.Linq;

namespace Prilarix.HuiChuan.Common {
    public class AllowDomainFactory {
        #region member
        /// <summary>
        /// The key is aKey.ToString(), so account 12345 is stored under "12345".
        /// </summary>
        static System.Collections.Concurrent.ConcurrentDictionary<string, AllowDomainItem> mAllowDomain = new System.Collections.Concurrent.ConcurrentDictionary<string, AllowDomainItem>();
        /// <summary>
        /// Number of loads, sets or clears running. It is shared by every account and is not tied
        /// to the lock, so readers waiting on it may wait on a load for a different account.
        /// </summary>
        static int loading = 0;
        /// <summary>
        /// Load and ClearAllowDomain take this lock. SetAllowDomain does not.
        /// </summary>
        static private object mLockObj = Prilarix.Common.MyGuid.NewGuid();
        #endregion

        #region Preload 预加载
        /// <summary>
        /// 预加载
        /// </summary>
        /// <param name="aKey"></param>
        static public void Preload(System.Int64 aKey) {
            try {
                string tAccountID = aKey.ToString();
                // The check and the load are two steps. Two callers that both miss can both run
                // Load, and each one replaces the entry.
                if (!mAllowDomain.ContainsKey(tAccountID)) {
                    Load(aKey);
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
            }

        }
        #endregion
        #region Load 加载
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="aKey">用户ID</param>
        static public void Load(System.Int64 aKey) {
            try {
                // The counter goes up before the lock is taken, so a getter on another thread
                // waits even while this load is still queued for the lock.
                System.Threading.Interlocked.Increment(ref loading);
                string aAccountID = aKey.ToString();
                lock (mLockObj) {
                    System.Collections.Generic.List<string> tData = new System.Collections.Generic.List<string>();
                    System.Collections.Generic.List<string> tMobileData = new System.Collections.Generic.List<string>();
                    LoadSiteUrls(aKey, tData, tMobileData);

                    // There is only one retry, after the account information is synced. The second
                    // read appends to the same lists, which are still empty at this point.
                    if ((tData == null || tData.Count == 0) && (tMobileData == null || tMobileData.Count == 0)) {
                        //主动去同步一下账户信息
                        QuaveNor.Feed.Lanmenia.Account.Info(aKey);

                        LoadSiteUrls(aKey, tData, tMobileData);
                    }
                    // A new item replaces any existing one, so lists returned earlier by the
                    // getters belong to the old item and no longer change.
                    mAllowDomain[aAccountID] = new AllowDomainItem();
                    mAllowDomain[aAccountID].SetAllowDomain(tData, tMobileData);
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
            } finally {
                System.Threading.Interlocked.Decrement(ref loading);
            }
        }

        static private void LoadSiteUrls(System.Int64 aKey, System.Collections.Generic.List<string> tData, System.Collections.Generic.List<string> tMobileData) {
            System.Nullable<Prilarix.Data.V3.DataReaderItem> tAccount = Prilarix.HuiChuan.Bll.BAccount.GetAccountReader(aKey, Prilarix.Data.V3.HuiChuan.Account.SiteUrl);
            if (tAccount.HasValue) {
                string tSiteUrl = (string)tAccount.Value[Prilarix.Data.V3.HuiChuan.Account.SiteUrl];
                if (!string.IsNullOrEmpty(tSiteUrl)) {
                    // Entries are not trimmed, and empty pieces are kept. For example,
                    // "a.com,b.com" puts a.com and b.com in both lists, and "a.com," adds an empty
                    // string after a.com.
                    System.Collections.Generic.List<string> tDoamins = tSiteUrl.Split(',').ToList();
                    if (tDoamins != null && tDoamins.Count > 0) {
                        tData.AddRange(tDoamins);
                        tMobileData.AddRange(tDoamins);
                    }
                }
            }
        }
        #endregion
        #region SetAllowDomain 设置账户对应域名
        /// <summary>
        /// 设置账户对应域名
        /// </summary>
        /// <param name="aKey">账户ID</param>
        /// <param name="aDomains">域名列表</param>
        static public void SetAllowDomain(System.Int64 aKey, System.Collections.Generic.List<string> aDomains, System.Collections.Generic.List<string> aMobileDomains) {
            try {
                if (string.IsNullOrEmpty(aKey.ToString())) {
                    return;
                }
                System.Threading.Interlocked.Increment(ref loading);
                string aAccountID = aKey.ToString();
                // An existing item is refilled in place rather than replaced.
                if (mAllowDomain.ContainsKey(aAccountID)) {
                    mAllowDomain[aAccountID].SetAllowDomain(aDomains, aMobileDomains);
                } else {
                    mAllowDomain[aAccountID] = new AllowDomainItem();
                    mAllowDomain[aAccountID].SetAllowDomain(aDomains, aMobileDomains);
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
            } finally {
                System.Threading.Interlocked.Decrement(ref loading);
            }
        }

        /// <summary>
        /// 获取账号启用的域名
        /// </summary>
        /// <param name="aKey">账号id</param>
        /// <returns></returns>
        static public System.Collections.Generic.List<string> GetPCAllowDomain(System.Int64 aKey) {
            try {
                if (string.IsNullOrEmpty(aKey.ToString())) {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69152));
                    return null;
                }

                Preload(aKey);
                // The counter counts work for any account, so this can also wait on a load, set or
                // clear for a different account. The check runs every 10 ms.
                while (System.Threading.Volatile.Read(ref loading) > 0) {
                    System.Threading.Thread.Sleep(10);
                }
                string aAccountID = aKey.ToString();
                // If Load failed and left no entry, the indexer throws, and the catch returns
                // null. The list returned is the item's own field.
                return mAllowDomain[aAccountID].GetPcDomains();
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
                return null;
            }
        }
        /// <summary>
        /// 获取账号启用的域名
        /// </summary>
        /// <param name="aKey">账号id</param>
        /// <returns></returns>
        static public System.Collections.Generic.List<string> GetMobileAllowDomain(System.Int64 aKey) {
            try {
                // Unlike the PC getter, this one also rejects account 0.
                if (aKey == 0 || string.IsNullOrEmpty(aKey.ToString())) {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69152));
                    return null;
                }

                Preload(aKey);
                while (System.Threading.Volatile.Read(ref loading) > 0) {
                    System.Threading.Thread.Sleep(10);
                }
                string aAccountID = aKey.ToString();
                return mAllowDomain[aAccountID].GetAllowMobileDomain();
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
                return null;
            }
        }
        #endregion

        #region ClearAllowDomain
        /// <summary>
        /// 清除账户对应域名
        /// </summary>
        /// <param name="aKey">账户ID</param>
        static public void ClearAllowDomain(System.Int64 aKey) {
            try {
                System.Threading.Interlocked.Increment(ref loading);
                string aAccountID = aKey.ToString();
                // The lists are emptied before the entry is removed, so a caller still holding a
                // list from a getter sees it become empty.
                if (mAllowDomain.ContainsKey(aAccountID)) {
                    lock (mLockObj) {
                        mAllowDomain[aAccountID].ClearDomains();
                        AllowDomainItem tItem = new AllowDomainItem();
                        mAllowDomain.TryRemove(aAccountID, out tItem);
                    }
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
            } finally {
                System.Threading.Interlocked.Decrement(ref loading);
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds one account's domains. The mobile list is the PC domains plus the mobile domains with
    /// duplicates removed. For example, PC [a, b] and mobile [b, c] give PC [a, b] and mobile [a,
    /// b, c].
    /// </summary>
    public class AllowDomainItem {
        #region member
        System.Collections.Generic.List<string> mAllowDomain = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> mAllowMobileDomain = new System.Collections.Generic.List<string>();
        #endregion
        #region SetAllowDomain
        /// <summary>
        /// 设置账户对应域名
        /// </summary>
        /// <param name="aDomains">域名列表</param>
        public void SetAllowDomain(System.Collections.Generic.List<string> aDomains, System.Collections.Generic.List<string> aMobileDomains) {
            try {
                // Both lists are cleared first, so a null argument leaves that part empty instead
                // of keeping the old domains.
                mAllowDomain.Clear();
                mAllowMobileDomain.Clear();
                if (aDomains != null) {
                    mAllowDomain.AddRange(aDomains);
                    mAllowMobileDomain.AddRange(aDomains);
                }
                if (aMobileDomains != null) {
                    mAllowMobileDomain.AddRange(aMobileDomains);
                }

                if (mAllowMobileDomain.Count > 0) {
                    // Distinct builds a new list and assigns it to the field. After this, the PC
                    // list is still the same object, but the mobile list is a different one from
                    // any list returned before.
                    mAllowMobileDomain = mAllowMobileDomain.Distinct().ToList();
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(exc);
            }
        }

        /// <summary>
        /// 获取域名列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<string> GetAllowMobileDomain() {
            return mAllowMobileDomain;
        }
        internal System.Collections.Generic.List<string> GetPcDomains() {
            return mAllowDomain;
        }
        internal void ClearDomains() {
            mAllowDomain.Clear();
            mAllowMobileDomain.Clear();
        }
        #endregion
    }
}
