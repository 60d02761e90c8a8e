/*
 * Reads and changes plan rows in per-account database tables, always reached through a DBIndex
 * that DBKeyHelper.GetTableIndex picks from the account, and in some calls also the platform. The
 * read helpers query the Plan or PlanEditor table and hand back a reader, a single row or a
 * scalar. GetPlanName adds a static memory cache in front of its query. Copy and GetValue turn
 * selected rows into tab-separated text. The delete, restore and delete-and-re-add methods all
 * follow one path: read each selected row's Tag, choose commands by that value, queue them and
 * flush in batches, then usually finish with BPlanEditor.UpdateTagRepeat. Paste only hands each
 * source account's plans to MoveProcess or MoveCopy.
 */
using System;
using CsvHelper;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using QuaveNor;
using Prilarix.Editor.SogouSEM.Common;
using System.Threading;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix.V4;
using System.Runtime.Caching;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Column list for the source lookup in RestorePlan, which reads PlanList joined with Plan.
        /// It is static, so every caller in the process shares the same list.
        /// </summary>
        static List<SqlColumn> mPauseColumn = new List<SqlColumn>();


        static List<SqlColumn> mSourceColumn = new List<SqlColumn>();
        /// <summary>
        /// One named cache shared by all threads and callers in the process. GetPlanName uses keys
        /// of the form platform-account-plan, so plans with the same id under different accounts or
        /// platforms never collide.
        /// </summary>
        static System.Runtime.Caching.MemoryCache mPlanNameCache = new MemoryCache("PlanNameCache");
        /// <summary>
        /// Each operation has its own lock string. It guards that operation's progress updates and
        /// shared counters, and it is passed to BTag.Report.
        /// </summary>
        static string mCopyLock = "mCopyLock";
        static string mPauseLock = "mPauseLock";
        static string mRestoreLock = "mRestoreLock";
        static string mDeleteReAddLock = "mDeleteReAddLock";
        static string mDeleteLock = "mDeleteLock";
        static string ValidLock = "ValidLock";
        static string RevokePlansLock = "RevokePlansLock";
        static string MergePlansLock = "MergePlansLock";
        static string MoveLock = "MoveLock";
        /// <summary>
        /// Twelve column names, from PlanId through RepeatTag, built once as a static array.
        /// </summary>
        static Column[] mPauseColumns = {
            new Column("PlanId"),
            new Column("ProfileName"),new Column("AccountName"),new Column("PlanName"),
            new Column("OriginalPlanStatus"),new Column("PlanStatus"),new Column("PlatformDesc"),
            new Column("LocalStatus"),new Column("ServingStatus"),
            new Column("PlatformType"),new Column("UserStatus"),
            new Column("RepeatTag")};


        /// <summary>
        /// NoInlining keeps the JIT from inlining these methods, so each call keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPlanName(int plat, long accId, long planId, bool isCache = true)
        {
            // An account id of 0 gives an empty name without reaching the cache or the database.
            if (accId == 0)
            {
                return string.Empty;
            }
            // For platform 1, account 123 and plan 456, the key is "1-123-456".
            string name = plat + "-" + accId + "-" + planId;
            // Pass isCache as false to read the name from the database. A hit found that way is
            // still stored in the cache below, replacing an older entry.
            if (isCache)
            {
                var cacheResult = mPlanNameCache.Get(name);
                if (cacheResult != null)
                {
                    return cacheResult.ToString();
                }
            }
            // This overload of GetTableIndex also takes the platform, unlike GetPlan and
            // GetOnePlan, which pass only the account.
            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);
            SqlColumn[] _SelectColumn = new SqlColumn[]
            {
                Sem.PlanList.PlanName
            };
            Command _SelectCommand = Sem.Plan.Select(_SelectColumn);
            // The name column comes from PlanList, but the filter is on Plan.PlanId, so the
            // command library has to relate the two tables.
            _SelectCommand.WhereBuilder = Sem.Plan.PlanId == planId;

            object t = _SelectCommand.ExecuteScalar(_Index);

            if (t != null)
            {
                // Set replaces an existing key, so a name cached earlier under the same key is
                // refreshed. The sliding expiration restarts each time the entry is read.
                mPlanNameCache.Set(name, t, new CacheItemPolicy()
                {
                    SlidingExpiration = TimeSpan.FromSeconds(AppConfig.CacheTimeout)
                });    //摆渡内的内存中
                return t.ToString();
            }
            // When the query finds nothing, an empty string is returned and nothing is cached, so
            // the next call queries the database again.
            return string.Empty;
        }

        /// <summary>
        /// Has no WHERE clause, so it reads every PlanEditor row in the account's table. The reader
        /// comes back unread, and the caller consumes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] planColumns)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
            Command _SelectCommand = Sem.PlanEditor.Select(planColumns);
            return _SelectCommand.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Joins Plan to PlanList on PlanId and PlanList to Account on AccountId. A plan missing
        /// from either joined table therefore drops out of the result, even when its id is in
        /// planids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selects(int plat, long accId, List<long> planids, params SqlColumn[] planColumns)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);
            Command _SelectCommand = Sem.Plan.Select(planColumns);
            _SelectCommand.InnerJoin(Sem.PlanList, new ColumnPair(Sem.Plan.PlanId, Sem.PlanList.PlanId));
            _SelectCommand.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            // Comparing a column with an array builds an IN-style filter over every id in the
            // list.
            _SelectCommand.WhereBuilder = (Sem.Plan.PlanId == planids.ToArray()) ;


            return _SelectCommand.ExecuteDataReader(_Index);
        }
        /// <summary>
        /// Reads one column from the Plan table. GetPlanEdit reads the same kind of value from
        /// PlanEditor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlan(long accId, long planId, Column column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
            Command _SelectCommand = Sem.Plan.Select(column);
            _SelectCommand.WhereBuilder = Sem.Plan.PlanId == planId;
            object t = _SelectCommand.ExecuteScalar(_Index);
            // A database NULL becomes a C# null, so callers cannot tell a NULL column from an
            // account id of 0.
            if (t == DBNull.Value)
            {
                return null;
            }
            return t;
        }

        /// <summary>
        /// Returns the first PlanEditor row for the plan, with every column, as a nullable item.
        /// Null comes back only for account 0 or a null reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetOnePlan(long accId, long planId)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
            Command _SelectCommand = Sem.PlanEditor.Select();
            _SelectCommand.WhereBuilder = (Sem.PlanEditor.PlanId == planId);
            DataReader ret = _SelectCommand.ExecuteDataReader(_Index);
            if (ret == null)
            {
                return null;
            }
            // First() takes the first row that Read() yields for this plan id.
            return ret.Read().First();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlanEdit(long accId, long planId, Column column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
            Command _SelectCommand = Sem.PlanEditor.Select(column);
            _SelectCommand.WhereBuilder = Sem.PlanEditor.PlanId == planId;
            object t = _SelectCommand.ExecuteScalar(_Index);
            if (t == DBNull.Value)
            {
                return null;
            }
            return t;
        }

        /// <summary>
        /// If planid is null, no filter is set and every PlanEditor row in the account is read.
        /// Otherwise only that plan's rows are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long? planid = null,
            params SqlColumn[] planColumns)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
            Command _SelectCommand = Sem.PlanEditor.Select(planColumns);
            if (planid != null)
            {
                _SelectCommand.WhereBuilder = (Sem.PlanEditor.PlanId == planid);
            }
            return _SelectCommand.ExecuteDataReader(_Index).Read();
        }
        /// <summary>
        /// Unlike the other readers, this one takes the platform as an argument, with Sogou as the
        /// default, so the same account id can be resolved against another platform's tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, List<long> planId, EPlatform aplat = EPlatform.Sogou, params SqlColumn[] planColumns)
        {


            Command _SelectCommand = Sem.PlanEditor.Select(planColumns);
            _SelectCommand.WhereBuilder = Sem.PlanEditor.PlanId == planId.ToArray();
            return _SelectCommand.ExecuteDataReader(DBKeyHelper.GetTableIndex((int)aplat, accId));
        }

        /// <summary>
        /// Builds clipboard text for the given plans. In Name mode each row becomes its name plus a
        /// line break. Otherwise each row starts with a line break, then the account name, then
        /// every mCopyColumn value, each followed by a tab. Two rows with two columns give
        /// "\nAcc\tv1\tv2\t\nAcc\tv1\tv2\t". On an exception the result is null, not an empty
        /// builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Name = false)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // If the progress is already cancelled, an empty builder comes back before any
                // query runs.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                Command _SelectCommand = Sem.PlanEditor.Select(mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = Sem.PlanEditor.PlanId == list.ToArray();
                DataReader reader = _SelectCommand.ExecuteDataReader(_Index);

                // The account name is looked up by comparing the account id as a string with Aid.
                // An account missing from AppConfig.AccountList gets an empty name, but its rows
                // are still written.
                var accountItem = AppConfig.AccountList.Find(x => x.Aid == acc.ToString());
                string accountName = accountItem == null ? "" : accountItem.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        // A cancel during the loop returns the text built so far, not an empty
                        // result.
                        if (aProgress.IsCancel)
                        {
                            return sb;
                        }
                        // Reading Value, adding one and writing it back must happen as one step,
                        // so a copy running on another thread cannot overwrite the new count with
                        // an older one.
                        lock (mCopyLock)
                        {
                            int i = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref i);
                            aProgress.SetValue(i);
                        }
                    }
                    if (Name)
                    {
                        sb.Append(Prilarix.Common.MyConvert.ToString(item[Sem.PlanEditor.PlanName]));
                        sb.AppendLine();
                    }
                    else
                    {
                        sb.AppendLine();
                        sb.Append(accountName);
                        sb.Append("\t");
                        foreach (var col in mCopyColumn)
                        {
                            sb.Append(GetValue(col, item));
                            sb.Append("\t");
                        }
                    }
                }
                return sb;
            }
            catch (Exception e)
            {
                AppLog.Logger.Error("修改出错", e);
                return null;
            }
        }


        /// <summary>
        /// Turns one column value into display text for Copy. Region, budget, access type and
        /// open-region columns go through converters, the three pause-schedule columns are always
        /// blank, and everything else is plain string conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetValue(SqlColumn col, DataReaderItem item)
        {
            switch (col.Name)
            {
                case "PlanId":
                    return Prilarix.Common.MyConvert.ToString(item[col.Name]);
                case "PlanStatus":
                    return Prilarix.Common.MyConvert.ToString(item[col.Name]);
                case "RegionTarget":
                    string result = null;
                    SDK.CommonTypeManager.GetRegionTypeDesc(item[col.Name], out result);
                    return result;
                case "DayBudget":
                    // The value is cast to string before it is parsed, and anything unparseable
                    // becomes 0.
                    double d = Prilarix.Common.MyConvert.ToDouble((string)item[col.Name], 0);
                    // A budget of -1 gives a fixed no-limit label. Any other value gets two
                    // decimals, so 12.5 becomes "12.50" and 0 becomes "0.00".
                    if (d == -1)
                    {
                        return "不设上线";
                    }
                    else
                    {
                        return d.ToString("F2");
                    }

                case "AccessType":
                    return CommonTypeManager.GetPauseDesc(item[col.Name]);
                case "FilterOpenRegionIds":
                    // The column holds a JSON list of region ids. If it deserializes to null, such
                    // as the JSON literal null, the text is the fixed whole-country label.
                    List<int> ids = Prilarix.Common.MyJson.Deserialize<List<int>>(item[col.Name].ToString());
                    if (ids == null)
                    {
                        return "全国";
                    }
                    return RegionManager.ToRegionText(ids);
                case "PausedWeekday":
                    return "";
                case "PausedDateRange":
                    return "";
                case "PausedTimeRange":
                    return "";
                default:
                    return Prilarix.Common.MyConvert.ToString(item[col.Name]);
            }
        }


        /// <summary>
        /// Deletes the listed plans in chunks of AppConfig.TaskCount ids. The result counts plans
        /// already tagged Delete, plus the rows removed or marked in each chunk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePlan(long acc, List<long> list, Progress aProgress = null, bool IsProgressCount = true)
        {
            int rs = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                // Each chunk is read and written on its own. Chunks finished before a cancel or an
                // error stay committed even when the method then returns 0.
                var childdatalist = Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                foreach (var childlist in childdatalist)
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return 0;
                        }
                        Command _SelectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.Tag, Sem.PlanEditor.PlanId,
                                Sem.PlanEditor.LocalStatus, Sem.PlanEditor.RepeatTag);
                        _SelectCommand.WhereBuilder = Sem.PlanEditor.PlanId == childlist.ToArray();
                        DataReader reader = _SelectCommand.ExecuteDataReader(_Index);

                        List<long> insertlist = new List<long>();

                        List<long> updatelist = new List<long>();

                        List<Parameters> tlist = new List<Parameters>();
                        // The counter starts again at zero for each chunk, and it is what
                        // BTag.Report receives. When Report returns false, the whole method
                        // returns 0.
                        int i = 0;
                        foreach (var item in reader.Read())
                        {
                            Interlocked.Increment(ref i);
                            if (!BTag.Report(aProgress, mDeleteLock, ref i))
                            {
                                return 0;
                            }


                            var operation = (ETagType)Prilarix.Common.MyConvert.ToInt((string)item[Sem.PlanEditor.Tag], 0);

                            // A plan already tagged Delete needs no new writes, but it still
                            // counts toward the result.
                            if (operation == ETagType.Delete)
                            {
                                Interlocked.Increment(ref rs);
                            }
                            else if (operation == ETagType.Add)
                            {
                                insertlist.Add((long)item[Sem.PlanEditor.PlanId]);
                            }
                            else
                            {
                                // Any other tag value keeps the row but marks it deleted, and
                                // records a Delete tag built from the current row.
                                updatelist.Add((long)item[Sem.PlanEditor.PlanId]);
                                tlist.Add(BPlanEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[Sem.PlanEditor.PlanId]));
                            }
                        }

                        if (insertlist != null && insertlist.Count > 0)
                        {
                            int i2 = BPlanEditor.Delete(_Index, insertlist);
                            // The lock guards rs, because Interlocked.Increment also updates it
                            // from the read loop.
                            lock (mDeleteLock)
                            {
                                rs += i2;
                            }
                            BPlanList.Delete(_Index, insertlist);
                            BTag.DeleteTag(_Index, insertlist, ELocalMateriayType.Plan, false, Sem.Tag.PlanID == insertlist.ToArray());
                        }
                        if (updatelist != null && updatelist.Count > 0)
                        {
                            int effectRow = BPlanEditor.UpdateToDelete(_Index, updatelist);
                            lock (mDeleteLock)
                            {
                                rs += effectRow;
                            }
                            // Fewer updated rows than requested ids is only logged. The tag rows
                            // for all of updatelist are still inserted.
                            if (updatelist != null && updatelist.Count > effectRow)
                            {
                                AppLog.Logger.Error("计划所传的数量与删除的数量不一致");
                            }
                            BTag.InsertTag(_Index, tlist);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLog.Logger.Error("修改出错", ex);
                    }
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Runs once, after all chunks and only when not cancelled, so the repeat marks
                // reflect every change made above.
                BPlanEditor.UpdateTagRepeat(_Index);
                return rs;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("修改出错", ex);
                return rs;
            }
        }

        /// <summary>
        /// Same tag rules as the list overload, but the plans come from a selection model, and the
        /// commands are queued instead of being run immediately. On completion it returns 1,
        /// whatever the row count; on cancel or outer failure it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePlan(long acc, GetExSelectedModel _model, Progress aProgress = null)
        {
            try
            {
                // Nothing is done when the account is not among the selected keys, unless the
                // model is in except-selected mode.
                if ((aProgress != null && aProgress.IsCancel) ||
                         (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return 0;
                    }
                    Command _SelectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.Tag, Sem.PlanEditor.PlanId,
                            Sem.PlanEditor.LocalStatus, Sem.PlanEditor.RepeatTag);
                    // GetExWhere builds the filter for this account from the selection model.
                    _SelectCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.PlanEditor.PlanId, _model);


                    var commands = new List<Command>();

                    int i = 0;
                    _SelectCommand.ExecuteDataReader(_Index, (item) =>
                    {
                        Interlocked.Increment(ref i);
                        if (!BTag.Report(aProgress, mDeleteLock, ref i))
                        {
                            return false;
                        }

                        #region 逻辑处理
                        var operation = (ETagType)Prilarix.Common.MyConvert.ToInt(item[Sem.PlanEditor.Tag], 0);
                        // Rows already tagged Delete add no commands.
                        if (operation == ETagType.Delete)
                        {

                        }
                        else if (operation == ETagType.Add)
                        {
                            long insertid = (long)item[Sem.PlanEditor.PlanId];

                            commands.Add(Sem.PlanEditor.Delete(Sem.PlanEditor.PlanId == insertid));
                            commands.Add(Sem.PlanList.Delete(Sem.PlanList.PlanId == insertid));
                            commands.Add(BTag.DeleteTagCommand(new List<long> { insertid }, ELocalMateriayType.Plan, false, Sem.Tag.PlanID == insertid));
                        }
                        else
                        {
                            long updateid = (long)item[Sem.PlanEditor.PlanId];
                            commands.Add(BPlanEditor.UpdateToDeleteCommand(new List<long> { updateid }));
                            commands.Add(Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter(item, ETagType.Delete, updateid)));
                        }
                        // Once 10000 or more commands are queued, they are handed to
                        // BTag.ExequteCommand inside the read callback, which bounds memory use on
                        // large selections.
                        var index = commands.Count;
                        if (index >= 10000)
                        {
                            BTag.ExequteCommand(commands, _Index, 0);
                        }
                        return true;

                        #endregion
                    },10000,true);
                    // Runs whatever queued commands remain after the reader finishes. Report with
                    // a final 0 then closes out the progress count.
                    BTag.ExequteCommand(commands, _Index, 0);
                    BTag.Report(aProgress, mDeleteLock, ref i, 0);
                }
                catch (Exception ex)
                {
                    AppLog.Logger.Error("修改出错", ex);
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                BPlanEditor.UpdateTagRepeat(_Index);
                return 1;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("修改出错", ex);
                return 0;
            }
        }

        /// <summary>
        /// Undoes local deletes for the selected plans. Only rows tagged Delete are changed: their
        /// PlanEditor tag is reset to NULL, and their tag rows are removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int RestorePlan(long acc, GetExSelectedModel _model, Progress aProgress, bool Ischeak)
        {
            if ((aProgress != null && aProgress.IsCancel) ||
                        (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
            {
                return 0;
            }
            int rs = 0;
            DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
            Prilarix.Data.V3.Command _SelectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.Tag);

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                _SelectCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.PlanEditor.PlanId, _model);

                // Built once and reused for every row. Only its WHERE clause is replaced per plan,
                // before it is run again.
                Command _SelectSourceCommand = Sem.PlanList.Select(mPauseColumn.ToArray());
                _SelectSourceCommand.InnerJoin(Sem.Plan, new ColumnPair(Sem.PlanList.PlanId, Sem.Plan.PlanId));

                var commands = new List<Command>();

                int i = 0;
                _SelectCommand.ExecuteDataReader(_Index,(item) =>
                {
                    Interlocked.Increment(ref i);
                    if (!BTag.Report(aProgress, mRestoreLock, ref i))
                    {
                        return false;
                    }

                    #region 逻辑处理
                    // Rows with any other tag pass through unchanged but still count toward
                    // progress.
                    var operation = (ETagType)Prilarix.Common.MyConvert.ToInt(item[Sem.PlanEditor.Tag], 0);
                    if (operation == ETagType.Delete)
                    {
                        long updateid = (long)item[Sem.PlanEditor.PlanId];
                        // Checks that the plan still exists in PlanList joined with Plan before
                        // restoring it.
                        _SelectSourceCommand.WhereBuilder = (Sem.Plan.PlanId == updateid);
                        var patemrs = _SelectSourceCommand.ExecuteDataReader(_Index).Read();
                        // When no source row is found, the callback returns false, the same answer
                        // it gives on cancellation.
                        if (patemrs == null)
                        {
                            return false;
                        }
                        var pa = patemrs.FirstOrDefault();
                        if (pa.Data == null)
                        {
                            return false;
                        }
                        var pp = new Parameters(Sem.PlanEditor.Tag == (int)ETagType.NULL);
                        // The update uses the id read back from the source row, and the tag delete
                        // uses the id from the editor row. Both come from the same plan because of
                        // the filter above.
                        commands.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (long?)pa[Sem.PlanEditor.PlanId], pp));
                        commands.Add(Sem.Tag.Delete(Sem.Tag.PlanID == updateid));
                    }
                    var index = commands.Count;
                    if (index >= 10000)
                    {
                        BTag.ExequteCommand(commands, _Index, 0);
                    }
                    return true;

                    #endregion
                }, 10000,true);
                // Flushes the commands left below the batch size, as the delete overload does.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mRestoreLock, ref i, 0);



            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("修改出错", ex);
                return rs;
            }
            // UpdateTagRepeat runs only on a run that was not cancelled and did not throw.
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            BPlanEditor.UpdateTagRepeat(_Index);
            return rs;
        }

        /// <summary>
        /// For selected plans tagged Delete, writes a fresh PlanEditor row, removes the PlanList
        /// row and old tags, and records an Add tag under AppConfig.AccountUser, so the plan is
        /// treated as a local addition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddPlan(long acc, GetExSelectedModel _model, Progress aProgress = null)
        {
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return 0;
                }

                int rs = 0;
                try
                {
                    DBIndex _Index = DBKeyHelper.GetTableIndex(acc);

                    Command _SelectCommand = Sem.PlanEditor.Select(mAllSource.ToArray());
                    _SelectCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.PlanEditor.PlanId, _model);

                    var commands = new List<Command>();

                    int i = 0;
                    _SelectCommand.ExecuteDataReader(_Index, (item) =>
                    {
                        Interlocked.Increment(ref i);
                        if (!BTag.Report(aProgress, mDeleteReAddLock, ref i))
                        {
                            return false;
                        }

                        #region 逻辑处理
                        long itemID = (long)item[Sem.PlanEditor.PlanId];

                        // Tag is cast straight to int here rather than parsed with MyConvert, so a
                        // value of another type throws. That error is logged by the catch below.
                        var operation = (ETagType)(int)item[Sem.PlanEditor.Tag];
                        if (operation == ETagType.Delete)
                        {

                            // GetInsertParameter builds the new editor row from all mAllSource
                            // columns of the current row, the plan id and the table index.
                            commands.Add(Sem.PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, itemID, _Index)));
                            commands.Add(Sem.PlanList.Delete(Sem.PlanList.PlanId == itemID));
                            commands.Add(BTag.DeleteTagCommand(new List<long> { itemID }, ELocalMateriayType.Plan, false, Sem.Tag.PlanID == itemID));
                            commands.Add(Sem.Tag.Insert(new Parameters(
                                Sem.Tag.PlanID == itemID,
                                Sem.Tag.ETagType == (int)ETagType.Add,
                                Sem.Tag.ETagData == AppConfig.AccountUser)
                            ));
                        }

                        var index = commands.Count;
                        if (index >= 10000)
                        {
                            BTag.ExequteCommand(commands, _Index, 0);
                        }
                        return true;

                        #endregion
                    },10000,true);
                    BTag.ExequteCommand(commands, _Index, 0);
                    BTag.Report(aProgress, mDeleteReAddLock, ref i, 0);
                    // Runs after every queued command has executed, and only when no exception
                    // happened first.
                    AddMaterialID.SetUUID(acc);
                }
                catch (Exception ex)
                {
                    AppLog.Logger.Error("修改出错", ex);
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return rs;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("修改出错", ex);
                return 0;
            }
        }



        /// <summary>
        /// Chooses copy or cut by editType, and does nothing for any other value. Errors are
        /// logged, not rethrown, so callers get no failure signal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(Progress _Progress, long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(_Progress, aTargetAccount, indexs);
                        break;
                    case CopyCutPasteType.Cut:
                        PasteCut(_Progress, aTargetAccount, indexs);
                        break;
                }
            }
            catch (Exception e)
            {
                AppLog.Logger.Error("粘贴出错", e);
            }
        }

        /// <summary>
        /// indexs maps each source account to the plans copied from it. MoveProcess (BPlan.TableEdit) writes
        /// them into the target account and leaves the source plan rows as they are.
        /// </summary>
        static void PasteCopy(Progress _Progress, long aTargetAccount, Dictionary<long, List<long>> indexs)
        {
            // Source accounts are processed one after another, all sharing the same progress
            // object.
            foreach (var source in indexs)
            {
                MoveProcess(_Progress, source.Key, aTargetAccount, source.Value);
            }
        }

        /// <summary>
        /// As PasteCopy, through MoveCopy (BPlan.TableEdit), which also retires the source plans.
        /// </summary>
        static void PasteCut(Progress _Progress, long aTargetAccount, Dictionary<long, List<long>> indexs)
        {
            // Each source account is moved in turn, and a failure in one stops the rest, because
            // the exception reaches Paste's catch.
            foreach (var source in indexs)
            {
                MoveCopy(_Progress, source.Key, aTargetAccount, source.Value);
            }
        }
    }
}
