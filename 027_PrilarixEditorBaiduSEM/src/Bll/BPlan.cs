/*
 * Reads, copies, marks and moves search-ad plans for the editor, keeping per-account plan rows in
 * the PlanEditor, Plan and PlanList tables, each reached through the DBIndex that
 * DBKeyHelper.GetTableIndex gives for a platform and account. Readers build a Command, set
 * WhereBuilder and run it as a scalar or data reader. The batch operations (delete, restore,
 * re-add, cut-paste) read the selected rows with a per-row callback, collect one Command per row,
 * then run them all through BTag.ExequteCommand. Most finish with BPlanEditor.UpdateTagRepeat on
 * the affected index. Progress is checked for cancellation before and between stages, and counts
 * are pushed through BTag.Report under the status-text keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Caching; 
using System.Threading;
using System.Threading.Tasks;

using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    ////////////////////////////////////////////////////////////////////////
    /// 计划管理业务逻辑类BPlan。
    ////////////////////////////////////////////////////////////////////////

    public partial class BPlan
    {
        /// <summary>
        /// The keys the progress reports of this class share (BTag.Report locks on them; the log
        /// names its errors by them): each field's own name, as no text of theirs is in the sources.
        /// </summary>
        internal static readonly string dAhWPGXLxK = nameof(dAhWPGXLxK);

        #region 属性
        /// <summary>
        /// PlanEditor columns whose current values DeleteReAddPlan reads from each row and writes
        /// back into the same row, alongside the new Tag and RepeatTag.
        /// </summary>
        private static List<SqlColumn> mAllSourcCycle = new List<SqlColumn>
        {
             PlanEditor.Id,
            PlanEditor.PlanId,
            PlanEditor.AccountId,
            PlanEditor.PlanName,
            PlanEditor.PlanState,
            PlanEditor.AccountStatus,
            PlanEditor.DyLevel,
            PlanEditor.CreateTime,
            PlanEditor.ModifyTime,
            PlanEditor.Creator,
            PlanEditor.Modifier
        };
        /// <summary>
        /// Columns from PlanList and Plan, meant for a select over PlanList inner-joined to Plan on
        /// PlanId, as RestorePlan builds it.
        /// </summary>
        private static List<SqlColumn> mAllSoucre = new List<SqlColumn>
        { 
            PlanList.PlanId,
            PlanList.PlanName,
            PlanList.PlanState,
            PlanList.IsDelete,
            PlanList.CreateTime,
            PlanList.ModifyTime,
            PlanList.Creator,
            PlanList.Modifier ,
            PlanList.AccountId,
            PlanList.HasDelete,
            Plan.Device,
            Plan.FilterFreq,
            Plan.FilterFreqType,
            Plan.BusinessType,
            Plan.AccountStatus,
            Plan.BusinessSubtype,
            Plan.PlanId,
            Plan.AccountId,
            Plan.Product,
            Plan.Version,
            Plan.MobileSeparate ,
            Plan.AccountBalance,
            Plan.AccountSolution ,
            Plan.HasFilterIdea,
            Plan.HasMakeidea ,
            Plan.HasParam,
            Plan.ScheduleType ,
            Plan.Floor,
            Plan.Red,
            Plan.Green,
            Plan.Blue,
             Plan.DySolution,
            Plan.PlanCategory,
            Plan.Solution,
            Plan.TeleflowTemplate,
            Plan.AreaType,
            Plan.Impression,
            Plan.Click
        };

        /// <summary>
        /// These texts have two roles. _delete and _paste are written into PlanEditor.LocalStatus,
        /// and _delete, _paste and _readd are also the keys passed to BTag.Report. Copy uses _copy
        /// as its lock object, so editing a text changes both the stored status and the shared key.
        /// </summary>
        private static string _delete = "等待处理";
        private static string _copy = "等待复制";
        private static string _paste = "等待粘贴";
        private static string _cut = "等待剪切";
        private static string _readd = "等待重新添加";
        // The status a plan copied into another account is written with (a choice: no file shows its text).
        private static string _eCopyFinish = "复制完成";


        private static Column[] mDisplayColumn = new Column[]
        {
            PlanEditor.PcLocationFlag,
            PlanEditor.IsOuterChain,
            PlanEditor.AreaType,
            PlanEditor.PeerPrice,
            PlanEditor.PositionType,
            PlanEditor.BiddingStrategy,
            PlanEditor.RegionType,
            PlanEditor.ShowProb,
            PlanEditor.CpaBid,
            PlanEditor.MarketingType,
            PlanEditor.Id,
            PlanEditor.PlanId,
            PlanEditor.AccountId,
            PlanEditor.PlanName

        };


        #endregion

        #region 方法

        /// <summary>
        /// 获取计划名称
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="isCache">从缓存获取还是直接从库取值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPlanName(int plat, long accId, long planId, bool isCache = true)
        {
            // Account 0 short-circuits to an empty name without touching the cache or the
            // database.
            if (accId == 0)
                return string.Empty;

            //从缓存获取，加快查询速度
            string objName = plat + "#" + accId + "#" + planId;
            // When isCache is false the cache is skipped for reading, but a value found in the
            // database is still stored in the cache afterwards, replacing an older entry.
            if (isCache)
            {
                // The cache key joins the three ids with '#', for example platform 1, account 123,
                // plan 45 gives "1#123#45".
                object objNameCache = mCache.Get(objName, null);
                if (objNameCache != null)
                    return objNameCache.ToString();

            }

            // The platform and account choose which database index the query runs against, so the
            // same plan id can resolve differently per account.
            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);
            //从数据库直接获取
            Command _SelectCommand = Plan.Select(Sem.PlanList.PlanName);
            _SelectCommand.WhereBuilder = Sem.Plan.PlanId == planId;
            // Only a non-null scalar is cached. A missing plan returns an empty string and is
            // looked up again on the next call.
            object value = _SelectCommand.ExecuteScalar(_Index);
            if (value != null)
            {
                // With a sliding expiration of 300 seconds, every cache hit pushes the expiry out
                // again, so a name read often can stay cached indefinitely.
                mCache.Set(objName, value, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(300) });
                return value.ToString();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planids"></param>
        /// <param name="planColumns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Selects(int plat, long accId, List<long> planids, params SqlColumn[] planColumns)
        {
            // The inner joins to PlanList and Account mean a plan id appears in the result only if
            // it also has a PlanList row whose account exists in Account.
            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command _SelectSourceCommand = Plan.Select(planColumns);
            _SelectSourceCommand.InnerJoin(Sem.PlanList, new ColumnPair(Sem.Plan.PlanId, Sem.PlanList.PlanId));
            _SelectSourceCommand.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            _SelectSourceCommand.WhereBuilder = Sem.Plan.PlanId == planids.ToArray();

            // The caller receives the open DataReader and is responsible for reading it.
            return _SelectSourceCommand.ExecuteDataReader(_Index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectEditors(int plat, long accId, List<long> planids, params SqlColumn[] planColumns)
        {
            // Same as Selects but reads the PlanEditor table, joining PlanList and Account through
            // PlanEditor.PlanId.
            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command _SelectSourceCommand = PlanEditor.Select(planColumns);
            _SelectSourceCommand.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanEditor.PlanId, Sem.PlanList.PlanId));
            _SelectSourceCommand.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            _SelectSourceCommand.WhereBuilder = Sem.PlanEditor.PlanId == planids.ToArray();

            return _SelectSourceCommand.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// 获取计划标签值
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetPlan(int plat, long accId, long planId, Column column)
        {
            // Account 0 returns null, the same value a database NULL is turned into below, so
            // callers test only for null.
            if (accId == 0)
                return null;

            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command _SelectCommand = Plan.Select((SqlColumn)column);
            _SelectCommand.WhereBuilder = Sem.Plan.PlanId == planId;
            object value = _SelectCommand.ExecuteScalar(_Index);

            // DBNull is mapped to null here, so callers never see DBNull.Value from this method.
            if (value == DBNull.Value)
                return null;
            else
                return value;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetPlanEdit(int plat, long accId, long planId, Column column)
        {
            // Same as GetPlan but reads the column from PlanEditor instead of Plan.
            if (accId == 0)
                return null;

            DBIndex _Index = DBKeyHelper.GetTableIndex(plat, accId);

            Command _SelectCommand = PlanEditor.Select((SqlColumn)column);
            _SelectCommand.WhereBuilder = Sem.PlanEditor.PlanId == planId;
            object value = _SelectCommand.ExecuteScalar(_Index);

            if (value == DBNull.Value)
                return null;
            else
                return value;
        }
        
       
        /// <summary>
        /// 获取计划
        /// </summary>
        /// <param name="accId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, params SqlColumn[] planColumns)
        {
            // No filter is set, so this returns the requested columns for every PlanEditor row in
            // the index for platform 0 and this account.
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);

            return PlanEditor.Select(planColumns).ExecuteDataReader(_Index).Read();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long planid, params SqlColumn[] planColumns)
        {
            // Platform 0 is fixed for the index. Only the row or rows whose PlanId equals planid
            // are read.
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);

            Command mDataBaseViewSourceCommand = PlanEditor.Select(planColumns);

            mDataBaseViewSourceCommand.WhereBuilder = Sem.PlanEditor.PlanId == planid;
            return mDataBaseViewSourceCommand.ExecuteDataReader(_Index).Read();
        }

        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="planColumns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, List<long> planId, EPlatform aplat = 0, params SqlColumn[] planColumns)
        {
            // The enum is cast to the int platform code that GetTableIndex expects. The default of
            // 0 matches the other overloads.
            DBIndex _Index = DBKeyHelper.GetTableIndex((int)aplat, accId);

            Command _SelectSourceCommand = PlanEditor.Select(planColumns);
            _SelectSourceCommand.WhereBuilder = Sem.PlanEditor.PlanId == planId.ToArray();
            return _SelectSourceCommand.ExecuteDataReader(_Index);
        }
        #region 计划的拷贝、删除、粘贴、恢复

        /// <summary>
        /// 复制
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Name = false)
        {
            #region 方法内参数定义及赋值

            var accId = acc;
            var planIdList = list;

            #endregion
            // On any exception the method logs and returns null rather than partial text, so
            // callers must handle null as well as an empty builder.
            try
            {
                var stringBuilder = new StringBuilder();
                // A cancellation already set returns an empty builder before the database is
                // touched.
                if (aProgress != null && aProgress.IsCancel)
                    return stringBuilder;

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, accId);

                Command mDataBaseViewSourceCommand = PlanEditor.Select(mCopyColumn.ToArray());

                mDataBaseViewSourceCommand.WhereBuilder = Sem.PlanEditor.PlanId == planIdList.ToArray();

                DataReader dataReader = mDataBaseViewSourceCommand.ExecuteDataReader(_Index);

                // If the account is not in AppConfig.AccountList, account is null and the per-row
                // prefix below adds nothing before its tab.
                var account = AppConfig.AccountList.Find(x => x.AccountId == accId)?.AName;
                foreach (var item in dataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return stringBuilder;
                        }
                        // Read, add one and write back run under one lock on _copy, so concurrent
                        // Copy calls sharing a Progress don't overwrite each other's count. A
                        // Value that isn't a number restarts at 1.
                        lock (_copy)
                        {
                            var countError = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref countError);
                            aProgress.SetValue(countError);
                        }
                    }

                    // Name mode outputs one plan name per line, each followed by a line break.
                    if (Name)
                    {
                        stringBuilder.Append(MyConvert.ToString(item[PlanEditor.PlanName]));
                        stringBuilder.AppendLine();
                    }
                    else
                    {
                        // Full mode starts each row with a line break, then the account name and a
                        // tab, then each mCopyColumn value followed by a tab. For account "A" and
                        // two columns with values x and y this adds "\nA\tx\ty\t".
                        stringBuilder.AppendLine();
                        stringBuilder.Append(account);
                        stringBuilder.Append("\t");

                        foreach (var column in mCopyColumn)
                        {
                            stringBuilder.Append(ValueFormat(column,item));
                            stringBuilder.Append("\t");
                        }
                    }
                }
                return stringBuilder;
            }
            catch (Exception ex)
            {
                LoggerHelper.Log.Error("复制计划错误!", ex);
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ValueFormat(SqlColumn column, DataReaderItem dataReaderItem)
        {
            SqlColumn mColumn = column;
            // The column name picks the formatting. Names not listed below fall through to the raw
            // value's ToString.
            switch (mColumn.Name)
            {
                case "qm94k7HnG4G":
                    {
                        double Negative = MyConvert.ToDouble(dataReaderItem[column.Name], 0);
                        // A value of -1 becomes a fixed text. Any other value is shown with two
                        // decimals, for example 12.5 gives "12.50".
                        if (Negative == -1)
                            return "使用账户预算值";
                       
                        return Negative.ToString("0.00");
                    }
                case "58y1o1KKD3F":
                    return QuaveNor.CommonTypeManager.GetPauseDesc(dataReaderItem[column.Name]);
                case "cORKBFBqGx9":
                    {
                        string region = null;
                        // The description comes back through the out parameter, so this returns
                        // whatever GetRegionTypeDesc placed in region.
                        QuaveNor.CommonTypeManager.GetRegionTypeDesc(dataReaderItem[column.Name], out region);
                        return region;
                    }
                            
                case "HwUFyuBcCP9":
                    {
                        // The stored value is parsed as a JSON list of ints. A null list gives the
                        // fixed text; otherwise RegionManager.ToRegionText turns the ints into
                        // text.
                        List<int> cityinfo = MyJson.Deserialize<List<int>>(dataReaderItem[column.Name].ToString());
                        if (cityinfo == null)
                            return "使用账户预算值";
                        return QuaveNor.RegionManager.ToRegionText(cityinfo);
                    }

                // These five columns always output a fixed text, whatever the row holds.
                case "kCgWqB1TSo7":
                    return ("createdMB");
                case "oLc0xh859n0":
                    return ("法律声明");
                case "oKQVeVgUT09":
                    return ("com.baidu.kkk");
                case "t5Ay28iSzs8":
                    return ("发包行情新处理");
                case "JpKwecqsOc5":
                    return ("标准版");
                default:
                    return dataReaderItem[column.Name].ToString();
            }

        
        }

        /// <summary>
        /// 删除 Editor 多账户(只从Editor获取选中项计划) 多计划(批量删除)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeletePlan(long acc, GetExSelectedModel _model, Progress aProgress = null)
        {
            try
            {
                // Returns 1 once the marking and UpdateTagRepeat have run, and 0 on cancellation,
                // on an account outside the selection, or on an error from the outer block.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                // The account is processed only when it is a key of GetDic or when
                // IsExceptSelected is true; otherwise there is nothing to delete for it.
                if (!_model.GetDic.Keys.Contains(acc))
                    if (!_model.IsExceptSelected)
                        return 0;

                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                // The status text doubles as the key under which BTag.Report reports this
                // operation's progress.
                string _Lock = _delete;
                int i = 0;
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return 0;
                    }
                    // BTag.GetExWhere builds the filter from the account, the PlanId column and
                    // the selection model, so the same model can drive every account in a batch.
                    Command _SelectCommand = PlanEditor.Select(PlanEditor.Tag, PlanEditor.PlanId
                                                                                , PlanEditor.LocalStatus, PlanEditor.RepeatTag);
                    _SelectCommand.WhereBuilder = BTag.GetExWhere(acc, PlanEditor.PlanId, _model);

                    var commands = new List<Command>();
                    // For each selected row, the callback queues an update that sets LocalStatus
                    // to the waiting text and RepeatTag to Del, limited to that PlanId and to tag
                    // rows at plan level. It then bumps i and reports it.
                    Func<DataReaderItem, bool> func = (item) =>
                    {
                        var updateCommand = PlanEditor
                              .Update(PlanEditor.Column("LocalStatus", _delete), Tag.Column("RepeatTag", (int)PlanRepeat.Del));
                        updateCommand.WhereBuilder = (Sem.PlanEditor.PlanId == item[PlanEditor.PlanId]) & (Sem.Tag.TagColumn == (int)LevelTag.Plan);
                        commands.Add(updateCommand);
                        i++;
                        BTag.Report(aProgress, _Lock, ref i, 0);
                        return true;
                    };
                    // The rows are only marked here. No update runs until the reader has finished
                    // and the whole list goes to ExequteCommand.
                    _SelectCommand.ExecuteDataReader(_Index, func, 10000, true);

                    BTag.ExequteCommand(commands, _Index);
                    // A final report after the batch has run makes the last count visible even if
                    // the per-row reports were throttled.
                    BTag.Report(aProgress, _Lock, ref i, 0);
                }
                catch (Exception ex)
                {
                    // An error while marking is logged but not returned, so execution continues to
                    // UpdateTagRepeat and the method still returns 1.
                    LoggerHelper.Log.Error("删除计划错误" + ".", ex);
                }

                // A cancellation during marking skips UpdateTagRepeat, leaving the marked rows
                // without the repeat-tag recalculation.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                BPlanEditor.UpdateTagRepeat(_Index);

                return 1;
            }
            catch (Exception ex)
            {
                LoggerHelper.Log.Error("删除计划错误" + ".", ex);
                return 0;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int RestorePlan(long acc, GetExSelectedModel _model, Progress aProgress, bool Ischeak)
        {
            if (aProgress != null && aProgress.IsCancel)
                return 0;

            // Same gate as DeletePlan: the account must be a key of GetDic, or IsExceptSelected
            // must be true.
            if (!_model.GetDic.Keys.Contains(acc))
                if (!_model.IsExceptSelected)
                    return 0;
            int i = 0;
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

            var _SelectEditorCommand = PlanEditor.Select(PlanEditor.PlanId, PlanEditor.Tag);
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                // The filter comes from the selection model through BTag.GetExWhere, matching how
                // DeletePlan picks its rows.
                _SelectEditorCommand.WhereBuilder = BTag.GetExWhere(acc, PlanEditor.PlanId, _model);
                Command _SelectSourceCommand = PlanList.Select(mAllSoucre.ToArray());
                _SelectSourceCommand.InnerJoin(Sem.Plan, new ColumnPair(Sem.PlanList.PlanId, Sem.Plan.PlanId)
                                                                    );

                var commands = new List<Command>();
                int count = 0;
                _SelectEditorCommand.ExecuteDataReader(_Index, (item) =>
                {
                    // Each restored plan gets LocalStatus set to the paste-waiting text, RepeatTag
                    // set to RestoreDel and DataFlag cleared to 0. Next, BTag.UpdateTag marks that
                    // plan's unit-level rows RestoreDel straight away, while the plan updates are
                    // only queued.
                    var updateCommand = PlanEditor.Update(PlanEditor.Column("LocalStatus", _paste)
                                                                                            , Tag.Column("RepeatTag", (int)PlanRepeat.RestoreDel),Plan.DataFlag.Value(0));
                    updateCommand.WhereBuilder = (Sem.PlanEditor.PlanId == item[PlanEditor.PlanId]);
                    commands.Add(updateCommand);

                    //计划对应明细状态
                    BTag.UpdateTag(_Index, LevelTag.Plan, item[PlanEditor.PlanId],
                        LevelTag.Unit, PlanRepeat.RestoreDel);
                    count++;
                    BTag.Report(aProgress, _paste, ref count, 0);
                    return true;
                }
                , 10000, true);

                // The queued plan updates run together after the reader is done, then one last
                // report is sent under the _paste key.
                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, _paste, ref count, 0);
            }
            catch (Exception ex)
            {
                // On error the method logs and returns without calling UpdateTagRepeat.
                LoggerHelper.Log.Error("恢复计划错误" + ".", ex);
                return i;
            }

            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }

            // UpdateTagRepeat runs only when the batch finished without an exception and without
            // cancellation.
            BPlanEditor.UpdateTagRepeat(_Index);

            return i;
        }
        /// <summary>
        /// 再次添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteReAddPlan(long acc, GetExSelectedModel _model, Progress aProgress = null)
        {
            int i = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                // Same account gate as DeletePlan and RestorePlan.
                if (!_model.GetDic.Keys.Contains(acc))
                    if (!_model.IsExceptSelected)
                        return 0;

                try
                {
                    DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);

                    // Rows are chosen by the selection model; each returned row supplies the
                    // values copied back through mAllSourcCycle.
                    Command _SelectEditorCommand = PlanEditor.Select(mAllSource.ToArray());
                    _SelectEditorCommand.WhereBuilder = BTag.GetExWhere(acc, PlanEditor.PlanId, _model);

                    var commands = new List<Command>();
                    int count = 0;
                    _SelectEditorCommand.ExecuteDataReader(_Index, (item) =>
                    {
                        var planItem = new List<SqlColumn>();
                        // Each column in mAllSourcCycle is rewritten with the value the row
                        // already holds, so the update also carries those fields alongside the new
                        // Tag and RepeatTag.
                        foreach (var mai in mAllSourcCycle)
                        {
                            planItem.Add(PlanEditor.Column(mai.Name, item[mai.Name]));
                        }
                        // A fresh UUID from RandomString.RandUUID for the index's account replaces
                        // Tag, and RepeatTag becomes ReAdd, on the row with the same PlanId.
                        var updateCommand = PlanEditor.Update(PlanEditor.Column("Tag", RandomString.RandUUID(_Index.Account))
                                                                                                , PlanEditor.Column("RepeatTag", PlanRepeat.ReAdd).ToList(planItem));
                        updateCommand.WhereBuilder = Sem.PlanEditor.PlanId == item[PlanEditor.PlanId];
                        commands.Add(updateCommand);


                        count++;
                        BTag.Report(aProgress, _readd, ref count, 0);
                        return true;
                    }, 10000, true);

                    BTag.ExequteCommand(commands, _Index);
                    BTag.Report(aProgress, _readd, ref count, 0);
                    // After the batch, AddMaterialID.SetUUID is called for the account. It runs
                    // only when the reads and updates above did not throw.
                    AddMaterialID.SetUUID(acc);
                }
                catch (Exception ex)
                {
                    // Errors in the batch are logged and swallowed, so the method goes on to its
                    // normal return.
                    LoggerHelper.Log.Error("删除计划错误" + ".", ex);
                }

                if (aProgress != null && aProgress.IsCancel)
                {
                    return i;
                }

                return i;
            }
            catch (Exception ex)
            {
                LoggerHelper.Log.Error("删除计划错误" + ".", ex);
                return i;
            }
        }

        /// <summary>
        /// 计划的粘贴
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="aTargetAccount"></param>
        /// <param name="editType"></param>
        /// <param name="indexs"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(Progress _Progress,
            long aTargetAccount,
            CopyCutPasteType editType,
            Dictionary<long, List<long>> indexs)
        {
            try
            {
                // Only Copy and Cut are dispatched. Any other CopyCutPasteType does nothing, and
                // any exception from either path is logged here.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        Paste_Copy(_Progress, aTargetAccount, indexs);
                        break;
                    case CopyCutPasteType.Cut:
                        Paste_Cut(_Progress, aTargetAccount, indexs);
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log.Error("粘贴计划错误" + ".", ex);
            }
        }


        /// <summary>
        /// 计划的复制
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Paste_Copy(Progress _Progress, long aTargetAccount,
                                         Dictionary<long, List<long>> indexs)
        {
            try
            {

                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                // indexs maps each source account to the plan ids picked in it; every source
                // account is read from its own index, and results go to the target's.
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAccount);

                foreach (var item in indexs.Keys)
                {
                    var _SourceAccount = item;
                    if (_Progress != null)
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(0, _SourceAccount);

                   
                    // The account's plan ids are split into chunks by AppConfig.TaskCount, and at
                    // most four chunks are processed at once.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (data) =>
                    {
                        // 获取源数据
                        var _Plan = Sem.PlanEditor.Clone();
                        // Each chunk works on its own clone of PlanEditor, so clearing WhatIF and
                        // JoinReferences for this query leaves the shared Sem.PlanEditor and the
                        // other parallel chunks untouched.
                        _Plan.WhatIF = false;
                        _Plan.JoinReferences.Clear();

                        // Besides the copy columns, the select returns PlanId and AccountId and a
                        // constant column holding the target account id.
                        var SelectEditorCommand = _Plan.Select(mCopyColumn.ToArray())
                                                .Column(PlanEditor.PlanId, PlanEditor.AccountId)
                                                .Column(Column.StringConstant(aTargetAccount));


                        SelectEditorCommand.WhereBuilder = _Plan.PlanId == data.ToArray();

                        // Each row read from the source index is passed to this callback, which
                        // returns true for every row.
                        SelectEditorCommand.ExecuteDataReader(_SourceIndex, item3 =>
                        {
                            //循环复制计划        
                            return true;
                        });
                    });

                }


                #region
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                // The repeat tags of the target index are recalculated once, after every source
                // account has been handled and only if the run was not cancelled.
                BPlanEditor.UpdateTagRepeat(_TargetIndex);
                #endregion
            }
            catch (Exception ex)
            {
                LoggerHelper.Log.Error("复制计划错误" + ".", ex);
            }
        }

        /// <summary>
        /// 计划的剪切
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Paste_Cut(Progress _Progress, long aTargetAccount, 
                                        Dictionary<long, List<long>> indexs)
        {
            try
            {
                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                // The target index is resolved once and reused by every chunk, both for the name
                // lookup and for the inserts.
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAccount);

                foreach(var item in indexs.Keys)
                {
                    long _SourceAccount = item;

                    if (_Progress != null)
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(0, _SourceAccount);

                    // Chunks use the same AppConfig.TaskCount split as Paste_Copy but with no
                    // parallelism limit, so the degree of parallelism is left to Parallel.ForEach.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount),
                        (data) =>
                        {
                            // 获取源数据
                            var _Plan = Sem.PlanEditor.Clone();
                            _Plan.WhatIF = false;
                            _Plan.JoinReferences.Clear();

                            // Each chunk clones PlanEditor and reads the copy columns plus PlanId
                            // and AccountId for its ids from the source index.
                            var _SelectEditorCommand = _Plan.Select(mCopyColumn.ToArray())
                                                                    .Column(_Plan.PlanId, _Plan.AccountId);
                            _SelectEditorCommand.WhereBuilder = _Plan.PlanId == data.ToArray();

                            var commands = new List<Command>();
                            // For each source row, a value list starts with the target account,
                            // the source PlanId unchanged, the finished status text and a Deactive
                            // account status. The copy columns are then appended.
                            _SelectEditorCommand.ExecuteDataReader(_SourceIndex, item3 =>
                            {
                                //循环复制计划
                                var planItem = new List<Column>
                                {
                                    Plan.AccountId.Value(aTargetAccount),
                                    Plan.PlanId.Value(item3[_Plan.PlanId]),
                                    PlanEditor.LocalStatus.Value(_eCopyFinish),
                                    PlanEditor.AccountStatus.Value(EAccountStatus.Deactive)

                                };

                                foreach (var Column in mCopyColumn)
                                {
                                    SqlColumn cl = Column;

                                    // AccountId is skipped because the target account was already
                                    // set at the head of the list.
                                    if (cl.Name == Sem.PlanEditor.AccountId.Name)
                                        continue;

                                    // For PlanName, all plan names of the target account are read
                                    // and GetCopyName picks a name from that list and the source
                                    // name. One such query runs for every row.
                                    if (cl.Name == Sem.PlanEditor.PlanName.Name)
                                    {
                                        string _PlanName = MyConvert.ToString(item3[_Plan.PlanName]);

                                        var nameCommand = Sem.Plan.Select(_Plan.PlanName);
                                        nameCommand.WhereBuilder = Sem.Plan.AccountId == aTargetAccount;
                                        var datareader = nameCommand.ExecuteDataReader(_TargetIndex);
                                        var validateName = BPlan.GetCopyName(datareader, x => x["PlanName"].ToString(),
                                       () => _PlanName);
                                        planItem.Add(Plan.PlanName.Value(validateName)); // 复制后，修改计划名称
                                    }
                                    else
                                    {
                                        // Every other copy column takes the source row's value
                                        // unchanged.
                                        planItem.Add(cl.Column.Value(item3[cl.Name]));
                                    }
                                }

                                // The insert names the clone's distinct columns and pairs them
                                // with planItem, so the column list and the value list must stay
                                // in step if either is changed.
                                commands.Add(PlanEditor
                                .Insert(_Plan.Columns().Distinct().ToList(), planItem));
                                return true;

                            });
                            // Each chunk runs its own inserts against the target index once its
                            // reader is done, so chunks commit independently of each other.
                            BTag.ExequteCommand(commands, _TargetIndex);
                        });
                    if (_Progress != null)
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                    }
                    // After all chunks of one source account finish, that source's repeat tags are
                    // recalculated before the next account is handled.
                    BPlanEditor.UpdateTagRepeat(_SourceIndex);
                }

                if (_Progress != null)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                }
                // The target's repeat tags are recalculated last, after every source account,
                // unless the run was cancelled.
                BPlanEditor.UpdateTagRepeat(_TargetIndex);
            }
            catch (Exception ex)
            {
                LoggerHelper.Log.Error("剪切计划错误" + ".", ex);
            }
        }
        #endregion
        #endregion
    }
}
