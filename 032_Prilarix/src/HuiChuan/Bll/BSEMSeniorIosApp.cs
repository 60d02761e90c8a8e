/*
 * Provides account-scoped reads and bulk operations over the SEM senior iOS app creative tables,
 * SEMSeniorIosApp and its editor table. Each method first resolves a DBIndex from the account id
 * and then runs Command queries against it. Bulk methods split the id list into batches that run
 * under Parallel.ForEach. They check Progress.IsCancel before starting, at the start of each batch
 * and per row, and use Interlocked to total counts shared across batches. CopyPlan reads a source
 * plan's creatives, builds copy commands and flushes them in chunks, then passes the copied source
 * ids to DeleteSEMSeniorIosApp. Every bulk method catches exceptions, logs them and returns a
 * count or simply ends.
 */
using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Model;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using Prilarix.HuiChuan.Valid;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosApp
    {
        /// <summary>
        /// Id columns that DeleteReAddSEMSeniorIosApp and CopyPlan put ahead of AppColumns when
        /// building their column lists.
        /// </summary>
        static List<SqlColumn> ColumnAppId;
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;
        public static List<SqlColumn> ColumnsReportDetails;
        public static readonly Dictionary<string, SqlColumn> ExportColumn;

        //得到选择项
        public static Object GetSEMSeniorIosApp(int plat, long accId, long SEMSeniorIosAppId, SqlColumn column)
        {
            // A zero account id returns null before any database work, which is the same result a
            // caller gets for a DBNull value.
            if (accId == 0) return null;

            //获取对应的数据库对象
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);

            //返回值，初始化为null
            object value;

            //根据指定的条件和要检索的列获取SEM高级IOS App的值
            Command cmd = ((Prilarix.Data.V3.Table)Prilarix.Data.V3.HuiChuan.SEMSeniorIosApp).Select(column);
            // Matches on IdeaId, so the requested column is read from the row whose IdeaId equals
            // SEMSeniorIosAppId.
            cmd.WhereBuilder = (((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIosApp).IdeaId == SEMSeniorIosAppId);
            value = cmd.ExecuteScalar(dbIndex);

            //如果返回的值是DBNull，则返回null，否则返回获取的值
            if (value == System.DBNull.Value)
                return null;
            else
                return value;
        }

        //得到选中项,可能会存在没有选中的情况
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // Unlike GetSEMSeniorIosApp, there is no zero-account guard here, so the lookup always
            // runs.
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            Command cmd = ((Prilarix.Data.V3.Table)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).Select();
            cmd.WhereBuilder = (((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).IdeaId == aId);
            DataReader reader = cmd.ExecuteDataReader(dbIndex);

            // Read may return null. A null sequence and an empty sequence both fall through to
            // return null, meaning nothing is selected.
            var _Items = reader.Read();
            if (_Items != null)
            {
                // If several editor rows share the id, only the first one read is returned.
                var _ItemList = _Items.ToList();
                if (_ItemList.Count > 0)
                    return _ItemList.First();
            }

            return null;
        }

        //删除推广创意
        public static int DeleteSEMSeniorIosApp(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancel that is already set returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Reads the editor tag, idea id, local status and repeat tag, plus the shared
                // AppColumns.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>()
                {
                    Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag,
                    ((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).IdeaId,
                    Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.LocalStatus,
                    Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.RepeatTag,
                };
                _NeedColumn.AddRange(AppColumns);

                // Splits the ids into batches according to AppConfig.TaskCount so the batches can
                // be read concurrently.
                var _ParamParallel = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(_ParamParallel, _Params =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    //取出数据
                    DataReader _Data = GetList(acc, _NeedColumn, _Params, new SqlColumn[] { Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId });

                    // Each batch owns its own command list, so no locking is needed when building
                    // it.
                    List<Command> _ChangedCommands = new List<Command>();
                    foreach (var _Item in _Data.Read())
                    {
                        // Returning here ends only the current batch; other batches stop when they
                        // reach their own cancel checks.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // The counter is shared by all batches, so it must be incremented
                        // atomically.
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    ExCommandNoProgress(_Index, _ChangedCommands);

                });

                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp DeleteSEMSeniorIosApp", e);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 删除并重加
        /// </summary>
        public static int DeleteReAddSEMSeniorIosApp(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                var _ParamParallel = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Column order is ColumnAppId first, then AppColumns.
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(ColumnAppId);
                _NeedColumns.AddRange(AppColumns);

                Parallel.ForEach(_ParamParallel, _Params =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    //取出数据
                    DataReader _Data = GetList(acc, _NeedColumns, _Params);

                    foreach (var _Item in _Data.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Counted atomically because batches run in parallel.
                        Interlocked.Increment(ref _SuccessCount);
                    }
                });

                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp DeleteReAddSEMSeniorIosApp", e);
                return _SuccessCount;
            }
        }

        //复制计划
        internal static void CopyPlan(long accId, long aSourceClone, long aGroupIdClone, long aTargetClone, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);

                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(ColumnAppId);
                _NeedColumn.AddRange(AppColumns);

                //获取样本创意
                Command _CommandSource = Prilarix.Data.V3.HuiChuan.IdeaList.Select(_NeedColumn.ToArray());
                // The inner join keeps only source-plan creatives that have an editor row, and
                // pulls the requested columns from both tables.
                _CommandSource.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, ((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).IdeaId));
                // Restricts the source to creatives whose plan id equals aSourceClone.
                _CommandSource.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aSourceClone;
                List<long> _SampleIdList = new List<long>();

                DataReader _SourceData = _CommandSource.ExecuteDataReader(dbIndex);

                //////////////////////////生成复制命令///////////////////////////
                List<Command> _Commands = new List<Command>();

                //循环查找需要的值
                foreach (var _Item in _SourceData.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Breaking out instead of returning still flushes the commands built so
                        // far and still deletes the matching sources.
                        break;
                    }
                    // The source id is recorded after the cancel check, so the list holds exactly
                    // the rows whose copy commands get built.
                    _SampleIdList.Add((long)_Item[((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).IdeaId]);

                    // Each copy draws a fresh local id for the creative type.
                    long _Id = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    string title = (string)_Item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Title];
                    //复制创意
                    BCommandHelper.IdeaDeleteAddByParent(_Commands, _Id, aGroupIdClone, aTargetClone, _Item, SemHelpers.IosAppIdeaQueries.BuildInsertEditor, SemHelpers.IosAppIdeaQueries.BuildTagCommand, title, 10127);

                    // Commands are flushed and cleared once the list exceeds
                    // AppConfig.LargeTaskCount, which keeps the pending list bounded for plans
                    // with many creatives.
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        ExCommandNoProgress(dbIndex, _Commands);
                        _Commands.Clear();
                    }
                }

                // Writes the remainder left over after the last threshold flush.
                ExCommandNoProgress(dbIndex, _Commands);

                // Called only after all new ids for this copy have been drawn.
                AddMaterialID.SetUUID(accId);

                // A cancel still deletes the source creatives whose copies were written; only a
                // cancel before any copy leaves nothing to delete.
                if (aProgress != null && aProgress.IsCancel && _SampleIdList.Count == 0)
                {
                    return;
                }

                // No Progress is passed, so once reached, this deletion of the copied sources is
                // not cut short by the cancel flag.
                DeleteSEMSeniorIosApp(accId, _SampleIdList);

            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp CopyPlan", e);
            }
        }

        //推广创意批量编辑
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                //验证
                var _Valid = SEMSeniorIosAppValid.ValidColumn(aColumn, aValue, accId);

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

                var _ParamParallel = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;

                // Each batch counts its matching editor rows independently and adds its count to
                // the shared total.
                Parallel.ForEach(_ParamParallel, _Params =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    //查询当前有没有创意（计划计数优化）
                    Command _CmdQueryCount = Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Select();
                    // The id column comes from the edited column's table, not a fixed IdeaId. For
                    // example, a column from a group-level table filters by that table's id
                    // against this batch.
                    _CmdQueryCount.WhereBuilder = aColumn.Table.IdName == _Params.ToArray();
                    long _Count = _CmdQueryCount.ExecuteCount(_Index);
                    if (_Count > 0)
                    {
                        // Interlocked.Add keeps the total correct when several batches finish at
                        // the same time.
                        Interlocked.Add(ref _SuccessCount, (int)_Count);
                    }
                });

                // A cancel seen after the batches end returns 0, not the partial total.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp UpdataEditor", e);
                // On any exception the method reports 0, whatever was counted before the failure.
                return 0;
            }
        }

        //编辑链接
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // If aEditMode is not a WordCommonEditModel, the as cast yields null and the
                // member access below throws; the catch at the end logs it.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Columns are de-duplicated once on the shared model before the parallel reads
                // begin.
                DistinctColumns(wordCommonEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var _ParamParallel = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                //获取创意
                Parallel.ForEach(_ParamParallel, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Params =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DataReader _Data = GetList(acc, ColumnArray.ToList(), _Params);

                    //获取需要修改的编辑器数据
                    foreach (DataReaderItem item in _Data.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        //描述
                        Dictionary<string, object> describe = item[Prilarix.Data.V3.HuiChuan.IdeaList.Describe] as Dictionary<string, object>;
                        //存储数据
                        GetChangeColumns(ref describe, wordCommonEditModel);
                    }
                });
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BSEMSeniorIosApp WordEditCommon", e);
            }
        }

        /// <summary>
        /// Shared reader that returns editor rows for a batch of ids with the requested columns,
        /// ordered by node type, then parent id, then idea id.
        /// </summary>
        private static DataReader GetList(long aAccId, List<SqlColumn> aListColumns, List<long> aIdList, SqlColumn[] aWhereColumns = null)
        {
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccId);

            var cmd = ((Prilarix.Data.V3.Table)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).Select(aListColumns.ToArray());

            // With no explicit where columns, the filter is IdeaId in aIdList.
            if (aWhereColumns == null || aWhereColumns.Length == 0)
            {
                cmd.WhereBuilder = (((Prilarix.Data.V3.Huichuan.SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor).IdeaId == aIdList.ToArray());
            }
            else
            {
                // Each listed column is compared with the same id list and the conditions are
                // ANDed. For example, [A, B] becomes A in ids AND B in ids.
                cmd.WhereBuilder = (aWhereColumns[0] == aIdList.ToArray());
                for (int ii = 1; ii < aWhereColumns.Length; ii++)
                {
                    cmd.WhereBuilder = (cmd.WhereBuilder.Value & aWhereColumns[ii] == aIdList.ToArray());
                }
            }
            // The ^ operator chains the ascending sort keys in this order: NodeType, ParentId,
            // IdeaId.
            cmd.OrderByBuilder = (Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.NodeType.Asc() ^ Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.ParentId.Asc() ^ Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.IdeaId.Asc());
            DataReader _Data = cmd.ExecuteDataReader(dbIndex);

            return _Data;

        }
    }
}
