/*
 * Builds the database queries that fill a batch tree of plans, and of the groups under one plan,
 * for one account, optionally narrowed by a show type and a numeric key. SelectedPlanDataReader
 * and SelectedGroupDataReader look up the account's table index, select a fixed set of title
 * columns prepared by the static constructor, and ask an overload of
 * GetExBatchTreeShowTypeAndKeyWhere for an extra filter. That overload maps the key to a helper
 * that first runs its own queries, collects the matching plan or group ids, and returns a filter
 * on those ids. Exceptions are logged and become a null reader or a null filter.
 */
using Prilarix;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public class BatchTreeHelper
    {
        /// <summary>
        /// Columns read for each group node: id, name and pause state. The static constructor fills
        /// this array.
        /// </summary>
        private static SqlColumn[] mGroupTitleColumns;

        /// <summary>
        /// Columns read for each plan node: id, name, ad type and pause state. The static
        /// constructor fills this array.
        /// </summary>
        private static SqlColumn[] mPlanTitleColumns;

        /// <summary>
        /// A delegate assigned from outside that yields a nested concurrent map keyed by long,
        /// whose leaves are lists of long ids.
        /// </summary>
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;

        /// <summary>
        /// Returns a reader over the account's plans with the title columns. It returns null if
        /// building or running the query throws. The caller owns the reader and reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectedPlanDataReader(EExBatchTreeType aShowType, long accID, int aKey, ELocalMateriayType aType = ELocalMateriayType.None)
        {
            DataReader result;
            try
            {
                DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
                Command command = Sem.PlanEditor.Select(mPlanTitleColumns);
                WhereBuilder exBatchTreeShowTypeAndKeyWhere = BatchTreeHelper.GetExBatchTreeShowTypeAndKeyWhere(aShowType, accID, aKey);
                // When the show type and key produce a filter, it replaces any where clause on the
                // command.
                if (!ReferenceEquals(exBatchTreeShowTypeAndKeyWhere, null))
                {
                    command.WhereBuilder = exBatchTreeShowTypeAndKeyWhere;
                }
                // For these three material types with no key filter, only plans whose AdType is 0
                // or null are listed. When a key filter is present, the ad type is not checked at
                // all.
                if (aType == ELocalMateriayType.ImageBanner || aType == ELocalMateriayType.LiveBannerIdeaFill || aType == ELocalMateriayType.ImageAlbum)
                {
                    if (ReferenceEquals(exBatchTreeShowTypeAndKeyWhere, null))
                    {
                        command.WhereBuilder = Sem.PlanEditor.AdType == (Value)0 | Sem.PlanEditor.AdType == new Value(null);
                    }
                }

                result = command.ExecuteDataReader(tableIndex);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("", e);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns a reader over the groups of one plan (id, name, pause), or null on any
        /// exception. The plan condition is always set first, and a non-null key filter is ANDed
        /// onto it. For example, key 2 lists groups of aPlanID that are also in the PausePCAndPhone
        /// id list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectedGroupDataReader(EExBatchTreeType aShowType, ELocalMateriayType aType, long accID, long aPlanID, int aKey)
        {
            DataReader result;
            try
            {
                DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
                Command command = Sem.GroupList.Select(mGroupTitleColumns);
                command.WhereBuilder = (Sem.GroupList.PlanId == (Value)aPlanID);
                WhereBuilder exBatchTreeShowTypeAndKeyWhere = GetExBatchTreeShowTypeAndKeyWhere(aShowType, aType, accID, aPlanID, aKey);
                if (!ReferenceEquals(exBatchTreeShowTypeAndKeyWhere, null))
                {
                    command.WhereBuilder.And(exBatchTreeShowTypeAndKeyWhere);
                }
                result = command.ExecuteDataReader(tableIndex);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("", e);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Only the EmptyPlan show type produces a plan filter. Key 0 means no filter (null), 1
        /// means plans with no groups, 2 means plans paused as PausePCAndPhone, and 3 means plans
        /// paused as PausePC. Any other key returns the freshly constructed WhereBuilder unchanged.
        /// Helper exceptions are caught here and return null, so a failed lookup leaves the caller
        /// listing plans without the key filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetExBatchTreeShowTypeAndKeyWhere(EExBatchTreeType aShowType, long accID, int aKey)
        {
            WhereBuilder result;
            try
            {
                if (aShowType == EExBatchTreeType.EmptyPlan)
                {
                    int num = aKey;
                    WhereBuilder whereBuilder = new WhereBuilder();
                    switch (num)
                    {
                        case 0:
                            return null;
                        case 1:
                            whereBuilder = GetEmptyPlanKeyWhere(accID);
                            break;
                        case 2:
                            whereBuilder = GetEPausePlanKeyWhere(accID, EPause.PausePCAndPhone);
                            break;
                        case 3:
                            whereBuilder = GetEPausePlanKeyWhere(accID, EPause.PausePC);
                            break;
                    }
                    return whereBuilder;
                }
                result = null;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("", e);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Uses the same key mapping for the groups of one plan, but only under the EmptyGroup show
        /// type. For key 1 the result depends on the material type. Types other than
        /// LiveBannerIdeaFill and ImageBanner get null there, so the group list is then limited
        /// only by plan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetExBatchTreeShowTypeAndKeyWhere(EExBatchTreeType aShowType, ELocalMateriayType aType, long accID, long aPlanID, int aKey)
        {
            WhereBuilder result;
            try
            {
                if (aShowType == EExBatchTreeType.EmptyGroup)
                {
                    int num = aKey;
                    WhereBuilder whereBuilder = new WhereBuilder();
                    switch (num)
                    {
                        case 0:
                            return null;
                        case 1:
                            whereBuilder = GetEmptyGroupKeyWhere(aType, accID, aPlanID);
                            break;
                        case 2:
                            whereBuilder = GetEPauseGroupKeyWhere(accID, aPlanID, EPause.PausePCAndPhone);
                            break;
                        case 3:
                            whereBuilder = GetEPauseGroupKeyWhere(accID, aPlanID, EPause.PausePC);
                            break;
                    }
                    return whereBuilder;
                }
                result = null;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("", e);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Collects plans that have no group. It reads every plan id, runs a scalar query for any
        /// group with that plan id, and keeps the plan when the scalar is null. This costs one
        /// extra query per plan. For example, plans 5 and 7 with groups only under 5 give a filter
        /// on id 7. Exceptions are not caught here; they reach the caller's catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetEmptyPlanKeyWhere(long accID)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
            DataReader dataReader = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId).ExecuteDataReader(tableIndex);
            List<long> list = new List<long>();
            foreach (DataReaderItem current in dataReader.Read())
            {
                long num = (long)current[Sem.PlanEditor.PlanId];
                Command command = Sem.GroupList.Select(Sem.GroupEditor.GroupId);
                command.WhereBuilder = (Sem.GroupList.PlanId == (Value)num);
                // A null scalar means the lookup returned no row, so no group belongs to this
                // plan.
                if (ReferenceEquals(command.ExecuteScalar(tableIndex), null))
                {
                    list.Add(num);
                }
            }
            return Sem.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Collects ids of plans whose Pause column equals the enum's integer value and returns a
        /// filter on that id list. The list is fixed when this runs, so later pause changes do not
        /// alter a filter already built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetEPausePlanKeyWhere(long accID, EPause aEPause)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
            Command command = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId);
            command.WhereBuilder = (Sem.PlanEditor.Pause == (Value)(int)aEPause);
            DataReader dataReader = command.ExecuteDataReader(tableIndex);
            List<long> list = new List<long>();
            foreach (DataReaderItem current in dataReader.Read())
            {
                list.Add((long)current[Sem.PlanEditor.PlanId]);
            }
            return Sem.PlanEditor.PlanId == list.ToArray();
        }

        /// <summary>
        /// Collects ids of groups whose pause value matches and that belong to aPlanID, with both
        /// conditions ANDed. It returns a filter on those group ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetEPauseGroupKeyWhere(long accID, long aPlanID, EPause aEPause)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
            Command command = Sem.GroupList.Select(Sem.GroupEditor.GroupId);
            command.WhereBuilder = (Sem.GroupEditor.Pause == (Value)(int)aEPause);
            command.WhereBuilder.And(Sem.GroupList.PlanId == (Value)aPlanID);
            DataReader dataReader = command.ExecuteDataReader(tableIndex);
            List<long> list = new List<long>();
            foreach (DataReaderItem current in dataReader.Read())
            {
                list.Add((long)current[Sem.GroupEditor.GroupId]);
            }
            return Sem.GroupEditor.GroupId == list.ToArray();
        }

        /// <summary>
        /// Chooses the emptiness test by material type. LiveBannerIdeaFill looks for groups with no
        /// idea, and ImageBanner looks for groups with no keyword. Every other type, including
        /// ImageAlbum and None, returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetEmptyGroupKeyWhere(ELocalMateriayType aType, long accID, long aPlanID)
        {
            WhereBuilder result = null;
            switch (aType)
            {
                case ELocalMateriayType.LiveBannerIdeaFill:
                    result = GetEmptyGroupIdeaWhere(accID, aPlanID);
                    break;
                case ELocalMateriayType.ImageBanner:
                    result = GetEmptyKeywordGroupWhere(accID, aPlanID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Finds the groups of aPlanID that have no keyword. It runs one scalar keyword lookup per
        /// group and keeps the group id when nothing comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetEmptyKeywordGroupWhere(long accID, long aPlanID)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
            Command command = Sem.GroupList.Select(Sem.GroupEditor.GroupId);
            command.WhereBuilder = (Sem.GroupList.PlanId == (Value)aPlanID);
            DataReader dataReader = command.ExecuteDataReader(tableIndex);
            List<long> list = new List<long>();
            foreach (DataReaderItem current in dataReader.Read())
            {
                long num = (long)current[Sem.GroupEditor.GroupId];
                Command command2 = Sem.KeywordList.Select(Sem.KeywordEditor.KeywordId);
                command2.WhereBuilder = (Sem.KeywordList.GroupId == (Value)num);
                // A null scalar means no keyword row references this group.
                if (ReferenceEquals(command2.ExecuteScalar(tableIndex), null))
                {
                    list.Add(num);
                }
            }
            return Sem.GroupEditor.GroupId == list.ToArray();
        }

        /// <summary>
        /// Finds the groups of aPlanID that have no idea. It runs one scalar idea lookup per group
        /// and keeps the group id when the lookup returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WhereBuilder GetEmptyGroupIdeaWhere(long accID, long aPlanID)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(DBType.SolneTix, accID);
            Command command = Sem.GroupList.Select(Sem.GroupEditor.GroupId);
            command.WhereBuilder = (Sem.GroupList.PlanId == (Value)aPlanID);
            DataReader dataReader = command.ExecuteDataReader(tableIndex);
            List<long> list = new List<long>();
            foreach (DataReaderItem current in dataReader.Read())
            {
                long num = (long)current[Sem.GroupEditor.GroupId];
                Command command2 = Sem.IdeaList.Select(Sem.IdeaEditor.IdeaId);
                command2.WhereBuilder = (Sem.IdeaList.GroupId == (Value)num);
                if (ReferenceEquals(command2.ExecuteScalar(tableIndex), null))
                {
                    list.Add(num);
                }
            }
            return Sem.GroupEditor.GroupId == list.ToArray();
        }

        /// <summary>
        /// Runs before any static member is first used, so both column arrays are set before either
        /// reader method selects with them.
        /// </summary>
        static BatchTreeHelper()
        {
            mGroupTitleColumns = new SqlColumn[]
            {
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.GroupName,
                Sem.GroupEditor.Pause
            };
            mPlanTitleColumns = new SqlColumn[]
            {
                Sem.PlanEditor.PlanId,
                Sem.PlanEditor.PlanName,
                Sem.PlanEditor.AdType,
                Sem.PlanEditor.Pause
            };
        }
    }
}
