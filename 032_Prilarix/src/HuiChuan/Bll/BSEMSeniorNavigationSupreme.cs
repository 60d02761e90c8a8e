/*
 * Business operations for one kind of ad creative: adding copies under ad units, reading single
 * values or editor rows, copying rows to tab-separated text, deleting, deleting and re-adding,
 * field updates, and bulk text and URL edits. Every entry point resolves a database index from the
 * account id, then either builds commands itself or splits the id list into chunks run with
 * Parallel.ForEach. Each chunk is handed to a processor object in the chunk region at the end,
 * which keeps its own counter that is merged into the caller's total with Interlocked.Add.
 * Cancellation is checked through the shared Progress object before work starts and before each
 * chunk. Failures are logged and end in a default result rather than an exception.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorNavigationSupreme
    {
        #region 列生命
        /// <summary>
        /// 复制时需要复制的属性
        /// </summary>
        public static List<SqlColumn> mCopyColumn;

        /// <summary>
        /// 删除增加时select列
        /// </summary>
        private static List<SqlColumn> EditorColumns;

        /// <summary>
        /// 重复时select列
        /// </summary>
        private static List<SqlColumn> BaseColumns;

        /// <summary>
        /// 报告详细需要的列
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails;

        /// <summary>
        /// 展示与投放显示映射列
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;

        /// <summary>
        /// 导出列
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> ExportColumn;

        private static List<SqlColumn> ReportColumns;

        private static List<SqlColumn> SqlColumns;

        /// <summary>
        /// Used in AddNew as the task name passed with every batch run through
        /// BCommandHelper.ExCommand.
        /// </summary>
        private static string TaskName;

        /// <summary>
        /// Used in Copy as the text reported with each row's progress step.
        /// </summary>
        private static string ProgressMessage;

        private static string OperationText;
        private static string StatusText;

        private static string ExecuteTag;

        private static string SearchText;

        private static string SortOrder;

        private static SqlColumn[] DefaultColumns;
        #endregion

        /// <summary>
        /// 新增创意
        /// </summary>
        /// <param name="AccId"></param>
        /// <param name="aParent">key：单元id  value：创意id集合</param>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Prilarix.Common.Progress _Progress)
        {
            try
            {
                #region 实例
                int addSum = 0;
                // Validation runs once for the whole column set, and the resulting text becomes
                // the LocalStatus of every idea created below.
                string _Valid = SEMSeniorNavigationSupremeValid.ValidColumns(aColumnDic, AccId);//验证不通过返回错误提示
                // Resolves the database index for the account once, so every batch in this call
                // goes to the same database.
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);
                // Counts the ideas that reached IdeaAdd, for comparison with addSum at the end.
                int _SuccessCount = 0;
                // Built once from aColumnDic and copied for each new idea, so the per-idea
                // parameters added below never reach the shared array.
                ParameterArray _PrimeParameter = BuildParameters(aColumnDic);
                //最后执行的command
                List<Command> _ExCommand = new List<Command>();
                #endregion

                #region 循环单元处理
                // For each unit id key, the value list holds the ids of the ideas to be added as
                // new copies under that unit.
                foreach (long unitid in aParent.Keys)
                {
                    foreach (long ideaid in aParent[unitid])
                    {
                        // Each copy gets a fresh local id, which ties the inserted editor row to
                        // the commands IdeaAdd queues.
                        long _NewIdeaId = Common.AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);

                        #region 创建创意下的command
                        // A new list for each idea, filled from the prime parameters, so the four
                        // additions below apply to this idea only.
                        List<Parameter> parameters = new List<Parameter>();

                        foreach (Parameter param in _PrimeParameter.ToArray())
                        {
                            parameters.Add(param);
                        }

                        #region 新建创意命令
                        // Skips the idea if every column was dropped while the parameters were
                        // built; a skipped idea adds to neither addSum nor _SuccessCount.
                        if (parameters == null || parameters.Count == 0)
                        {
                            continue;
                        }
                        // Sets the new id, an EditorTag of 1, a State of 8 and the validation text
                        // on top of the user's column values.
                        parameters.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == _NewIdeaId);
                        parameters.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag == (short)1);
                        parameters.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.State == 8);
                        parameters.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == _Valid);
                        Command _Command = HuiChuan.SEMSeniorNavigationSupremeEditor.Insert(parameters.ToArray());
                        #endregion
                        #region 执行增加任务命令
                        // Scans the submitted columns for the Title value to pass to IdeaAdd; if
                        // no Title column is present, sTitle stays empty.
                        string sTitle = "";
                        bool badsign = false;
                        bool descroption = false;
                        foreach (KeyValuePair<SqlColumn, object> item in aColumnDic)
                        {
                            //Column.Name 为数据库字段名
                            if (item.Key.Column.Name == HuiChuan.SEMSeniorNavigationSupremeEditor.Title.Name)
                            {
                                sTitle = item.Value.ToString();
                                badsign = true;
                            }
                            if (item.Key.Column.Name == HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext.Name)
                            {
                                string sDesctext = item.Value.ToString();
                                descroption = true;
                            }
                            // The scan ends early once both the Title and Desctext columns have
                            // been seen.
                            if (badsign && descroption) break;
                        }

                        // Adds this idea's commands to _ExCommand, including the insert built
                        // above and the tag-record SQL; the returned count is added to addSum.
                        int _Count = BCommandHelper.IdeaAdd(_ExCommand, _NewIdeaId, unitid, ideaid,
                            ETemplateType.SEMSeniorNavigationSupreme, sTitle, _Valid, _Command, HuiChuanSql.IdeaSqlQueries.InsertTagRecord);
                        #endregion
                        #endregion

                        // Flushes once the queue passes AppConfig.LargeTaskCount and then clears
                        // it, so the list stays bounded. The progress amount is the queue size
                        // divided by three; for example, 300 queued commands report 100.
                        if (_ExCommand.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _ExCommand, _Progress, TaskName, _ExCommand.Count / 3);
                            _ExCommand.Clear();
                        }
                        addSum += _Count;
                        _SuccessCount++;
                    }
                }
                #endregion

                // Runs whatever is left after the loops, including a batch smaller than the
                // threshold.
                BCommandHelper.ExCommand(_Index, _ExCommand, _Progress, TaskName, _ExCommand.Count / 3);

                // True when the IdeaAdd counts add up to the number of ideas handled. For example,
                // three ideas each returning 1 give 3 == 3, but if one returns 0 the result is
                // false. An empty aParent gives 0 == 0 and so returns true.
                return addSum == _SuccessCount;
            }
            catch (Exception ee)
            {
                // Batches flushed before the exception are not undone; the caller only sees false.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ee);
                return false;
            }
        }


        #region 修改方法

        /// <summary>
        /// 忽略空值列，将需要修改的数据转化为Parameter
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            // BTag.GetParameter receives the array by ref and appends to it for each column with a
            // usable value, so the result can have fewer entries than the dictionary.
            ParameterArray _PrimeParameter = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref _PrimeParameter, false);
            }
            return _PrimeParameter;
        }

        #endregion

        #region 获取一个创意详情
        /// <summary>
        /// 获取一个创意项的某项属性
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="SEMSeniorNavigationSupremeId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorNavigationSupreme(int plat, long accId, long SEMSeniorNavigationSupremeId, SqlColumn column)
        {

            #region
            // An account id of 0 returns null before any database index is looked up.
            if (accId == 0)
            {
                return null;
            }

            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

            // Reads a single column from the main table, not the editor table, filtered to the one
            // idea id.
            Command _Command = HuiChuan.SEMSeniorNavigationSupreme.Select(column);
            _Command.WhereBuilder = HuiChuan.SEMSeniorNavigationSupreme.IdeaId == SEMSeniorNavigationSupremeId;

            object _Result = _Command.ExecuteScalar(_Index);
            // A database null becomes a C# null, so callers test one value for "no value".
            if (_Result == DBNull.Value)
            {
                return null;
            }
            return _Result;
            #endregion
        }

        /// <summary>
        /// 获取当前选中创意编辑数据
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            #region
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);

            // Selects every column of the editor row for the given idea id.
            Command _Command = HuiChuan.SEMSeniorNavigationSupremeEditor.Select();
            _Command.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == aId;
            // With no row for the id, null.
            IEnumerable<DataReaderItem> _DataReader = _Command.ExecuteDataReader(_Index).Read();
            if (_DataReader != null)
            {
                // The cast to the nullable type makes FirstOrDefault give null for an empty
                // sequence; the whole read is made into a list first, and only the first row is
                // returned.
                return _DataReader.ToList().Cast<DataReaderItem?>().FirstOrDefault();
            }
            else
            {
                return null;
            }
            #endregion
        }
        #endregion

        #region 复制
        /// <summary>
        /// 复制创意
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            // Built up one row at a time; on an exception, the rows already appended are returned.
            StringBuilder result = new StringBuilder();
            try
            {
                //放弃操作
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A cancel before the query starts gives an empty builder, but a cancel during
                    // the row loop gives null, so callers must handle both.
                    return result;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // mCopyColumn sets both the columns selected and their left-to-right order in each
                // output line.
                Command _Command = HuiChuan.SEMSeniorNavigationSupremeEditor.Select(mCopyColumn.ToArray());
                // Compares IdeaId with the whole id array, so a single query fetches every
                // requested idea.
                _Command.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == list.ToArray();
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                // The account name starts every line; an account missing from
                // AppConfig.AccountList gives an empty name.
                string accname = AppConfig.AccountList.Find(aitemcheck => aitemcheck.Aid == acc)?.AName?? "";
                foreach (DataReaderItem d in _DataReader.Read())
                {
                    //放弃操作
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }

                    // Reports one progress step for each row read.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);

                    // Each row starts with a line break and ends with a tab after its last column.
                    // For example, columns Title and Pause give
                    // "\nAccName\tTitleText\tPauseDesc\t".
                    result.AppendLine();
                    result.Append(accname);
                    result.Append("\t");
                    foreach (SqlColumn item in mCopyColumn)
                    {
                        result.Append(FormatColumnValue(item, d));
                        result.Append("\t");
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return result;
            }
        }


        /// <summary>
        /// 获取表内值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // A column named pause, in any letter case, is turned into its description text; every
            // other column uses the raw value's ToString.
            if (a.Name.ToLower() == "pause")
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除列表创意
        /// </summary>
        /// <param name="list"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorNavigationSupreme(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // The delete always reads these four editor columns, plus those in EditorColumns,
                // for each idea.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>() {
                                HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.RepeatTag
                };
                // A new list is built on every call, so the shared static EditorColumns is never
                // changed.
                _NeedColumn.AddRange(EditorColumns);
                //划分多任务
                Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), L =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Returning from the lambda skips only this chunk; chunks already running
                        // finish their work.
                        return;
                    }
                    DeleteSEMSeniorNavigationSupreme(_Index, L, _NeedColumn, ref _SuccessCount);
                });
                // After a cancel this is the number of ideas deleted before the cancel, not zero.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // An exception from any chunk ends Parallel.ForEach; the count from chunks that
                // finished is still returned.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139152), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="list"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorNavigationSupreme(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {

            int _SuccessCount = 0;
            try
            {
                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                // The chunking is the same as in the plain delete, but the columns read here are
                // BaseColumns followed by EditorColumns.
                int _TaskCount = AppConfig.TaskCount;
                List<List<long>> _tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, _TaskCount);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(EditorColumns);
                Parallel.ForEach(_tasks, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Passes the account id as well, because the re-add chunk runs for the account
                    // and not only for a database index.
                    DeleteReAddSEMSeniorNavigationSupreme(acc, _Task, _Index, _NeedColumns, ref _SuccessCount);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139220), ex);
                return _SuccessCount;
            }
        }


        /// <summary>
        /// 计划下创意的删除并增加相同创意
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long acc, long aPlanId, long aUnitId, long aParentId, Prilarix.Common.Progress aProgress)
        {

            // Nothing is returned, so the caller cannot tell a cancelled or failed run from one
            // that finished.
            try
            {
                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(EditorColumns);
                // Joins the idea list with the editor table on IdeaId and filters by plan id, so
                // only ideas of this plan that have an editor row are returned.
                Command _Command = HuiChuan.IdeaList.Select(_NeedColumns.ToArray());//直接删除，把必要属性取出来用就可以
                _Command.InnerJoin(HuiChuan.SEMSeniorNavigationSupremeEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId));
                _Command.WhereBuilder = HuiChuan.IdeaList.PlanId == aPlanId;
                List<long> _IdeaIds = new List<long>();
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);

                List<Command> _IdeaEx = new List<Command>();
                foreach (DataReaderItem d in _DataReader.Read())
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // break instead of return, so commands already queued are still run and
                        // the ideas collected so far are still deleted below.
                        break;
                    }

                    // Old ids are collected here and deleted only after their copies have been
                    // written.
                    _IdeaIds.Add((long)d[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId]);
                    long _NewIdeaId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // 用于_Desctext与Name
                    string _Desctext = (string)d[HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
                    // Queues commands that write a copy of this row under the new id, with aUnitId
                    // and aParentId as the new parents.
                    BCommandHelper.IdeaDeleteAddByParent(_IdeaEx, _NewIdeaId, aUnitId, aParentId, d, HuiChuanSql.IdeaSqlQueries.CreateIdeaInsertWithId, HuiChuanSql.IdeaSqlQueries.InsertTagRecord, _Desctext, 10151);
                    // Flushes when the queue passes AppConfig.LargeTaskCount, the same bound as in
                    // AddNew, but without progress reporting.
                    if (_IdeaEx.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_Index, _IdeaEx);
                        _IdeaEx.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(_Index, _IdeaEx);
                // Called after every insert batch has run, with the ids handed out by GetAddID in
                // this loop.
                AddMaterialID.SetUUID(acc);

                //取消
                if (aProgress != null && aProgress.IsCancel && _IdeaIds.Count == 0)
                {
                    return;
                }
                // Calls the public delete without a Progress, so this last step cannot be
                // cancelled.
                DeleteSEMSeniorNavigationSupreme(acc, _IdeaIds);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }
        #endregion

        #region 修改编辑创意
        /// <summary>
        /// 单个创意修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The column and value are validated once, and the one result is shared by every
                // chunk.
                ValidResult _Valid = SEMSeniorNavigationSupremeValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> _Tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // Each chunk applies the same column and value to its ids and adds its count to
                // _SuccessCount.
                Parallel.ForEach(_Tasks, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    UpdataEditor(_Index, _Task, aColumn, aValue, _Valid, ref _SuccessCount);
                });
                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A cancel during the run returns 0 even if some chunks already wrote their
                    // updates.
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception aException)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), aException);
                // Any exception also returns 0, whatever was written before it.
                return 0;
            }
        }

        #endregion

        #region 多重修改 文字处理
        /// <summary>
        /// 多重修改 文字处理 公共方法\
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // An as-cast: if aEditMode is not a WordCommonEditModel the result is null, the
                // Columns access below throws, and the catch logs it.
                WordCommonEditModel _WordCommonEditModel = aEditMode as WordCommonEditModel;

                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Called with the model's columns; the returned list is not used here, unlike in
                // UrlEdit.
                MergeSqlColumns(_WordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> _Tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A ConcurrentBag, so chunks running in parallel can all add to the one
                // collection.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // No more than four chunks run at the same time, whatever AppConfig.TaskCount
                // gives.
                Parallel.ForEach(_Tasks, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    WordEditCommon(acc, _Task, _Index, _WordCommonEditModel, _ParentIds);
                });
            }
            catch (Exception aException)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), aException);
            }
        }

        /// <summary>
        /// 多重修改 删除处理
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The same as-cast as in WordEditCommon, for the delete model.
                WordDeleteEditModel _WordDeleteEditModel = aEditMode as WordDeleteEditModel;

                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The returned column list is not used; each chunk takes its settings from the
                // model.
                MergeSqlColumns(_WordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> _Tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Runs at most four chunks at a time, all adding to the same bag.
                Parallel.ForEach(_Tasks, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    WordEditDelete(acc, _Task, _Index, _WordDeleteEditModel, _ParentIds);
                });
            }
            catch (Exception aException)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), aException);
            }
        }

        /// <summary>
        /// 多重修改 替换处理
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The same as-cast, for the replace model.
                WordReplaceEditModel _WordReplaceEditModel = aEditMode as WordReplaceEditModel;

                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                MergeSqlColumns(_WordReplaceEditModel.Columns);
                // The pattern is built once from FindString and ROpt and shared by every chunk.
                Regex _Regex = WordEditHelper.GetWordEditRegex(_WordReplaceEditModel.FindString, _WordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> _Tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Each chunk receives the prebuilt regex as well as the model.
                Parallel.ForEach(_Tasks, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    WordEditReplace(acc, _Task, _Index, _WordReplaceEditModel, _Regex, _ParentIds);
                });
            }
            catch (Exception aException)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), aException);
            }
        }

        /// <summary>
        /// 多重修改 插入步骤
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The same as-cast, for the insert model.
                WordInsertEditModel _WordInsertEditModel = aEditMode as WordInsertEditModel;

                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                MergeSqlColumns(_WordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> _Tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Runs at most four chunks at a time; each runs through WordEditSyncJob.
                Parallel.ForEach(_Tasks, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    WordEditInsert(acc, _Task, _Index, _WordInsertEditModel, _ParentIds);
                });
            }
            catch (Exception aException)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), aException);
            }
        }

        /// <summary>
        /// Url修改逻辑
        /// </summary>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                //取消
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The merged column list is kept here and passed to every chunk.
                List<SqlColumn> _Columns = MergeSqlColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> _Tasks = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // Runs at most four chunks at a time, all sharing the model, the merged columns
                // and the parent-id bag.
                Parallel.ForEach(_Tasks, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Task =>
                {
                    //取消
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    UrlEdit(acc, _Task, aModel, _Columns, _Index, _ParentIds);
                });
            }
            catch (Exception aException)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), aException);
            }
        }
        #endregion

        #region 分块处理
        // One chunk of the bulk jobs above, run by the processors of the other pieces. The chunk
        // carries no progress: the callers check for a cancel between chunks.

        private static void DeleteSEMSeniorNavigationSupreme(DBIndex aIndex, List<long> aIds, List<SqlColumn> aNeedColumns, ref int aCount)
        {
            // A new processor for each chunk, so its counter belongs to that chunk alone.
            IdeaDeleteProcessor processor = new IdeaDeleteProcessor { _Index = aIndex, _NeedColumn = aNeedColumns };
            processor.ProcessDeletes(aIds);
            // Interlocked.Add merges this chunk's count into the caller's captured total, so
            // parallel chunks do not lose each other's increments.
            System.Threading.Interlocked.Add(ref aCount, processor._Count);
        }

        private static void DeleteReAddSEMSeniorNavigationSupreme(long aAccId, List<long> aIds, DBIndex aIndex, List<SqlColumn> aNeedColumns, ref int aCount)
        {
            // Works like the delete chunk, but the processor also takes the account id and reports
            // its count through _SuccessCount.
            IdeaAddProcessor processor = new IdeaAddProcessor { AccountId = aAccId, _Index = aIndex, _NeedColumns = aNeedColumns };
            processor.ProcessAdds(aIds);
            System.Threading.Interlocked.Add(ref aCount, processor._SuccessCount);
        }

        private static void UpdataEditor(DBIndex aIndex, List<long> aIds, Column aColumn, object aValue, ValidResult aValid, ref int aCount)
        {
            // Every chunk gets the same column, value and validation result; only the ids differ.
            IdeaUpdateProcessor processor = new IdeaUpdateProcessor { _Index = aIndex, aColumn = aColumn, aValue = aValue, _Valid = aValid };
            processor.ProcessUpdates(aIds);
            System.Threading.Interlocked.Add(ref aCount, processor._SuccessCount);
        }

        private static void WordEditCommon(long aAccId, List<long> aIds, DBIndex aIndex, WordCommonEditModel aModel, ConcurrentBag<long> aParentIds)
        {
            // The text-edit chunks return no count; their only shared output is the parent-id bag.
            new WordCommonEditProcessor { AccountId = aAccId, _Index = aIndex, wordCommonEditModel = aModel, _ParentIds = aParentIds }.ProcessWordCommonEdits(aIds);
        }

        private static void WordEditDelete(long aAccId, List<long> aIds, DBIndex aIndex, WordDeleteEditModel aModel, ConcurrentBag<long> aParentIds)
        {
            new WordDeleteProcessor { AccountId = aAccId, _Index = aIndex, wordDeleteEditModel = aModel, _ParentIds = aParentIds }.ProcessWordDeletes(aIds);
        }

        private static void WordEditReplace(long aAccId, List<long> aIds, DBIndex aIndex, WordReplaceEditModel aModel, Regex aRegex, ConcurrentBag<long> aParentIds)
        {
            // Passes on the regex built once by the caller, so no chunk compiles its own.
            new WordReplaceProcessor { AccountId = aAccId, _Index = aIndex, wordReplaceEditModel = aModel, _Regex = aRegex, _ParentIds = aParentIds }.ProcessWordReplaces(aIds);
        }

        private static void WordEditInsert(long aAccId, List<long> aIds, DBIndex aIndex, WordInsertEditModel aModel, ConcurrentBag<long> aParentIds)
        {
            // Inserts run through a job object with Run instead of a processor method.
            new WordEditSyncJob { AccountId = aAccId, _Index = aIndex, wordInsertEditModel = aModel, _ParentIds = aParentIds }.Run(aIds);
        }

        private static void UrlEdit(long aAccId, List<long> aIds, URLEditModel aModel, List<SqlColumn> aColumns, DBIndex aIndex, ConcurrentBag<long> aParentIds)
        {
            // Gets the merged column list from the caller, so every chunk uses the same columns.
            new UrlEditSyncJob { AccountId = aAccId, aModel = aModel, _Columns = aColumns, _Index = aIndex, _ParentIds = aParentIds }.Run(aIds);
        }
        #endregion
    }
}
