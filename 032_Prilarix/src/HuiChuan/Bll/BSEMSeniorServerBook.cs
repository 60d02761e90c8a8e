/*
 * Runs queries and batched writes for creative rows in SEMSeniorServerBook and
 * SEMSeniorServerBookEditor, always against the database that DBKeyHelper picks for the account
 * id. Two readers fetch a single value or a single row for one IdeaId. Each batch method splits
 * the id list with ListSplitHelper by AppConfig.TaskCount and works on the chunks in
 * Parallel.ForEach. Each chunk reads its rows, builds a list of Command objects and runs it
 * through BCommandHelper.ExCommandNoProgress whenever the list grows past
 * AppConfig.LargeTaskCount, then once more for the rest. Progress.IsCancel is checked before work
 * starts and, in some methods, inside the loop, and failures are logged per chunk so the other
 * chunks go on.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorServerBook
    {
        #region 核心列 请修改时务必认真检查 


        #endregion

        private static string SharedTableTitle = "橱窗创意报告修改-公用底表";
        private static string ReportEditTitle = "橱窗创意报告修改";




        #region  增
        #region 新增一个创意

        #region 字段字典转化为列 值 键值对
        #endregion
        #endregion
        #endregion


        #region 查 
        #region 获取某一列信息
        /// <summary>
        /// 获取某一列信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorServerBook(int plat, long accId, long SEMSeniorServerBookId, SqlColumn column)
        {
            // An account id of 0 returns null before any database is touched, so callers get the
            // same null here as for a stored DBNull.
            if (accId == 0)
            {
                return null;
            }
            // The account id picks the database, so the same IdeaId read under another account
            // reads a different store.
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Only the one requested column is selected, and it comes from SEMSeniorServerBook
            // rather than the editor table that the batch methods use.
            Command _Command = HuiChuan.SEMSeniorServerBook.Select(column);

            _Command.WhereBuilder =
              (
              HuiChuan.SEMSeniorServerBook.IdeaId == SEMSeniorServerBookId
              );
            // ExecuteScalar yields the first column of the first matching row, which is the
            // requested column because it is the only one selected.
            object obj = _Command.ExecuteScalar(_Index);

            // DBNull is turned into null so callers test for just one empty value.
            if (obj == DBNull.Value)
            {
                return null;
            }

            return obj;
        }
        #endregion


        #region 获取选中创意的创意报表信息
        /// <summary>
        /// 获取选中创意的创意报表信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(
           long aAccId,
           long aId)
        {
            // The row comes from the editor table in the account's database, filtered on IdeaId
            // only.
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);

            Command _Command = HuiChuan
                .SEMSeniorServerBookEditor
                .Select();

            _Command.WhereBuilder =
            (
               HuiChuan.SEMSeniorServerBookEditor.IdeaId == aId
            );

            // Read() enumerates the rows of the reader; they are listed below so the first one can
            // be taken.
            IEnumerable<DataReaderItem>
                items = _Command.ExecuteDataReader(_Index).Read();

            // Casting to the nullable type makes an empty result come back as null, and the
            // null-conditional covers a null enumeration. With several rows matching, only the
            // first is returned.
            return items?.ToList().Cast<DataReaderItem?>().FirstOrDefault();
        }
        #endregion

        #region 获取选中的创意的字段信息 复制到剪贴板
        /// <summary>
        /// 获取选中的创意的字段信息 复制到剪贴板
        /// </summary>
        #endregion

        #region 对单条信息进行格式化
        /// <summary>
        /// 对单条信息进行格式化
        /// </summary>
        #endregion
        #endregion


        #region DELETE
        #region 删除一个或多个创意
        /// <summary>
        /// 删除一个或多个创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int
            DeleteSEMSeniorServerBook(
            long acc,
            List<long> list,
            Progress aProgress = null
            )
        {
            // One counter is shared by every chunk and returned as the number of rows handed to
            // the delete or re-add helpers.
            int _Count = 0;
            try
            {
                // A cancel before any work returns 0 and writes nothing.
                if (aProgress?.IsCancel == true) return _Count;

                DBIndex
                    _Index = DBKeyHelper.GetDBIndex(acc);

                // EditorTag, IdeaId, LocalStatus and RepeatTag are read by the branch test below.
                // EditorColumns are added because the whole row Item is passed to BCommandHelper,
                // which builds its commands from those values.
                List<SqlColumn>
                    _NeedColumn = new()
                    {
                        (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.EditorTag,
                        (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.IdeaId,
                        (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.LocalStatus ,
                        (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.RepeatTag
                    };
                _NeedColumn.AddRange(EditorColumns);

                // Each chunk gets its own select, reader and command list, and only _Index,
                // _NeedColumn and the counter are shared between the parallel workers.
                Parallel.ForEach(
                   ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount),
                   _RowId =>
                   {
                       try
                       {
                           Command
                               _Command = HuiChuan
                              .SEMSeniorServerBookEditor
                              .Select(_NeedColumn.ToArray());

                           // Comparing IdeaId with an array matches any id in the chunk, so one
                           // query reads the whole chunk.
                           _Command.WhereBuilder =
                               (HuiChuan.SEMSeniorServerBookEditor.IdeaId == _RowId.ToArray());

                           DataReader
                               DataReader = _Command.ExecuteDataReader(_Index);

                           List<Command>
                               _Commands = new();

                           foreach (DataReaderItem Item in DataReader.Read())
                           {
                               // A cancel here leaves only this chunk, and commands queued since
                               // its last flush are not run. Other chunks carry on until they
                               // reach their own check.
                               if (aProgress?.IsCancel == true) return;
                               // LocalStatus is compared as text with the AppConfig status
                               // strings, so the stored value is turned into a string first.
                               string tag = Item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus].ToString();

                               var _IdeaId = (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId];
                               // The casts to long, int and short must match the stored types. A
                               // mismatch throws InvalidCastException, and the chunk catch logs it
                               // and drops the rest of that chunk.
                               var _RepeatTag = (int)Item[HuiChuan.SEMSeniorServerBookEditor.RepeatTag];

                               // Rows in any of the four error states, or with EditorTag 0 and
                               // RepeatTag other than 2, are deleted through IdeaDeleteByParent.
                               // For example, EditorTag 0 with RepeatTag 1 takes this branch,
                               // while EditorTag 0 with RepeatTag 2 and no error state goes to the
                               // else branch.
                               if (tag == AppConfig.UploadError || tag == AppConfig.CheckError || tag == AppConfig.CheckNoPass || tag == AppConfig.CheckNoPass2 || ((short)Item[HuiChuan.SEMSeniorServerBookEditor.EditorTag] == 0 && _RepeatTag != 2))
                               {
                                   // The helper appends to _Commands rather than running anything,
                                   // so the delete takes effect only at the next flush.
                                   BCommandHelper
                                       .IdeaDeleteByParent(
                                      _Commands,
                                      _IdeaId,
                                      Item,
                                      BCommandHelper.IdeaDelete
                                      );
                                   _Count++;
                               }
                               else
                               {
                                   // All other rows go to IdeaAddByParent, which gets both the add
                                   // and the delete builders, the template type and the code
                                   // string.
                                   BCommandHelper
                                       .IdeaAddByParent(
                                      _Commands,
                                      _IdeaId,
                                      Item,
                                      BCommandHelper.IdeaAdd,
                                      BCommandHelper
                                          .IdeaDelete,
                                      ETemplateType.SEMSeniorServerBook,
                                      "10139"
                                      );

                                   // Both branches bump the counter, so the result counts rows
                                   // processed, not rows removed.
                                   _Count++;
                               }

                               // The threshold counts commands, not rows, since a helper may
                               // append more than one command per row. The test is strictly
                               // greater, so with LargeTaskCount 500 a flush runs at 501 commands.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_Index, _Commands);
                                   // The list is cleared after each flush so the same commands are
                                   // not run again by the final flush.
                                   _Commands.Clear();
                               }
                           }
                           // This final flush runs whatever is left after the loop, which may be
                           // an empty list.
                           BCommandHelper
                               .ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // A failure here stops only this chunk. Batches already flushed stay
                           // written, and the other chunks go on.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120986) + ex);
                       }
                   }
                   );
                return _Count;
            }
            catch (Exception ex)
            {
                // The outer catch covers work before or around the parallel loop and still returns
                // the count reached so far.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141966), ex);
                return _Count;
            }
        }
        #endregion

        #region  删除
        /// <summary>
        /// 删除并重新添加创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int
            DeleteReAddSEMSeniorServerBook(
            long acc,
            List<long> list,
            Progress aProgress)
        {
            // Shared by all chunks and returned as the number of rows handed to the re-add
            // helpers.
            int _SuccessCount = 0;
            try
            {
                // A cancel before any work returns 0 with nothing written.
                if (aProgress?.IsCancel == true) return _SuccessCount;

                // The id list is split once up front, and each piece becomes one parallel work
                // item.
                List<List<long>>
                    _Sids = ListSplitHelper<long>
                    .SplitByCount(
                       list,
                       AppConfig.TaskCount
                       );

                DBIndex
                    _Index = DBKeyHelper.GetDBIndex(acc);

                List<SqlColumn>
                    _NeedColumns = new();
                // IdeaColumns and EditorColumns together must cover every field the re-add helpers
                // read from Item, as well as IdeaId, LocalStatus, RepeatTag and the EditorTag
                // column read below.
                _NeedColumns.AddRange(IdeaColumns);
                _NeedColumns.AddRange(EditorColumns);

                Parallel.ForEach(
                   _Sids,
                   _RowIds =>
                   {
                       try
                       {
                           Command
                              _Command = HuiChuan
                              .SEMSeniorServerBookEditor
                              .Select(_NeedColumns.ToArray());

                           // Matches any IdeaId in the chunk, so each chunk is one query.
                           _Command.WhereBuilder =
                               (
                                  HuiChuan
                                 .SEMSeniorServerBookEditor
                                 .IdeaId
                                 == _RowIds.ToArray()
                               );

                           IEnumerable<DataReaderItem>?
                               dataReaderItems = _Command
                              .ExecuteDataReader(_Index)
                              .Read();

                           List<Command> _Commands = new();

                           foreach (DataReaderItem Item in dataReaderItems)
                           {
                               // A cancel ends only this chunk, and its commands not yet flushed
                               // are dropped.
                               if (aProgress?.IsCancel == true) return;

                               string tag = Item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus].ToString();

                               var _IdeaId = (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId];
                               int _Repeat = (int)Item[HuiChuan.SEMSeniorServerBookEditor.RepeatTag];
                               // Same test as the delete method: an error status, or EditorTag 0
                               // with RepeatTag not 2. Here EditorTag is read through
                               // BTag.EditorTag.
                               if (tag == AppConfig.UploadError
                                || tag == AppConfig.CheckError
                                || tag == AppConfig.CheckNoPass
                                || tag == AppConfig.CheckNoPass2
                                || (
                                      (short)Item[BTag.EditorTag] == 0
                                      && _Repeat != 2
                                    ))
                               {
                                   // Matching rows get IdeaDeleteAddByParent with the delete
                                   // builder first and then the add builder, plus the template
                                   // type and code string.
                                   BCommandHelper
                                       .IdeaDeleteAddByParent(
                                      _Commands,
                                      _IdeaId,
                                      Item,
                                      BCommandHelper.IdeaDelete,
                                      BCommandHelper.IdeaAdd,
                                      ETemplateType.SEMSeniorServerBook,
                                      "10248"
                                      );
                                   _SuccessCount++;
                               }
                               else
                               {
                                   // Other rows go through IdeaAddNoReAddLocal with only the add
                                   // builder.
                                   BCommandHelper
                                      .IdeaAddNoReAddLocal(
                                         _Commands,
                                         _IdeaId,
                                         Item,
                                         BCommandHelper.IdeaAdd
                                      );
                                   // Both branches count, so the result equals the rows read
                                   // before any cancel or failure.
                                   _SuccessCount++;
                               }

                               // Flushes once the command list passes LargeTaskCount and then
                               // clears it, so memory per chunk stays bounded.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_Index, _Commands);
                                   _Commands.Clear();
                               }
                           }

                           // Runs the leftover commands of this chunk.
                           BCommandHelper
                               .ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // Logs and abandons only this chunk, and earlier flushed batches remain
                           // applied.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120050) + ex);
                       }
                   }
                   );
                // The count is returned once every chunk has finished or failed.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142020), ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 删除创意并且重新添加（创意删除报表层）
        #endregion
        #endregion

        #region  编辑方法
        #region 局部列修改公用方法
        /// <summary>
        /// 局部列修改公用方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int
            UpdataEditor(
            long accId,
            List<long> aId,
            Data.V3.Column aColumn,
            object aValue,
            Progress aProgress)
        {
            try
            {
                // A cancel before validation returns 0 with nothing written.
                if (aProgress?.IsCancel == true) return 0;

                // Validation runs once for the new value. Its string result is written as
                // LocalStatus on every updated row, whatever that row's status was before.
                string _Valid = SEMSeniorServerBookValid
                   .ValidColumn(
                      aColumn,
                      aValue,
                      accId
                      );
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                // The ids are split into chunks that are processed in parallel below.
                List<List<long>> _Sids = ListSplitHelper<long>
                    .SplitByCount(
                       aId,
                       AppConfig.TaskCount
                       );
                // Shared counter of update commands queued across chunks.
                int _SuccessCount = 0;

                Parallel.ForEach(
                   _Sids,
                   _RowIds =>
                   {
                       try
                       {
                           // DefaultColumns must include IdeaId, LocalStatus and EditorTag, which
                           // the loop indexes, and the columns passed to Item.ToDictionary for the
                           // log.
                           Command _Command = HuiChuan.SEMSeniorServerBookEditor.Select(DefaultColumns);
                           _Command.WhereBuilder =
                                 (HuiChuan.SEMSeniorServerBookEditor.IdeaId == _RowIds.ToArray());

                           DataReader DataReader = _Command.ExecuteDataReader(_Index);

                           List<Command> _Commands = new List<Command>();

                           foreach (var Item in DataReader.Read())
                           {
                               // LocalStatus is read here as an int to hand to the log, and read
                               // again as text below for the status comparison.
                               var _State = (int)Item[HuiChuan.SEMSeniorServerBookEditor.LocalStatus];
                               long _IdeaId = (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId];
                               // Rows with EditorTag 2 get a plain update of the column and status
                               // with no log entry. The continue also skips the flush check for
                               // that row, so the list can pass the threshold until a later row or
                               // the final flush runs it.
                               if ((short)Item[BTag.EditorTag] == 2)
                               {
                                   _Commands.Add(
                                      HuiChuan.SEMSeniorServerBookEditor
                                      .Update(HuiChuan.SEMSeniorServerBookEditor.IdeaId == _IdeaId, new Parameter(aColumn, aValue), new Parameter(HuiChuan.SEMSeniorServerBookEditor.LocalStatus, _Valid))
                                      );
                                   _SuccessCount++;
                                   continue;
                               }
                               string tag = Item[BTag.LocalStatus].ToString();
                               // Rows in one of the four error states are also updated without a
                               // log entry.
                               if (tag == AppConfig.UploadError || tag == AppConfig.CheckError || tag == AppConfig.CheckNoPass || tag == AppConfig.CheckNoPass2)
                               {
                                   _Commands.Add(
                                      HuiChuan.SEMSeniorServerBookEditor
                                      .Update(HuiChuan.SEMSeniorServerBookEditor.IdeaId == _IdeaId, new Parameter(aColumn, aValue), new Parameter(HuiChuan.SEMSeniorServerBookEditor.LocalStatus, _Valid))
                                      );
                                   _SuccessCount++;
                               }
                               else
                               {
                                   // For every other row the update is only built here. It is not
                                   // added to _Commands directly but passed to the logging helper.
                                   Command _InsertLogCommand = HuiChuan.SEMSeniorServerBookEditor
                                      .Update(
                                         HuiChuan.SEMSeniorServerBookEditor.IdeaId == _IdeaId,
                                         new Parameter(aColumn, aValue),
                                         new Parameter(HuiChuan.SEMSeniorServerBookEditor.LocalStatus, _Valid)
                                         );

                                   // The logging helper gets the update, the action, the row's
                                   // previous state, the code string and a dictionary of selected
                                   // row fields, and the command it returns is queued in place of
                                   // the bare update.
                                   _Commands.Add(
                                      LogUtils
                                      .AddSEMSeniorServerLog(
                                         accId,
                                         _InsertLogCommand,
                                         ESEMSeniorServerLogAction.EditSEMSeniorServer,
                                         _State,
                                         $"10120",
                                         Item
                                         .ToDictionary(
                                            HuiChuan.SEMSeniorServerBookEditor.IdeaId,
                                            ESEMSeniorServerChannel.EditSEMSeniorServer,
                                            HuiChuan.SEMSeniorServerBookEditor.LocalStatus,
                                            HuiChuan.SEMSeniorServerBookEditor.BaiduStatus,
                                            aColumn
                                            )
                                      ));
                                   _SuccessCount++;
                               }

                               // Same flush rule as above: strictly more than LargeTaskCount
                               // commands runs and clears the batch.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_Index, _Commands);
                                   _Commands.Clear();
                               }
                           }
                           // Runs the rest of this chunk's commands.
                           BCommandHelper
                               .ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // A failure logs and ends only this chunk, and its earlier flushed
                           // updates stay written.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(121054) + ex);
                       }
                   }
                   );
                // A cancel seen after all chunks finish returns 0, even though the updates have
                // already been written.
                if (aProgress?.IsCancel == true) return 0;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                // Any failure outside the chunks returns 0, whatever the chunks may already have
                // written.
                return 0;
            }
        }
        #endregion

        #region 创意修改常规
        /// <summary>
        /// 创意修改常规
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(
             Progress aProgress,
             long acc,
             List<long> Ids,
             object aEditMode)
        {
            try
            {
                // The as cast gives null for any other model type. The Columns access just below
                // then throws, and the outer catch logs it before anything is written.
                WordCommonEditModel
                    wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress?.IsCancel == true) return;

                // MergeDistinctColumns is called with the model's columns before they are used to
                // build the select.
                MergeDistinctColumns(
                   wordCommonEditModel.Columns
                   );

                DBIndex _DBIndex =
                    DBKeyHelper.GetDBIndex(acc);

                List<List<long>>
                    _Ids = ListSplitHelper<long>
                    .SplitByCount(
                       Ids,
                       AppConfig.TaskCount
                       );

                ConcurrentBag<long>
                    _ParentIds = new();

                // MaxDegreeOfParallelism 4 caps how many chunks run against the database at once.
                Parallel.ForEach(
                   _Ids,
                   new ParallelOptions()
                   {
                       MaxDegreeOfParallelism = 4
                   },
                   _RowIds =>
                   {
                       try
                       {
                           // Only the model's columns are selected, yet IdeaId is indexed below,
                           // so the column set must contain IdeaId or the indexing fails and the
                           // chunk is logged.
                           Command _Command =
                               HuiChuan.SEMSeniorServerBookEditor.Select(wordCommonEditModel.Columns.ToArray());

                           _Command.WhereBuilder =
                               (HuiChuan.SEMSeniorServerBookEditor.IdeaId == _RowIds.ToArray())
                               ;

                           DataReader DataReader = _Command.ExecuteDataReader(_DBIndex);

                           List<Command> _Commands = new List<Command>();

                           foreach (var Item in DataReader.Read())
                           {
                               _ParentIds.Add((long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);
                               // Every row read gets one update keyed on its IdeaId, setting each
                               // selected column to the value chosen in the lambda.
                               _Commands.Add(
                                  HuiChuan.SEMSeniorServerBookEditor
                                  .Update(
                                     HuiChuan.SEMSeniorServerBookEditor.IdeaId == (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                     wordCommonEditModel
                                     .Columns
                                     .ToDictionary(
                                        _ => _,
                                        _ =>
                                        {
                                           // With a single column the model's Value is written to
                                           // every row. For example, Columns [Title] and Value
                                           // "Spring" set Title to "Spring" on each id.
                                           if (wordCommonEditModel.Columns.Count == 1)
                                           {
                                               return wordCommonEditModel.Value;
                                           }
                                           else
                                           {
                                               // With several columns each column gets its own
                                               // current value back, so the row is written
                                               // unchanged.
                                               return Item[_];
                                           }
                                        })
                                     .ToArray()
                                     ));

                               // Flushes the batch once it passes LargeTaskCount commands and
                               // clears it so they run only once.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_DBIndex, _Commands);
                                   _Commands.Clear();
                               }
                           }

                           // Runs whatever is left for this chunk.
                           BCommandHelper.ExCommandNoProgress(_DBIndex, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // Logs the chunk failure, and the other chunks continue.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120838) + ex);
                       }
                   });
            }
            catch (Exception ex)
            {
                // Logs failures outside the chunks, such as the null model case, and returns with
                // no result.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }
        #endregion

        #region 批量删除 完全删除特定创意
        /// <summary>
        /// 批量删除 完全删除特定创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(
             Progress aProgress,
             long acc,
             List<long> Ids,
             object aEditMode)
        {
            try
            {
                // A model of another type becomes null, and the Columns access below throws into
                // the outer catch.
                WordDeleteEditModel
                    wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (aProgress?.IsCancel == true) return;

                // MergeDistinctColumns is called on the model's columns before they are selected.
                MergeDistinctColumns(
                   wordDeleteEditModel.Columns
                   );

                DBIndex _Index =
                    DBKeyHelper.GetDBIndex(acc);

                List<List<long>>
                    _Ids = ListSplitHelper<long>
                    .SplitByCount(
                       Ids,
                       AppConfig.TaskCount
                       );

                ConcurrentBag<long>
                    _ParentIds = new();

                // Up to four chunks run at once.
                Parallel.ForEach(
                   _Ids,
                   new ParallelOptions()
                   {
                       MaxDegreeOfParallelism = 4
                   },
                   _RowIds =>
                   {
                       try
                       {
                           // The selected columns must include IdeaId because each row is keyed on
                           // it below.
                           Command _Command = HuiChuan.SEMSeniorServerBookEditor.Select(wordDeleteEditModel.Columns.ToArray());
                           _Command.WhereBuilder =
                               (HuiChuan.SEMSeniorServerBookEditor.IdeaId == _RowIds.ToArray());
                           DataReader DataReader = _Command.ExecuteDataReader(_Index);

                           List<Command> _Commands = new List<Command>();

                           foreach (var Item in DataReader.Read())
                           {
                               _ParentIds.Add((long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);

                               // One update per row read, keyed on the row's IdeaId.
                               _Commands.Add(
                                  HuiChuan.SEMSeniorServerBookEditor
                                  .Update(
                                     HuiChuan.SEMSeniorServerBookEditor.IdeaId == (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                     wordDeleteEditModel
                                     .Columns
                                     .ToDictionary(
                                        _ => _,
                                        _ =>
                                        {
                                           // With one column that column is cleared to an empty
                                           // string. For example, Title "Hello" becomes "". With
                                           // more columns every value is written back unchanged.
                                           if (wordDeleteEditModel.Columns.Count == 1)
                                           {
                                               return string.Empty;
                                           }
                                           else
                                           {
                                               return Item[_];
                                           }
                                        })
                                     .ToArray()
                                     ));

                               // Same flush-and-clear rule as the other batch methods.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_Index, _Commands);
                                   _Commands.Clear();
                               }
                           }

                           // Final flush of this chunk's remaining commands.
                           BCommandHelper
                               .ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // Chunk failures are logged, and other chunks carry on.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120918) + ex);
                       }
                   });
            }
            catch (Exception ex)
            {
                // Failures outside the chunks are only logged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }
        #endregion

        #region 创意替换
        /// <summary>
        /// 创意替换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(
           Progress aProgress,
           long acc,
           List<long> Ids,
           object aEditMode)
        {
            try
            {
                // A model of another type becomes null, and the next member access throws into the
                // outer catch.
                WordReplaceEditModel
                    wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (aProgress?.IsCancel == true) return;

                MergeDistinctColumns(
                   wordReplaceEditModel.Columns
                   );

                // The pattern is built once from FindString and the replace option and shared by
                // every chunk. Regex match and replace calls are safe to make from several threads
                // at once.
                Regex
                    _Regex = WordEditHelper
                   .GetWordEditRegex(
                      wordReplaceEditModel.FindString,
                      wordReplaceEditModel.ROpt
                      );


                DBIndex _Index =
                    DBKeyHelper.GetDBIndex(acc);

                // The id list is split into chunks for the parallel loop.
                List<List<long>>
                    _Ids = ListSplitHelper<long>
                    .SplitByCount(
                       Ids,
                       AppConfig.TaskCount
                       );

                ConcurrentBag<long>
                    _ParentIds = new();

                Parallel.ForEach(
                   _Ids,
                   new ParallelOptions()
                   {
                       MaxDegreeOfParallelism = 4
                   },
                   _RowIds =>
                   {
                       try
                       {
                           // The first selected column is the one tested for matches, and IdeaId
                           // must also be among the selected columns.
                           Command _Command = HuiChuan.SEMSeniorServerBookEditor.Select(wordReplaceEditModel.Columns.ToArray());
                           _Command.WhereBuilder =
                               (
                                  HuiChuan
                                  .SEMSeniorServerBookEditor
                                  .IdeaId
                                  == _RowIds.ToArray()
                               );

                           DataReader DataReader = _Command.ExecuteDataReader(_Index);

                           List<Command> _Commands = new List<Command>();

                           foreach (var Item in DataReader.Read())
                           {
                               // Only the first column of the model is searched, so with several
                               // columns the match decides on that column alone.
                               MatchCollection _MC =
                                   _Regex.Matches((Item[wordReplaceEditModel.Columns[0]].ToString()));

                               // Rows with no match get no command at all, so they are not
                               // written.
                               if (_MC.Count > 0)
                               {
                                   _ParentIds.Add((long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);

                                   // The Normal option does a literal, case-sensitive
                                   // string.Replace of FindString, and the regex only decides
                                   // whether the row is touched.
                                   if (wordReplaceEditModel.ROpt == ReplaceOption.Normal)
                                   {

                                       _Commands.Add(
                                          HuiChuan.SEMSeniorServerBookEditor
                                          .Update(
                                             HuiChuan.SEMSeniorServerBookEditor.IdeaId == (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                             wordReplaceEditModel
                                             .Columns
                                             .ToDictionary(
                                                _ => _,
                                                _ =>
                                                {
                                                   if (wordReplaceEditModel.Columns.Count == 1)
                                                   {
                                                       // For example, FindString "ab", ReplaceString "X"
                                                       // and value "abcab" give "XcX".
                                                       return Item[_].ToString()
                                                                     .Replace(wordReplaceEditModel.FindString, wordReplaceEditModel.ReplaceString);
                                                   }
                                                   else
                                                   {
                                                       // With several columns the values are written back
                                                       // unchanged, so matched rows are rewritten as they
                                                       // are.
                                                       return Item[_];
                                                   }
                                                }
                                             )
                                             .ToArray()
                                             ));
                                   }
                                   else
                                   {
                                       _Commands.Add(
                                          HuiChuan.SEMSeniorServerBookEditor
                                          .Update(
                                             HuiChuan.SEMSeniorServerBookEditor.IdeaId == (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                             wordReplaceEditModel
                                             .Columns
                                             .ToDictionary(
                                                _ => _,
                                                _ =>
                                                {
                                                   if (wordReplaceEditModel.Columns.Count == 1)
                                                   {
                                                       // Other options use the regex to replace, so
                                                       // ReplaceString is read as a replacement pattern
                                                       // where tokens such as $1 refer to groups.
                                                       return _Regex.Replace(Item[_].ToString(), wordReplaceEditModel.ReplaceString);
                                                   }
                                                   else
                                                   {
                                                       return Item[_];
                                                   }
                                                }
                                             )
                                             .ToArray()
                                             ));
                                   }

                                   // The flush check sits inside the match branch, since only
                                   // matched rows add commands.
                                   if (_Commands.Count > AppConfig.LargeTaskCount)
                                   {
                                       BCommandHelper
                                          .ExCommandNoProgress(_Index, _Commands);
                                       _Commands.Clear();
                                   }
                               }
                           }

                           // Runs this chunk's remaining replacements.
                           BCommandHelper.ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // Logs the chunk failure without stopping the others.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(121042) + ex);
                       }
                   });
            }
            catch (Exception ex)
            {
                // Failures outside the chunks are logged, and nothing is returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }
        #endregion

        #region 创意批量插入
        /// <summary>
        /// 创意批量插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(
         Progress aProgress,
         long acc,
         List<long> Ids,
         object aEditMode
         )
        {
            try
            {
                // A model of another type becomes null, and the Columns access throws into the
                // outer catch.
                WordInsertEditModel
                    wordInsertEditModel = aEditMode as WordInsertEditModel;

                if (aProgress?.IsCancel == true) return;

                // MergeDistinctColumns is called on the model's columns before they are used.
                MergeDistinctColumns(
                   wordInsertEditModel.Columns
                   );

                DBIndex _Index =
                    DBKeyHelper.GetDBIndex(acc);

                List<List<long>>
                    _Ids = ListSplitHelper<long>
                    .SplitByCount(
                       Ids,
                       AppConfig.TaskCount
                       );

                ConcurrentBag<long>
                    _ParentIds = new();

                // At most four chunks are processed at once.
                Parallel.ForEach(
                   _Ids,
                   new ParallelOptions()
                   {
                       MaxDegreeOfParallelism = 4
                   },
                   _RowIds =>
                   {
                       try
                       {
                           // The model's columns are selected, and they must include IdeaId for
                           // the row key below.
                           Command _Command = HuiChuan
                               .SEMSeniorServerBookEditor
                               .Select(wordInsertEditModel.Columns.ToArray());

                           _Command.WhereBuilder =
                               (HuiChuan.SEMSeniorServerBookEditor.IdeaId == _RowIds.ToArray());

                           DataReader DataReader = _Command.ExecuteDataReader(_Index);

                           List<Command> _Commands = new List<Command>();

                           foreach (var Item in DataReader.Read())
                           {
                               _ParentIds.Add((long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);

                               // Start puts Value in front of the current text, and any other
                               // option appends it. For example, Value "Hot " and text "Shoes"
                               // give "Hot Shoes" for Start and "ShoesHot " otherwise.
                               if (wordInsertEditModel.ROpt == InsertOption.Start)
                               {
                                   _Commands.Add(
                                      HuiChuan.SEMSeniorServerBookEditor
                                      .Update(
                                         HuiChuan.SEMSeniorServerBookEditor.IdeaId ==
                                            (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                         wordInsertEditModel
                                         .Columns
                                         .ToDictionary(
                                            _ => _,
                                            _ =>
                                            {
                                               // Only with a single column is text inserted, and
                                               // with more columns each value is written back as it
                                               // was.
                                               if (wordInsertEditModel.Columns.Count == 1)
                                               {
                                                   // String concatenation turns a null Value into empty
                                                   // text, so such a row is written unchanged.
                                                   return wordInsertEditModel.Value +
                                                                                 Item[_].ToString();
                                               }
                                               else
                                               {
                                                   return Item[_];
                                               }
                                            })
                                         .ToArray()
                                         ));
                               }
                               else
                               {
                                   _Commands.Add(
                                      HuiChuan.SEMSeniorServerBookEditor
                                      .Update(
                                         HuiChuan.SEMSeniorServerBookEditor.IdeaId ==
                                            (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                         wordInsertEditModel
                                         .Columns
                                         .ToDictionary(
                                            _ => _,
                                            _ =>
                                            {
                                               if (wordInsertEditModel.Columns.Count == 1)
                                               {
                                                   return Item[_].ToString() +
                                                       wordInsertEditModel.Value;
                                               }
                                               else
                                               {
                                                   return Item[_];
                                               }
                                            }
                                         )
                                         .ToArray()
                                         ));
                               }

                               // Flushes and clears once the batch passes LargeTaskCount commands.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_Index, _Commands);
                                   _Commands.Clear();
                               }
                           }

                           // Runs this chunk's remaining commands.
                           BCommandHelper.ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // The chunk failure is logged, and the other chunks keep running.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(121016) + ex);
                       }
                   });
            }
            catch (Exception ex)
            {
                // Failures outside the chunks are only logged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }
        #endregion

        #region 批量修改URL
        /// <summary>
        /// 批量修改URL
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(
           Progress aProgress,
           long acc,
           List<long> Ids,
           URLEditModel aModel)
        {
            try
            {
                // A cancel before any work returns with nothing written.
                if (aProgress?.IsCancel == true) return;

                // The merged column list is kept and used for both the select and the update, so
                // the update writes exactly the columns that were read.
                List<SqlColumn>
                     _Columns = MergeDistinctColumns(aModel.Columns);

                DBIndex
                    _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>>
                    _Ids = ListSplitHelper<long>
                    .SplitByCount(
                       Ids,
                       AppConfig.TaskCount
                       );

                ConcurrentBag<long>
                    _ParentIds = new();

                // Up to four chunks run in parallel.
                Parallel.ForEach(
                   _Ids,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                   _RowIds =>
                   {
                       try
                       {
                           // Null URLs become empty text. string.Replace throws ArgumentException
                           // when the old value is empty, so an empty old URL makes a chunk that
                           // reaches the replace fail and be logged.
                           string
                               _OldURL_PC = aModel.OldURL_PC ?? "",
                               _NewURL_PC = aModel.NewURL_PC ?? "",
                               _OldURL_Mobile = aModel.OldURL_Mobile ?? "",
                               _NewURL_Mobile = aModel.NewURL_Mobile ?? "";

                           // The merged columns must include IdeaId, which keys each update below.
                           Command _Command = HuiChuan.SEMSeniorServerBookEditor.Select(_Columns.ToArray());
                           _Command.WhereBuilder =
                               (HuiChuan.SEMSeniorServerBookEditor.IdeaId == _RowIds.ToArray());

                           DataReader
                               DataReader = _Command.ExecuteDataReader(_Index);

                           List<Command> _Commands = new List<Command>();

                           foreach (var Item in DataReader.Read())
                           {
                               _ParentIds.Add((long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);

                               // Each row read gets one update over all merged columns, keyed on
                               // its IdeaId.
                               _Commands.Add(
                                  HuiChuan.SEMSeniorServerBookEditor
                                  .Update(
                                     HuiChuan.SEMSeniorServerBookEditor.IdeaId == (long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                                     _Columns
                                     .ToDictionary(
                                        _ => _,
                                        _ =>
                                        {
                                           // Replacement happens only when exactly one column is
                                           // edited, and with more columns every value is written
                                           // back as read.
                                           if (_Columns.Count == 1)
                                           {
                                               // The PC preview column swaps the old PC URL text
                                               // for the new one wherever it occurs. For example,
                                               // "shop/old/p1" with old "old" and new "new" becomes
                                               // "shop/new/p1".
                                               if (_ == (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.PreViewUrl)
                                               {
                                                   return
                                                       Item[_]
                                                       .ToString()
                                                       .Replace(
                                                          _OldURL_PC,
                                                          _NewURL_PC
                                                          );
                                               }
                                               // The mobile preview column uses the mobile old and
                                               // new URLs instead.
                                               if (_ == (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.MPreviewUrl)
                                               {
                                                   return
                                                       Item[_]
                                                       .ToString()
                                                       .Replace(
                                                          _OldURL_Mobile,
                                                          _NewURL_Mobile
                                                          );
                                               }
                                           }
                                           // Any other single column, or any column when several
                                           // are edited, keeps its current value.
                                           return Item[_];
                                        }
                                        )
                                     .ToArray()
                                     ));

                               // Flushes and clears the batch once it passes LargeTaskCount
                               // commands.
                               if (_Commands.Count > AppConfig.LargeTaskCount)
                               {
                                   BCommandHelper
                                      .ExCommandNoProgress(_Index, _Commands);
                                   _Commands.Clear();
                               }
                           }
                           // Runs this chunk's remaining URL updates.
                           BCommandHelper.ExCommandNoProgress(_Index, _Commands);
                       }
                       catch (Exception ex)
                       {
                           // The chunk failure is logged, and other chunks continue.
                           AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(121004) + ex);
                       }
                   });
            }
            catch (Exception ex)
            {
                // Failures outside the chunks are only logged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }
        #endregion
        #endregion
    }
}
