/*
 * Hands out per-account local IDs for plans, groups, keywords and ideas, counting downward from
 * -2. It keeps one counter per type in a static in-memory map and mirrors the counters to a single
 * UUID row in the account's table. The first request for an account creates its map and fills it
 * from that row, inserting the row with all counters at -2 when none exists. GetAddID returns the
 * current counter, steps it down by one and writes that type's new value back at once.
 * GetAddIDBatch does the same in memory only, so SetUUID must be called afterwards to persist all
 * four counters together.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Bll;
using QuaveNor.SEM;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// 本地ID帮助
    /// </summary>
    public class AddMaterialID
    {
        /// <summary>
        /// 客户号及ID本地缓存
        /// </summary>
        public static ConcurrentDictionary<long, Dictionary<ELocalMateriayType, Int64>> mAccDic = new ConcurrentDictionary<long, Dictionary<ELocalMateriayType, Int64>>();
        /// <summary>
        /// Guards every read-modify-write of the counters. SetUUID takes it again from inside
        /// InitIDFromDB while GetAddIDBatch already holds it, which works because Monitor locks are
        /// re-entrant on the same thread.
        /// </summary>
        private static string LockObj = "AddMaterialIDLock";
        /// <summary>
        /// 获取本地ID
        /// </summary>
        /// <param name="aAcc"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        /// <summary>
        /// The form BCrownCommonKey.TransferProperty calls for a copied crown common key: an id of the creatives'
        /// sequence (Idea; the crown items are creatives, ELocalMateriayType.Creative = Idea), a choice.
        /// </summary>
        public static Int64 GetAddID(Int64 aAcc) => GetAddID(aAcc, ELocalMateriayType.Idea);

        /// <summary>
        /// Returns the counter's current value and stores the one below it: with Plan at -2, the
        /// first call returns -2 and stores -3, and the second returns -3 and stores -4.
        /// </summary>
        public static Int64 GetAddID(Int64 aAcc, ELocalMateriayType aType)
        {
            // The account's map is created and loaded only when it is missing; if loading fails,
            // the map is removed again so a later call retries.
            if (!mAccDic.ContainsKey(aAcc))
            {
                mAccDic[aAcc] = new Dictionary<ELocalMateriayType, Int64>();
                InitIDFromDB(aAcc);
            }
            lock (LockObj)
            {
                // Throws if this type's counter was never filled, as after a failed load.
                Int64 ret = mAccDic[aAcc][aType];
                Int64 val = ret;
                Interlocked.Decrement(ref val);
                mAccDic[aAcc][aType] = val;
                // Persists only this type's column, so the stored value matches memory after each
                // single request.
                UpdateIDToDB(aAcc, aType, val);
                return ret;
            }
        }

        /// <summary>
        /// 批量获取本地ID
        /// </summary>
        /// <param name="aAcc"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static Int64 GetAddIDBatch(Int64 aAcc, ELocalMateriayType aType)
        {
            // Here the existence check and the load sit inside the lock, so concurrent batch
            // callers load a new account only once.
            lock (LockObj)
            {
                if (!mAccDic.ContainsKey(aAcc))
                {
                    mAccDic[aAcc] = new Dictionary<ELocalMateriayType, Int64>();
                    InitIDFromDB(aAcc);
                }
                Int64 ret = mAccDic[aAcc][aType];
                Int64 val = ret;
                Interlocked.Decrement(ref val);
                mAccDic[aAcc][aType] = val;
                // The stepped-down value is not written to the database here.
                return ret;
            }
        }

        /// <summary>
        /// 将最新IDMap插入到数据库
        /// </summary>
        /// <param name="aAcc"></param>
        /// <param name="aType"></param>
        private static void UpdateIDToDB(Int64 aAcc, ELocalMateriayType aType, Int64 aValue)
        {
            try
            {
                // GetTableIndex turns the account number into the database index the query runs
                // against.
                Prilarix.Data.V3.DBIndex dBIndex = Prilarix.Editor.SogouSEM.DBKeyHelper.GetTableIndex(aAcc);
                List<Parameter> lParList = new List<Parameter>();
                // Only the column for the requested type is set; a type outside these four adds no
                // column.
                switch (aType)
                {
                    case ELocalMateriayType.Plan:
                        lParList.Add(UUID.PlanUUID == aValue);
                        break;
                    case ELocalMateriayType.Group:
                        lParList.Add(UUID.GroupUUID == aValue);
                        break;
                    case ELocalMateriayType.Keyword:
                        lParList.Add(UUID.KeywordUUID == aValue);
                        break;
                    case ELocalMateriayType.Idea:
                        lParList.Add(UUID.IdeaUUID == aValue);
                        break;
                    default:
                        break;
                }
                int lResult = UUID.Update(lParList.ToArray()).ExecuteNonQuery(dBIndex);
                // Only a negative row count is logged as a failure; failures and exceptions are
                // logged and never rethrown, so the caller still gets its ID.
                if (lResult < 0)
                {
                    Global.gLog.Error("更新数据库失败");
                }

            }
            catch (Exception ex)
            {
                Global.gLog.Error("解析错误", ex);
            }
        }

        /// <summary>
        /// 设置UUID表
        /// </summary>
        /// <param name="aAcc"></param>
        public static void SetUUID(Int64 aAcc)
        {
            lock (LockObj)
            {
                Prilarix.Data.V3.DBIndex dBIndex = Prilarix.Editor.SogouSEM.DBKeyHelper.GetTableIndex(aAcc);

                // A null scalar means the account has no UUID row yet, so all four counters are
                // inserted; otherwise the existing row is updated with them.
                object lRet = UUID.Select().ExecuteScalar(dBIndex);
                int lResult = 0;
                if (lRet == null)
                {
                    // Reads all four counters from the map, so the account's map must already hold
                    // every type.
                    lResult = UUID.Insert(
                    UUID.PlanUUID == mAccDic[aAcc][ELocalMateriayType.Plan],
                    UUID.GroupUUID == mAccDic[aAcc][ELocalMateriayType.Group],
                    UUID.KeywordUUID == mAccDic[aAcc][ELocalMateriayType.Keyword],
                    UUID.IdeaUUID == mAccDic[aAcc][ELocalMateriayType.Idea]).ExecuteNonQuery(dBIndex);
                }
                else 
                {
                    lResult = UUID.Update(
                    UUID.PlanUUID == mAccDic[aAcc][ELocalMateriayType.Plan],
                    UUID.GroupUUID == mAccDic[aAcc][ELocalMateriayType.Group],
                    UUID.KeywordUUID == mAccDic[aAcc][ELocalMateriayType.Keyword],
                    UUID.IdeaUUID == mAccDic[aAcc][ELocalMateriayType.Idea]).ExecuteNonQuery(dBIndex);
                }
               
                // Zero affected rows counts as failure here, unlike UpdateIDToDB, which logs only
                // negative results.
                if (lResult <= 0)
                {
                    Global.gLog.Error("设置UUID失败");
                }
            }
        }
        /// <summary>
        /// 从数据库获取本地ID
        /// </summary>
        /// <param name="aAcc"></param>
        private static void InitIDFromDB(Int64 aAcc)
        {
            try
            {
                Prilarix.Data.V3.DBIndex dBIndex = Prilarix.Editor.SogouSEM.DBKeyHelper.GetTableIndex(aAcc);
                var sReader = UUID.Select().ExecuteDataReader(dBIndex);
                // If several rows come back, the last row read wins.
                foreach (DataReaderItem item in sReader.Read())
                {
                    // A stored 0 is treated as unset and becomes -2, so a fresh column starts
                    // where a new account does.
                    mAccDic[aAcc][ELocalMateriayType.Plan] = (Int32)item[UUID.PlanUUID] != 0 ? (Int32)item[UUID.PlanUUID] : -2;
                    mAccDic[aAcc][ELocalMateriayType.Group] = (Int32)item[UUID.GroupUUID] != 0 ? (Int32)item[UUID.GroupUUID] : -2;
                    mAccDic[aAcc][ELocalMateriayType.Keyword] = (Int32)item[UUID.KeywordUUID] != 0 ? (Int32)item[UUID.KeywordUUID] : -2;
                    mAccDic[aAcc][ELocalMateriayType.Idea] = (Int32)item[UUID.IdeaUUID] != 0 ? (Int32)item[UUID.IdeaUUID] : -2;
                }
                // No row was read, so every counter starts at -2 and a row is inserted for the
                // account.
                if (mAccDic[aAcc].Keys == null || mAccDic[aAcc].Keys.Count == 0)
                {
                    mAccDic[aAcc][ELocalMateriayType.Plan] = -2;
                    mAccDic[aAcc][ELocalMateriayType.Group] = -2;
                    mAccDic[aAcc][ELocalMateriayType.Keyword] = -2;
                    mAccDic[aAcc][ELocalMateriayType.Idea] = -2;
                    SetUUID(aAcc);
                }
            }
            catch (Exception ex)
            {
                Global.gLog.Error("解析错误", ex);
                // The account's empty map is dropped, so the next call loads again.
                mAccDic.TryRemove(aAcc, out _);
            }
        }
    }
}
