/*
 * Runs static data operations on product-dimension creative rows of one account, reading the
 * SEMSeniorProductDetails table and its editor counterpart SEMSeniorProductDetailsEditor. Methods
 * that touch the database first turn the account id into a DBIndex with DBKeyHelper.GetDBIndex and
 * build Command objects against it. Except for Copy, the methods that take an id list split it
 * with ListSplitHelper by AppConfig.TaskCount and handle the chunks in Parallel.ForEach. They then
 * either merge per-chunk counts with Interlocked or flush per-chunk command buffers through
 * BCommandHelper. A shared Progress object is polled for cancellation at several points, and
 * exceptions are logged with a numeric code while the method returns what it had counted or built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using SemEditorData;
using EditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 合营销通投放单元-创意【商品维度】业务层
    /// </summary>
    public partial class BSEMSeniorProductDetails
    {
        #region 成员





        /// <summary>
        /// A fixed pair of editor columns, ReplaceVideoSize and SupplementaryTextLib, held once for
        /// the whole class as a static array.
        /// </summary>
        private static SqlColumn[] ColumnArray = new SqlColumn[]
        {
             Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.ReplaceVideoSize,//SEM_SENIOR创意多尺寸视频替换（huichuan）
            Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.SupplementaryTextLib,//SEM_SENIOR创意优选推广标题（huichuan）
        };

        private static List<SqlColumn> ExtraColumns;

        #endregion
        #region 新建投放单元（商品）
        #endregion


        /// <summary>
        /// 根据SEMSeniorProductDetailsID获取对应字段的值
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="plat"></param>
        /// <param name="SEMSeniorProductDetailsId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorProductDetails(int plat, long accId, long SEMSeniorProductDetailsId, SqlColumn column)
        {
            // An account id of 0 returns null without opening a connection, so callers get null
            // both here and when the stored value is DBNull.
            if (accId == 0)
            {
                return null;
            }
            // The account id alone decides which database index the scalar query runs against.
            Prilarix.Data.V3.DBIndex index = DBKeyHelper.GetDBIndex(accId);
            Command command = Data.V3.HuiChuan.SEMSeniorProductDetails.Select(column);
            // The row is matched on IdeaId rather than on a SEMSeniorProductDetailsId column, so
            // the id passed in is compared as an idea id.
            command.WhereBuilder =  Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == SEMSeniorProductDetailsId;
            object reslut = command.ExecuteScalar(index);
            // DBNull is mapped to null so callers need only one null check for an absent value.
            if (reslut == DBNull.Value)
            {
                return null;
            }
            else
            {
                return reslut;
            }
        }        

        /// <summary>
        /// 查询对应某一行详情
        /// </summary>
        /// <param name="aId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Data.V3.DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            //开启新的数据连接
            Prilarix.Data.V3.DBIndex index = DBKeyHelper.GetDBIndex(aAccId);

            // Unlike GetSEMSeniorProductDetails, this reads every column from the editor table,
            // which carries columns such as EditorTag and LocalStatus that the delete and apply
            // methods branch on.
            Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select();
            mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == aId;
            // Read() yields the row sequence. Going through a nullable cast before FirstOrDefault
            // makes an empty result give null rather than a default row, and any further rows with
            // the same IdeaId are ignored.
            var _Data = mCommand.ExecuteDataReader(index).Read();
            if (_Data != null)
            {
                return _Data.ToList().Cast<Data.V3.DataReaderItem?>().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 复制条目
        /// </summary>
        /// <param name="list">需要复制的列表</param>
        /// <returns></returns>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            //捕获类型上下文
            long _acc = acc;

            // The builder is returned on every exit except a cancellation seen inside the row
            // loop, which returns null. Callers must therefore accept an empty builder, a partial
            // one after an error, and null.
            StringBuilder mSb = new StringBuilder();
            try
            {
                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A cancellation before the query returns the empty builder.
                    return mSb;
                }

                //开启新的数据连接
                DBIndex index = DBKeyHelper.GetDBIndex(_acc);
                // mCopyColumn decides both the selected columns and the order of values on each
                // output line, because the inner loop walks the same list.
                Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(mCopyColumn.ToArray());
                // Comparing IdeaId with an array matches all the ids in one query, so Copy issues
                // a single read for the whole list with no chunking.
                mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray();

                DataReader mDataReader = mCommand.ExecuteDataReader(index);

                // If the account is absent from AppConfig.AccountList, the null-conditional gives
                // null. StringBuilder.Append of a null string adds nothing, so the line then
                // starts directly with the column values.
                string accountName = AppConfig.AccountList.Find(aa => aa.Acc == _acc)?.AName;

                foreach (var item in mDataReader.Read())
                {
                    //进度条取消返回
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // A cancellation seen mid-loop returns null and discards the rows already
                        // built.
                        return null;
                    }
                    // Progress advances by one per row read, not per requested id, so ids that
                    // have no row never advance it.
                    Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);
                    // Each row starts with a line break, so the text opens with an empty line and
                    // has no trailing one. For two rows the output is a newline, row one, a
                    // newline, then row two.
                    mSb.AppendLine();
                    mSb.Append(accountName);
                    mSb.Append("");
                    foreach (SqlColumn c in mCopyColumn)
                    {
                        // Each value is rendered by FormatColumnValue in mCopyColumn order.
                        mSb.Append(FormatColumnValue(c, item));//位置(账户,投放计划ID,创意ID,推广标题,描述);\n
                        mSb.Append("");
                    }
                }
                return mSb;
            }
            catch (Exception ex)
            {
                // On error, the rows appended so far are returned rather than discarded.
                AppLogger.Logger.Error("60204", ex);
                return mSb;
            }
        }

        /// <summary>
        /// Renders one column value of a row as text, giving the network-state column a pause
        /// description instead of its raw value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // Both names are lowercased before comparing, so a column named NETWORK_STATE or
            // network_state also takes the pause-description path.
            if (a.Name.ToLower() == ("Network_State").ToLower())
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            // Any other column uses the value's own ToString, so a DBNull value renders as an
            // empty string.
            return b[a.Name].ToString();
        }

        #region 删除投放单元（商品）
        /// <summary>
        /// 删除投放单元（商品）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorProductDetails(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            //捕获类型上下文
            long _acc = acc;
            Prilarix.Common.Progress _aProgress = aProgress;

            // Shared by all parallel chunks and changed only through Interlocked.Add, so the total
            // stays correct while chunks finish in any order.
            int _Count = 0;
            try
            {
                //进度条取消返回
                if (_aProgress != null && _aProgress.IsCancel)
                {
                    // A cancellation before any work returns 0.
                    return _Count;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                // EditorTag drives the per-row branch below, and
                // BCommandIsNeedRun.IsNeedRunCommand receives the whole row, so these columns plus
                // DeleteColumns are all that the decision and the delete commands can see.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>()
                {
                    Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag,
                    Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId,
                    Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus,
                    Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag,
                };
                _NeedColumn.AddRange(DeleteColumns);
                // Each chunk runs its own query and its own command batch, so commands already
                // executed by other chunks stay applied when one chunk is cancelled or fails.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (List<long> subids) =>
                {
                    //进度条取消返回
                    if (_aProgress != null && _aProgress.IsCancel)
                    {
                        // A chunk cancelled here returns before querying and adds nothing to the
                        // count.
                        return;
                    }

                    //查询投放单元的编辑器信息（获取非第一次插入的物理ID，获取编辑器标记）
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(_NeedColumn.ToArray());
                    mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == subids.ToArray();
                    var mDataReaderAll = mCommand.ExecuteDataReader(_Index).Read();
                    // A chunk whose ids match no editor rows runs no commands.
                    if (mDataReaderAll != null && mDataReaderAll.Any())
                    {
                        //需要更改的指令列表
                        List<Command> _CommandList = new List<Command>();

                        //进度条取消返回
                        if (_aProgress != null && _aProgress.IsCancel)
                        {
                            return;
                        }

                        foreach (var item in mDataReaderAll)
                        {
                            // Worked cases for the branch. A row tagged Delete has _IsNeedRun
                            // forced to false and, since its tag is not None, goes to
                            // DeleteCommandNoFilter. A row tagged None goes to DeleteCommand
                            // whatever IsNeedRunCommand returned. Any other tag goes to
                            // DeleteCommand only when IsNeedRunCommand is true, and to
                            // DeleteCommandNoFilter otherwise. The double cast unboxes the stored
                            // value as short, so the column must come back as a boxed short.
                            bool _IsNeedRun = BCommandIsNeedRun.IsNeedRunCommand(item);

                            //单元是删除
                            if ((EditorTag)(short)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == EditorTag.Delete)
                            {
                                _IsNeedRun = false;//单元删除则行为删除
                            }

                            if (_IsNeedRun)
                            {
                                // Each row is wrapped in its own single-item list, so commands are
                                // added to the chunk's list one row at a time.
                                _CommandList.DeleteCommand(_Index, new List<DataReaderItem>() { item });
                            }
                            else
                            {
                                //单元未添加应用
                                if ((EditorTag)(short)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == EditorTag.None)
                                {
                                    _CommandList.DeleteCommand(_Index, new List<DataReaderItem>() { item });
                                }
                                else
                                {
                                    //单元存在行为，无需更改的对象
                                    _CommandList.DeleteCommandNoFilter(_Index, new List<DataReaderItem>() { item });
                                }
                            }
                        }

                        //进度条取消返回
                        if (_aProgress != null && _aProgress.IsCancel)
                        {
                            return;
                        }

                        // ExCommand executes the chunk's commands with progress shown under
                        // DefaultText, and its return value is what gets added to the total.
                        Interlocked.Add(ref _Count, BCommandHelper.ExCommand(_Index, _CommandList, _aProgress, DefaultText));
                    }
                });
                // The total covers only chunks that reached ExCommand; cancelled chunks add 0.
                return _Count;
            }
            catch (Exception ex)
            {
                // An exception inside any chunk reaches this catch wrapped in an
                // AggregateException from Parallel.ForEach. The count from chunks that already
                // executed is still returned.
                AppLogger.Logger.Error("60208", ex);
                return _Count;
            }
        }
        #endregion

        #region 应用投放单元（商品）
        /// <summary>
        /// 应用投放单元（商品）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorProductDetails(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            //捕获类型上下文
            long _acc = acc;
            Prilarix.Common.Progress _aProgress = aProgress;

            //成功的数量（原子性）
            int _SuccessCount = 0;
            try
            {
                // A cancellation before splitting returns 0.
                if (_aProgress != null && _aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // The id list is split once up front, and each chunk is read and applied on its
                // own.
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                // The rows handed to DeleteCommand and InsertCommand carry only the columns in
                // BaseColumns followed by DeleteColumns.
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();//需要查找的列
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(DeleteColumns);
                Parallel.ForEach(listSplic, (List<long> subIds) =>
                {
                    //影响的语句集合
                    List<Command> _Commands = new List<Command>();

                    //开启新的数据连接
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(_NeedColumns.ToArray());

                    // This query builds the IdeaId filter with the P(...).In form, matching all
                    // ids of the chunk in one read.
                    mCommand.WhereBuilder = mCommand.P(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId).In(subIds);

                    DataReader mDataReader = mCommand.ExecuteDataReader(_Index);

                    // Per-row rule by EditorTag: Delete queues only a delete, while Add and Edit
                    // both queue a delete followed by an insert of the same row. Any other tag,
                    // such as None, queues no command.
                    foreach (var item in mDataReader.Read())
                    {
                        // A cancellation seen mid-chunk returns at once, so commands already
                        // collected for this chunk are dropped and never executed.
                        if (_aProgress != null && _aProgress.IsCancel)
                        {
                            return;
                        }
                        //本地行为为：删除，需要删除
                        ///1.服务器单元被删除
                        if ((EditorTag)(short)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == EditorTag.Delete)
                        {
                            // A row tagged Delete is only removed; nothing is inserted back for
                            // it.
                            _Commands.DeleteCommand(_Index, new List<DataReaderItem> { item });
                            continue;
                        }

                        //本地行为为：添加，需要添加
                        ///1.行为是添加的，且优先级为1时
                        if ((EditorTag)(short)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == EditorTag.Add)
                        {
                            // The delete is queued ahead of the insert for the same row, using the
                            // row exactly as read from the editor table.
                            _Commands.DeleteCommand(_Index, new List<DataReaderItem> { item });
                            List<DataReaderItem> _NeedList = new List<DataReaderItem>() { item };
                            _Commands.InsertCommand(_Index, _NeedList);

                            continue;
                        }

                        //本地行为为：修改，需要修改
                        if ((EditorTag)(short)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == EditorTag.Edit)
                        {
                            // Edit is handled exactly like Add: the row is deleted and then
                            // reinserted as read.
                            _Commands.DeleteCommand(_Index, new List<DataReaderItem>() { item });
                            List<DataReaderItem> _NeedList = new List<DataReaderItem>() { item };
                            _Commands.InsertCommand(_Index, _NeedList);
                            continue;
                        }
                    }
                    //进度条取消返回
                    if (_Commands.Count > 0 && (_aProgress == null || !_aProgress.IsCancel))
                    {
                        // Executes only when the chunk collected at least one command and no
                        // cancellation is seen at this point; ExCommand reports progress under
                        // CommandName.
                        Interlocked.Add(ref _SuccessCount, BCommandHelper.ExCommand(_Index, _Commands, _aProgress, CommandName));
                    }
                });
                // The total sums the chunks that executed; empty or cancelled chunks add 0.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // As in the delete method, a chunk exception arrives here and the partial success
                // count is returned.
                AppLogger.Logger.Error("60210", ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 批量修改编辑器
        /// <summary>
        /// 批量修改编辑器
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            // Sets one column to the same value for every given IdeaId, issuing one update per id.
            try
            {
                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                bool mValid = SEMSeniorProductDetailsValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;
                // Chunks run in parallel, and within a chunk the ids are updated one after
                // another.
                Parallel.ForEach(listSplic, (List<long> subIds) =>
                {
                    // Counts the rows updated within this chunk, which are added to the shared
                    // total once the chunk's ids are done.
                    int _perCount = 0;

                    //进度条取消返回
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    //更新编辑器标记
                    foreach (var id in subIds)
                    {
                        // The first argument filters on a single IdeaId. The second, built from
                        // aColumn == aValue, is the column assignment passed to UpdateSingle, so
                        // each id costs one round trip.
                        Command command = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.UpdateSingle(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == id, aColumn == aValue);
                        Interlocked.Add(ref _perCount, _Index.Execute(command));
                    }
                    // The chunk's count joins the shared total atomically because several chunks
                    // finish concurrently.
                    Interlocked.Add(ref _SuccessCount, _perCount);
                });

                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    // A cancellation noticed after the loop reports 0, although updates already
                    // executed remain applied.
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("60214", ex);
                // Any failure reports 0, even if some chunks had already updated rows.
                return 0;
            }
        }
        #endregion

        #region 批量修改
        #region 批量修改（通用类型）
        /// <summary>
        /// 批量修改（通用类型）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            long _acc = acc;
            try
            {
                // An aEditMode of another type leaves the model null, and the first member access
                // below throws a NullReferenceException that the catch logs.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;

                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // MergeColumns builds the select list from the model's columns. Later code reads
                // item[0] as the row's SEMSeniorProductDetailsId cast to long, so that column must
                // come first and hold a long.
                List<Column> Columns = MergeColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // At most four chunks run at once, whatever the chunk count.
                Parallel.ForEach(listSplic, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (List<long> subIds) =>
                {
                    //开启新的数据连接
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetails.Select(Columns.ToArray());
                    // Rows are selected from SEMSeniorProductDetails by IdeaId but updated by
                    // SEMSeniorProductDetailsId.
                    mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == subIds.ToArray();

                    DataReader mDataReader = mCommand.ExecuteDataReader(_Index);
                    List<Command> _CommandList = new List<Command>();
                    //循环读取替换结果
                    foreach (var item in mDataReader.Read())
                    {
                        //进度条取消返回
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        int modifyIndex = 0;//记录更改词语的索引位置
                        Dictionary<Column, Column> ModifyColumns = new Dictionary<Column, Column>();//记录更改的列（用于判断的本地更改标记）
                        // ModifyValues returns the new column values and fills ModifyColumns and
                        // modifyIndex through ref; modifyIndex stays 0 when nothing in the row
                        // changed.
                        Dictionary<Column, object> _Columns = wordCommonEditModel.ModifyValues(item, ref ModifyColumns, ref modifyIndex);

                        //判断是否更改，更改则修改缓存
                        if (modifyIndex > 0)
                        {
                            // The update for this row is queued with ModifyColumns passed
                            // alongside the new values.
                            _CommandList.PublicUpdate(_Index, Data.V3.HuiChuan.SEMSeniorProductDetails.SEMSeniorProductDetailsId == (long)item[0], _Columns, ModifyColumns);
                        }

                        //控制每次条数，防止内存大量接近上限导致程序崩溃
                        if (_CommandList.Count > AppConfig.LargeTaskCount)
                        {
                            // Flushing once the buffer exceeds AppConfig.LargeTaskCount bounds
                            // memory per chunk. With a limit of 500, a flush happens as soon as
                            // the buffer holds 501 or more commands, and the buffer is then
                            // emptied.
                            BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                            _CommandList.Clear();
                        }
                    }
                    // Runs whatever is left after the last row. A cancellation inside the loop
                    // returns before this line, so those pending commands are dropped while
                    // batches flushed earlier stay applied.
                    BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                });
            }

            catch (Exception ex)
            {
                // Errors are only logged and the method returns nothing, so callers cannot tell a
                // failure from success.
                AppLogger.Logger.Error("60216", ex);
            }
        }
        #endregion

        #region 批量修改（删除）
        /// <summary>
        /// 批量修改（删除）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            long _acc = acc;
            try
            {
                // Same flow as WordEditCommon, driven by a WordDeleteEditModel; a model of another
                // type again ends in a logged NullReferenceException.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // As above, item[0] is later read as SEMSeniorProductDetailsId, so the merged list
                // must keep that column first.
                List<Column> Columns = MergeColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // At most four chunks run concurrently.
                Parallel.ForEach(listSplic, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (List<long> subIds) =>
                {
                    //开启新的数据连接
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetails.Select(Columns.ToArray());
                    mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == subIds.ToArray();

                    DataReader mDataReader = mCommand.ExecuteDataReader(_Index);
                    List<Command> _CommandList = new List<Command>();
                    //循环读取替换结果
                    foreach (var item in mDataReader.Read())
                    {
                        //进度条取消返回
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        int modifyIndex = 0;//记录更改词语的索引位置
                        Dictionary<Column, Column> ModifyColumns = new Dictionary<Column, Column>();//记录更改的列（用于判断的本地更改标记）
                        // modifyIndex above 0 is the only signal that this row changed and needs
                        // an update.
                        Dictionary<Column, object> _Columns = wordDeleteEditModel.ModifyValues(item, ref ModifyColumns, ref modifyIndex);

                        //判断是否更改，更改则修改缓存
                        if (modifyIndex > 0)
                        {
                            _CommandList.PublicUpdate(_Index, Data.V3.HuiChuan.SEMSeniorProductDetails.SEMSeniorProductDetailsId == (long)item[0], _Columns, ModifyColumns);
                        }

                        //控制每次条数，防止内存大量接近上限导致程序崩溃
                        if (_CommandList.Count > AppConfig.LargeTaskCount)
                        {
                            // This partial flush keeps a chunk's pending command list bounded by
                            // AppConfig.LargeTaskCount.
                            BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                            _CommandList.Clear();
                        }
                    }
                    // Pending commands run only when the chunk was not cancelled mid-loop.
                    BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                });
            }

            catch (Exception ex)
            {
                // Failures are logged only; the caller receives no result.
                AppLogger.Logger.Error("60218", ex);
            }
        }
        #endregion

        #region 批量修改（替换）
        /// <summary>
        /// 批量修改（替换）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            long _acc = acc;
            try
            {
                // Same flow as WordEditCommon, driven by a WordReplaceEditModel.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                List<Column> Columns = MergeColumns(wordReplaceEditModel.Columns);

                // The regex is built once from FindString and ROpt and shared by all parallel
                // chunks; .NET supports matching with one Regex instance from several threads.
                System.Text.RegularExpressions.Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // At most four chunks read and update at the same time.
                Parallel.ForEach(listSplic, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (List<long> subIds) =>
                {
                    //开启新的数据连接
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetails.Select(Columns.ToArray());
                    mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == subIds.ToArray();

                    DataReader mDataReader = mCommand.ExecuteDataReader(_Index);
                    List<Command> _CommandList = new List<Command>();
                    //循环读取替换结果
                    foreach (var item in mDataReader.Read())
                    {
                        //进度条取消返回
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        int modifyIndex = 0;//记录更改词语的索引位置
                        Dictionary<Column, Column> ModifyColumns = new Dictionary<Column, Column>();//记录更改的列（用于判断的本地更改标记）
                        // Unlike the other word edits, ModifyValues here also receives the shared
                        // regex and ReplaceString.
                        Dictionary<Column, object> _Columns = wordReplaceEditModel.ModifyValues(item, _Regex, wordReplaceEditModel.ReplaceString, ref ModifyColumns, ref modifyIndex);

                        //判断是否更改，更改则修改缓存
                        if (modifyIndex > 0)
                        {
                            _CommandList.PublicUpdate(_Index, Data.V3.HuiChuan.SEMSeniorProductDetails.SEMSeniorProductDetailsId == (long)item[0], _Columns, ModifyColumns);
                        }

                        //控制每次条数，防止内存大量接近上限导致程序崩溃
                        if (_CommandList.Count > AppConfig.LargeTaskCount)
                        {
                            // Executes and clears the buffer once it passes
                            // AppConfig.LargeTaskCount.
                            BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                            _CommandList.Clear();
                        }
                    }
                    // Runs the remaining commands for this chunk after its last row.
                    BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                });
            }

            catch (Exception ex)
            {
                // Failures are logged only; the caller receives no result.
                AppLogger.Logger.Error("60220", ex);
            }
        }
        #endregion

        #region 批量修改（插入）
        /// <summary>
        /// 批量修改（插入）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            long _acc = acc;
            try
            {
                // Same flow as WordEditCommon, driven by a WordInsertEditModel.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;

                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The merged list must start with SEMSeniorProductDetailsId, since item[0] is cast
                // to long as that id.
                List<Column> Columns = MergeColumns(wordInsertEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listSplic, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (List<long> subIds) =>
                {
                    //开启新的数据连接
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetails.Select(Columns.ToArray());
                    mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == subIds.ToArray();

                    DataReader mDataReader = mCommand.ExecuteDataReader(_Index);
                    List<Command> _CommandList = new List<Command>();
                    //循环读取替换结果
                    foreach (var item in mDataReader.Read())
                    {
                        //进度条取消返回
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        int modifyIndex = 0;//记录更改词语的索引位置
                        Dictionary<Column, Column> ModifyColumns = new Dictionary<Column, Column>();//记录更改的列（用于判断的本地更改标记）
                        // modifyIndex above 0 is again the only signal that a row changed.
                        Dictionary<Column, object> _Columns = wordInsertEditModel.ModifyValues(item, ref ModifyColumns, ref modifyIndex);

                        //判断是否更改，更改则修改缓存
                        if (modifyIndex > 0)
                        {
                            _CommandList.PublicUpdate(_Index, Data.V3.HuiChuan.SEMSeniorProductDetails.SEMSeniorProductDetailsId == (long)item[0], _Columns, ModifyColumns);
                        }

                        //控制每次条数，防止内存大量接近上限导致程序崩溃
                        if (_CommandList.Count > AppConfig.LargeTaskCount)
                        {
                            // Partial flush once the chunk's buffer passes
                            // AppConfig.LargeTaskCount.
                            BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                            _CommandList.Clear();
                        }
                    }
                    // Runs whatever the chunk still holds; a mid-loop cancellation skips this.
                    BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                });
            }

            catch (Exception ex)
            {
                // Failures are logged only; the caller receives no result.
                AppLogger.Logger.Error("60222", ex);
            }
        }
        #endregion

        #region 批量修改（Url）
        /// <summary>
        /// 批量修改（Url）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // The model arrives already typed as URLEditModel, so no as-cast is involved here.
            long _acc = acc;
            try
            {
                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The merged list serves both as the select list and, below, as the column
                // argument to PublicUpdate; item[0] is read as SEMSeniorProductDetailsId.
                List<Column> _Columns = MergeColumns(aModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(_acc);
                List<List<long>> listSplic = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listSplic, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, (List<long> subIds) =>
                {
                    //开启新的数据连接
                    Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetails.Select(_Columns.ToArray());
                    mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetails.IdeaId == subIds.ToArray();

                    DataReader mDataReader = mCommand.ExecuteDataReader(_Index);
                    List<Command> _CommandList = new List<Command>();
                    //循环读取替换结果
                    foreach (var item in mDataReader.Read())
                    {
                        //进度条取消返回
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Here a non-empty returned dictionary, not a counter, marks a changed
                        // row.
                        Dictionary<Column, object> _UpdateDIc = aModel.ModifyValues(item);
                        //判断是否更改，更改则修改缓存，修改时刻按照编辑器当前的编辑状态
                        if (_UpdateDIc.Count > 0)
                        {
                            // The whole merged column list is passed in place of a per-row map of
                            // changed columns.
                            _CommandList.PublicUpdate(_Index, Data.V3.HuiChuan.SEMSeniorProductDetails.SEMSeniorProductDetailsId == (long)item[0], _UpdateDIc, _Columns);
                        }

                        //控制每次条数，防止内存大量接近上限导致程序崩溃
                        if (_CommandList.Count > AppConfig.LargeTaskCount)
                        {
                            // Partial flush once the buffer passes AppConfig.LargeTaskCount.
                            BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                            _CommandList.Clear();
                        }
                    }
                    // Runs the chunk's remaining commands unless it was cancelled mid-loop.
                    BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                });
            }

            catch (Exception ex)
            {
                // Failures are logged only; the caller receives no result.
                AppLogger.Logger.Error("60224", ex);
            }
        }
        #endregion
        #endregion
    }
}
