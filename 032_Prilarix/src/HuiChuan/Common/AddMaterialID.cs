/*
 * Hands out negative, per-account IDs for five kinds of locally added material, counting down from
 * -2, and stores the next value in the account's UUID table. The first request for an account
 * creates an inner dictionary under the shared lock and fills it with LoadUUID, which writes a
 * default row through SetUUID when the table has none. GetAddID moves the counter and writes it at
 * once. GetAddIDBatch moves only the cached counter, so a caller that takes many IDs must call the
 * public Update once afterwards to store the final value.
 */
namespace Prilarix.HuiChuan.Common {
    public class AddMaterialID {
        /// <summary>
        /// 账户对应的添加素材ID 过渡ID将通过这个ID进行映射
        /// localID<->countID
        /// </summary>
        static public System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Generic.Dictionary<Prilarix.HuiChuan.Model.ELocalMateriayType, long>> mAccDic = new System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Generic.Dictionary<Prilarix.HuiChuan.Model.ELocalMateriayType, long>>();
        /// <summary>
        /// GetAddID, GetAddIDBatch and SetUUID lock on this value, so counter changes for every
        /// account run one at a time. The inner dictionaries are plain Dictionary objects, so they
        /// rely on this lock rather than on the ConcurrentDictionary.
        /// </summary>
        static private string mLockString = StringResources.StringLookup.GetMessage(69122);
        #region 获取添加素材ID
        /// <summary>
        /// 获取添加素材ID (从过渡API添加素材返回 唯一值  返回值从-2开始 除1以外正整数不可能出现)
        /// ID-2: 静态从-2递减
        /// </summary>
        /// <param name="aAcc">账户ID</param>
        /// <returns></returns>
        static public long GetAddID(System.Int64 aAcc, Prilarix.HuiChuan.Model.ELocalMateriayType aType) {
            lock (mLockString) {
                // On the first use of an account, the empty inner dictionary has to exist before
                // LoadUUID runs, because LoadUUID writes straight into mAccDic[aAcc].
                if (!mAccDic.ContainsKey(aAcc)) {
                    mAccDic[aAcc] = new System.Collections.Generic.Dictionary<Prilarix.HuiChuan.Model.ELocalMateriayType, System.Int64>();
                    LoadUUID(aAcc);
                }

                // The current value is handed out and the stored counter moves one lower, so on a
                // fresh account the first ID is -2, then -3, -4 and so on. If LoadUUID failed, it
                // removed the account's entry, so the indexer throws and the next call loads again.
                long addID = mAccDic[aAcc][aType];

                long tAddID = addID;
                System.Threading.Interlocked.Decrement(ref tAddID);
                mAccDic[aAcc][aType] = tAddID;
                // The new counter is written at once, so a later reload resumes below every ID
                // already handed out. For example, if -2 is returned, -3 is stored, and after a
                // reload the next call returns -3.
                Update(aAcc, aType, tAddID);

                return addID;
            }
        }
        /// <summary>
        /// 获取添加素材ID 不修改数据库(用于初次添加一批素材  通过返回0后修改数据库进行  实现只产生一次I/O)
        /// </summary>
        /// <param name="aAcc"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        static public long GetAddIDBatch(System.Int64 aAcc, Prilarix.HuiChuan.Model.ELocalMateriayType aType) {
            // Same counting as GetAddID, with no database write. For example, on a fresh account
            // three calls return -2, -3 and -4 and leave -5 in the cache. One call to the public
            // Update then writes -5.
            lock (mLockString) {
                if (!mAccDic.ContainsKey(aAcc)) {
                    mAccDic[aAcc] = new System.Collections.Generic.Dictionary<Prilarix.HuiChuan.Model.ELocalMateriayType, System.Int64>();
                    LoadUUID(aAcc);
                }
                long addID = mAccDic[aAcc][aType];
                long tAddID = addID;
                System.Threading.Interlocked.Decrement(ref tAddID);
                mAccDic[aAcc][aType] = tAddID;
                return addID;
            }
        }

        /// <summary>
        /// Writes one counter column of the account's UUID table with the value passed in. It is
        /// called only from GetAddID, which holds the lock.
        /// </summary>
        private static void Update(long aAcc, Prilarix.HuiChuan.Model.ELocalMateriayType aType, long aValue) {
            try {
                Prilarix.Data.V3.DBIndex tDBIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAcc);
                System.Collections.Generic.List<Prilarix.Data.V3.Parameter> tData = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter>();
                switch (aType) {
                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Plan:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.PlanUUID == aValue);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Group:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.GroupUUID == aValue);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Keyword:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.KeywordUUID == aValue);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Idea:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.IdeaUUID == aValue);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.ComponentUUID == aValue);
                        break;
                }
                // Only a negative result is logged. A failed write does not undo the cached
                // decrement, so IDs stay unique while the process runs even if the stored value
                // lags behind.
                if (Prilarix.Data.V3.HuiChuan.UUID.Update(tData.ToArray()).ExecuteNonQuery(tDBIndex) < 0) {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69044));
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69064), exc);
            }
        }
        #endregion
        /// <summary>
        /// 更新UUID
        /// </summary>
        /// <param name="aAcc"></param>
        /// <param name="aType"></param>
        static public void Update(System.Int64 aAcc, Prilarix.HuiChuan.Model.ELocalMateriayType aType) {
            // Stores whatever the cache currently holds for aType. This is the step that follows a
            // run of GetAddIDBatch calls.
            try {
                Prilarix.Data.V3.DBIndex tDBIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAcc);
                System.Collections.Generic.List<Prilarix.Data.V3.Parameter> tData = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter>();
                // This read does not take the lock. If the account has not been loaded, the
                // indexer throws, the catch logs it, and nothing is written.
                long tValueInsert = mAccDic[aAcc][aType];

                switch (aType) {
                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Plan:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.PlanUUID == tValueInsert);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Group:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.GroupUUID == tValueInsert);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Keyword:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.KeywordUUID == tValueInsert);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.Idea:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.IdeaUUID == tValueInsert);
                        break;

                    case Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea:
                        tData.Add(Prilarix.Data.V3.HuiChuan.UUID.ComponentUUID == tValueInsert);
                        break;
                }
                if (Prilarix.Data.V3.HuiChuan.UUID.Update(tData.ToArray()).ExecuteNonQuery(tDBIndex) < 0) {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69044));
                }
            } catch (System.Exception exc) {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69064), exc);
            }
        }
        /// <summary>
        /// 更新UUID
        /// </summary>
        /// <param name="aAcc"></param>
        static public void SetUUID(System.Int64 aAcc) {
            // Does nothing for an account that is not cached. When LoadUUID calls this during
            // GetAddID, the same thread already holds the lock, and Monitor re-entry lets it
            // continue.
            lock (mLockString) {
                if (!mAccDic.ContainsKey(aAcc)) {
                    return;
                }
                Prilarix.Data.V3.DBIndex tDBIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAcc);
                // A null scalar is treated as an empty table, so all five counters are inserted as
                // a new row. Otherwise they overwrite the existing row.
                object tCount = Prilarix.Data.V3.HuiChuan.UUID.Select().ExecuteScalar(tDBIndex);
                int tRowEffect = 0;
                if (tCount == null) {
                    tRowEffect = Prilarix.Data.V3.HuiChuan.UUID.Insert(
                        Prilarix.Data.V3.HuiChuan.UUID.PlanUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Plan],
                        Prilarix.Data.V3.HuiChuan.UUID.GroupUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Group],
                        Prilarix.Data.V3.HuiChuan.UUID.KeywordUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Keyword],
                        Prilarix.Data.V3.HuiChuan.UUID.IdeaUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Idea],
                           Prilarix.Data.V3.HuiChuan.UUID.ComponentUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea]).ExecuteNonQuery(tDBIndex);
                } else {
                    tRowEffect = Prilarix.Data.V3.HuiChuan.UUID.Update(
                         Prilarix.Data.V3.HuiChuan.UUID.PlanUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Plan],
                        Prilarix.Data.V3.HuiChuan.UUID.GroupUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Group],
                        Prilarix.Data.V3.HuiChuan.UUID.KeywordUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Keyword],
                        Prilarix.Data.V3.HuiChuan.UUID.IdeaUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Idea],
                         Prilarix.Data.V3.HuiChuan.UUID.ComponentUUID == mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea]).ExecuteNonQuery(tDBIndex);
                }
                // Unlike Update, zero affected rows is also logged here.
                if (tRowEffect <= 0) {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69080));
                }
            }
        }

        /// <summary>
        /// 加载uuid
        /// </summary>
        /// <param name="aAcc"></param>
        static private void LoadUUID(System.Int64 aAcc) {
            // Fills the account's five counters from its UUID table. It runs only inside the lock
            // of GetAddID or GetAddIDBatch.
            try {
                Prilarix.Data.V3.DBIndex tDBIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAcc);

                var tReader = Prilarix.Data.V3.HuiChuan.UUID.Select().ExecuteDataReader(tDBIndex).Read();
                // Every row overwrites the same five keys, so when there are several rows the last
                // one read wins.
                foreach (var tItem in tReader) {
                    // A stored 0 is mapped to -2, the starting value, so an unset column begins at
                    // -2 like a new account.
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Plan] = (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.PlanUUID] == 0 ? -2 : (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.PlanUUID];
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Group] = (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.GroupUUID] == 0 ? -2 : (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.GroupUUID];
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Keyword] = (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.KeywordUUID] == 0 ? -2 : (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.KeywordUUID];
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Idea] = (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.IdeaUUID] == 0 ? -2 : (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.IdeaUUID];
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea] = (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.ComponentUUID] == 0 ? -2 : (int)tItem[Prilarix.Data.V3.HuiChuan.UUID.ComponentUUID];
                }

                // No keys after the loop means the table returned no rows. Every counter then
                // starts at -2 and SetUUID writes that default row.
                if (mAccDic[aAcc].Keys == null || mAccDic[aAcc].Keys.Count == 0) {
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Plan] = -2;
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Group] = -2;
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Keyword] = -2;
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.Idea] = -2;
                    mAccDic[aAcc][Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea] = -2;

                    SetUUID(aAcc);
                }

            } catch (System.Exception exc) {
                // The account's entry is removed so it does not stay cached with missing keys, and
                // the next request starts the load again.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(69100), exc);
                System.Collections.Generic.Dictionary<Prilarix.HuiChuan.Model.ELocalMateriayType, long> tRemoved;
                mAccDic.TryRemove(aAcc, out tRemoved);
            }
        }
    }
}
