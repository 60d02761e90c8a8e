using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// Local IDs of the Baidu editor's new plans, groups, keywords and ideas, per account (written
    /// from its callers in the form of the Sogou editor's AddMaterialID): IDs count down from -2 so
    /// they never meet a platform ID; the next free ID of each kind is kept in the account's UUID
    /// table, so a restart resumes below the last ID handed out.
    /// </summary>
    public class AddMaterialID
    {
        public static ConcurrentDictionary<long, Dictionary<ELocalMateriayType, long>> mAccDic = new ConcurrentDictionary<long, Dictionary<ELocalMateriayType, long>>();
        private static readonly object LockObj = new object();

        /// <summary>
        /// The next local ID of the kind; written back at once.
        /// </summary>
        public static long GetAddID(long aAcc, ELocalMateriayType aType)
        {
            lock (LockObj)
            {
                long ret = Next(aAcc, aType);
                UpdateIDToDB(aAcc, aType, mAccDic[aAcc][aType]);
                return ret;
            }
        }

        /// <summary>
        /// The next local ID of the kind, kept in memory only; the caller saves the counters with
        /// SetUUID when its batch is done.
        /// </summary>
        public static long GetAddIDBatch(long aAcc, ELocalMateriayType aType)
        {
            lock (LockObj)
            {
                return Next(aAcc, aType);
            }
        }

        private static long Next(long aAcc, ELocalMateriayType aType)
        {
            if (!mAccDic.ContainsKey(aAcc))
            {
                mAccDic[aAcc] = new Dictionary<ELocalMateriayType, long>();
                InitIDFromDB(aAcc);
            }
            long ret = mAccDic[aAcc][aType];
            mAccDic[aAcc][aType] = ret - 1;
            return ret;
        }

        private static void UpdateIDToDB(long aAcc, ELocalMateriayType aType, long aValue)
        {
            try
            {
                DBIndex dBIndex = DBKeyHelper.GetBaiduDBIndex(aAcc);
                var lParList = new List<Parameter>();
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
                }
                if (UUID.Update(lParList.ToArray()).ExecuteNonQuery(dBIndex) < 0)
                {
                    LogHelper.Log.Error("AddMaterialID: update of the UUID table failed");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("AddMaterialID.UpdateIDToDB", ex);
            }
        }

        /// <summary>
        /// Saves the account's four counters to its UUID table (inserts the row when there is none).
        /// </summary>
        public static void SetUUID(long aAcc)
        {
            lock (LockObj)
            {
                if (!mAccDic.ContainsKey(aAcc))
                {
                    return;
                }
                DBIndex dBIndex = DBKeyHelper.GetBaiduDBIndex(aAcc);
                var lValues = new Parameter[]
                {
                    UUID.PlanUUID == mAccDic[aAcc][ELocalMateriayType.Plan],
                    UUID.GroupUUID == mAccDic[aAcc][ELocalMateriayType.Group],
                    UUID.KeywordUUID == mAccDic[aAcc][ELocalMateriayType.Keyword],
                    UUID.IdeaUUID == mAccDic[aAcc][ELocalMateriayType.Idea],
                };
                object lRet = UUID.Select().ExecuteScalar(dBIndex);
                int lResult = lRet == null
                    ? UUID.Insert(lValues).ExecuteNonQuery(dBIndex)
                    : UUID.Update(lValues).ExecuteNonQuery(dBIndex);
                if (lResult <= 0)
                {
                    LogHelper.Log.Error("AddMaterialID: saving the UUID table failed");
                }
            }
        }

        private static void InitIDFromDB(long aAcc)
        {
            var lIds = mAccDic[aAcc];
            lIds[ELocalMateriayType.Plan] = -2;
            lIds[ELocalMateriayType.Group] = -2;
            lIds[ELocalMateriayType.Keyword] = -2;
            lIds[ELocalMateriayType.Idea] = -2;
            try
            {
                bool lFound = false;
                foreach (DataReaderItem item in UUID.Select().ExecuteDataReader(DBKeyHelper.GetBaiduDBIndex(aAcc)).Read())
                {
                    lFound = true;
                    lIds[ELocalMateriayType.Plan] = Stored(item[UUID.PlanUUID].Value);
                    lIds[ELocalMateriayType.Group] = Stored(item[UUID.GroupUUID].Value);
                    lIds[ELocalMateriayType.Keyword] = Stored(item[UUID.KeywordUUID].Value);
                    lIds[ELocalMateriayType.Idea] = Stored(item[UUID.IdeaUUID].Value);
                }
                if (!lFound)
                {
                    SetUUID(aAcc);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("AddMaterialID.InitIDFromDB", ex);
            }
        }

        // A stored 0 (or nothing) is unset: counting starts at -2.
        private static long Stored(object aValue)
        {
            long lValue = Prilarix.Common.MyConvert.ToLong(aValue, 0L);
            return lValue != 0 ? lValue : -2;
        }
    }
}
