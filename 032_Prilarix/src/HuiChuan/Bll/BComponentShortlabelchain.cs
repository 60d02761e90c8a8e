/*
 * Runs batch operations on component short-label-chain editor rows in a per-account database:
 * restoring rows, copying or moving them between accounts, flagging deletions, and applying bulk
 * text edits. Most public methods resolve a DBIndex from the account id through DBKeyHelper. They
 * split the id list into chunks of AppConfig.TaskCount with ListSplitHelper and hand the chunks to
 * Parallel.ForEach, so items in one chunk run in order while chunks run concurrently. An optional
 * Progress object is checked for cancellation before the work and inside each chunk, and the
 * restore, delete and text-edit loops add one to it per id. Counts shared across chunks are raised
 * with Interlocked, and failures are logged and swallowed rather than rethrown.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DataTables = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentShortlabelchainValid = Prilarix.LanmeNia.Valid.ComponentShortlabelchainValid;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentShortlabelchain
    {

        /// <summary>
        /// 迁移使用
        /// </summary>
        #region 迁移
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all parallel chunks, so it is only raised through Interlocked.Increment;
            // if an exception reaches the catch, whatever count was reached by then is returned.
            int _SuccessCount = 0;
            try
            {

                // A cancel requested before any work starts returns 0 without touching the
                // database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // Resolved once from the account id and reused by every chunk and every id.
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Each chunk gets its own worker; ids inside a chunk are handled one after another
                // in list order.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), cid =>
                  {
                      // A return here ends only this chunk; other chunks keep running until they
                      // see the cancel flag themselves.
                      if (aProgress != null && aProgress.IsCancel)
                      {
                          return;
                      }
                      foreach (long item in cid)
                      {
                          if (aProgress != null)
                          {
                              if (aProgress.IsCancel)
                              {
                                  break;
                              }
                              // Progress is advanced before the id is processed, so ids that are
                              // later skipped or written without being counted still move the
                              // progress bar.
                              aProgress.AddValue(1);
                          }
                          long ItemId = item;
                          // Ids that already have an editor row are updated in place; ids without
                          // one get a new editor row inserted in the else branch.
                          if (DataTables.ComponentShortlabelchainEditor.CheckExists(_Index, editor => editor.ComponentID == ItemId))
                          {
                              // Parameters from both tables are gathered into one array, each
                              // looked up by EntryServer plus the id, and then stored into the
                              // editor row's Params.
                              ParameterArray a = new ParameterArray();
                              if (DataTables.ComponentShortlabelchain.HasParamterItem)
                              {
                                  DataTables.ComponentShortlabelchain.BindingDataTo(_Index, -1, EntryServer + item, a);
                              }
                              if (DataTables.ComponentShortlabelchainEditor.HasParamterItem)
                              {
                                  DataTables.ComponentShortlabelchainEditor.BindingDataTo(_Index, -1, EntryServer + item, a);
                              }
                              // The lambda sets the new values and returns the match test, so only
                              // the row whose ComponentID equals the id changes; this branch never
                              // adds to _SuccessCount, only inserts do.
                              DataTables.ComponentShortlabelchainEditor.Update(_Index, editor =>
                              {
                                  // The click id is read from TablePlayerButton.SqlColumns under
                                  // EntryServer plus "ButtonView"; concatenating with an empty
                                  // string turns the value into a string, and a null value becomes
                                  // an empty string.
                                  editor.ComponentClickID = TablePlayerButton.SqlColumns[EntryServer + "ButtonView"] + "";
                                  editor.Params.Value = a.ToArray();
                                  return editor.ComponentID == item;
                              });
                          }
                          else
                          {
                              ////组件迁移条目
                              ParameterArray parameterArray = new ParameterArray();
                              // When the editor table reports no parameter item, the id is skipped
                              // with continue, so nothing is inserted or counted for it.
                              if (DataTables.ComponentShortlabelchainEditor.HasParamterItem)
                              {
                                  DataTables.ComponentShortlabelchain.BindingDataTo(_Index, -1, EntryServer + item, parameterArray);
                              }
                              else
                              {
                                  continue;
                              }
                              parameterArray.Add(DataTables.ComponentShortlabelchainEditor.ComponentClickType, TablePlayerButton.SqlColumns[EntryServer + "ButtonView"] + "");
                              parameterArray.Add(DataTables.ComponentShortlabelchainEditor.ComponentShortlabel, item);
                              if (DataTables.ComponentShortlabelchainEditor.HasParamterItem)
                              {
                                  DataTables.ComponentShortlabelchainEditor.BindingDataTo(_Index, -1, EntryServer + item, parameterArray);
                              }
                              // An id counts as restored only when the insert reports at least one
                              // affected row.
                              if (DataTables.ComponentShortlabelchainEditor.Insert(parameterArray.ToArray()).ExecuteNonQuery(_Index) > 0)
                              {
                                  Interlocked.Increment(ref _SuccessCount);
                              }

                          }

                      }
                  });

                // The result is the number of inserted rows, not the number of ids processed.
                return _SuccessCount;
            }
            catch (Exception err)
            {
                // A failure in any chunk surfaces here as an AggregateException from
                // Parallel.ForEach; it is logged and the partial count is returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(131958), err);
                return _SuccessCount;
            }
        }
        #endregion 迁移

        #region 新增


        #endregion 新增


        #region 剪切 粘贴
        /// <summary>
        /// 粘贴
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Any edit type other than Copy or Cut falls to default and does nothing.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyRecords(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutRecords(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception err)
            {
                // CopyRecords and CutRecords catch and log their own exceptions, so this catch
                // only sees errors raised outside them.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), err);
                return;
            }
        }

        /// <summary>
        /// 复制到其他账户
        /// </summary>
        private static void CopyRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                // The target database is resolved once; each source account among the dictionary
                // keys gets its own source index.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long fromID in indexs.Keys)
                {
                    // Overrides applied to every copied row from this source account; when the
                    // source differs from the target, rows are rebound to the target account at
                    // account level, and when they match the dictionary stays empty so rows keep
                    // their own bindings.
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (fromID != aTargetAccount)
                    {
                        keyValuePairs[DataTables.ComponentShortlabelchainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[DataTables.ComponentShortlabelchainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(fromID);
                    // Each parallel chunk has its own select command, and each item sets its
                    // WhereBuilder before running it.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[fromID], AppConfig.TaskCount), longs =>
                    {
                        Command _SelectCommand = DataTables.ComponentShortlabelchainEditor.Select(SelectColumns.ToArray());
                        foreach (long item in longs)
                        {
                            _SelectCommand.WhereBuilder = DataTables.ComponentShortlabelchainEditor.ComponentID == item;
                            // All rows matching this ComponentID are read from the source database
                            // and written into the target one at a time.
                            DataReader aReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                            foreach (DataReaderItem dataReaderItem in aReader.Read())
                            {
                                // SelectColumns is turned into a fresh list for each row, and the
                                // override dictionary is shared read-only by every worker of this
                                // source.
                                BTag.CopyData(_TargetIndex, DataTables.ComponentShortlabelchainEditor, dataReaderItem, SelectColumns.ToList(), keyValuePairs);
                            }
                        }
                    });
                }
            }
            catch (Exception err)
            {
                // Any exception, including one from a parallel chunk, stops the remaining source
                // accounts and is only logged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), err);
            }
        }

        /// <summary>
        /// 剪切到其他账户
        /// </summary>
        private static void CutRecords(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long fromID in indexs.Keys)
                {
                    // Cancellation is checked before each source account and again before each id
                    // inside a chunk.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (fromID != aTargetAccount)
                    {
                        keyValuePairs[DataTables.ComponentShortlabelchainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[DataTables.ComponentShortlabelchainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(fromID);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[fromID], AppConfig.TaskCount), longs =>
                    {
                        // As in CopyRecords, each chunk builds its own select command and points
                        // its WhereBuilder at one id at a time.
                        Command _SelectCommand = DataTables.ComponentShortlabelchainEditor.Select(SelectColumns.ToArray());
                        foreach (long item in longs)
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                // This return leaves only the current chunk's loop; the outer loop
                                // sees the flag at the next source account.
                                return;
                            }
                            _SelectCommand.WhereBuilder = DataTables.ComponentShortlabelchainEditor.ComponentID == item;
                            DataReader aReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
                            foreach (DataReaderItem dataReaderItem in aReader.Read())
                            {
                                // Each matching row is handed to BTag.MoveData with the target
                                // index, table, row and the selected column list.
                                BTag.MoveData(_TargetIndex, DataTables.ComponentShortlabelchainEditor, dataReaderItem, SelectColumns.ToList());
                            }
                        }
                    });
                }
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed, so rows moved before the failure stay moved.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), err);
            }
        }
        #endregion 剪切 粘贴

        #region 删除

        /// <summary>
        /// 标签删除条目
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared across chunks and raised with Interlocked; every id reached is counted
            // whether or not the update matched a row.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> ListData = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // The message is looked up once and written as FName on every updated row.
                string _Lock = StringResources.StringLookup.GetMessage(125456);
                Parallel.ForEach(ListData, fileIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    foreach (long item in fileIds)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                break;
                            }
                            aProgress.AddValue(1);
                        }
                        long ItemId = item;
                        ParameterArray _Arr = new ParameterArray();
                        // Rows are not removed: each is flagged with the Delete tag type and
                        // IsSynchronous false by an update keyed on ComponentID.
                        _Arr.Add(ComponentIdeaEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Delete);
                        _Arr.Add(ComponentIdeaEditor.IsSynchronous, false);
                        _Arr.Add(ComponentIdeaEditor.FName, _Lock);
                        DataTables.ComponentIdeaEditor.Update(_Index, _Arr, new WhereBuilder(DataTables.ComponentIdeaEditor.ComponentID == ItemId));
                        Interlocked.Increment(ref _Count);
                    }
                });
                // If cancellation happened at any point, the method reports 0 even though some
                // rows may already have been flagged.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), err);
                // On an exception the count reached so far is returned after logging.
                return _Count;
            }
        }
        #endregion 删除

        #region 删除并重新拉取

        /// <summary>
        /// 删除并重新拉取
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancel before starting returns 0 without running any chunk or calling SetUUID.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                });
                // After the chunk pass, a cancel still returns 0 and skips the SetUUID call.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Reached only when not cancelled; AddMaterialID.SetUUID is called once for the
                // whole account, not per id.
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132082), err);
                return _SuccessCount;
            }
        }

        #endregion 删除并重新拉取


        #region 编辑更新

        #region 文案编辑
        /// <summary>
        /// 批量编辑
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The edit model arrives as object and is cast with as; when it is not a
                // WordCommonEditModel the cast gives null, reading Columns throws, and the catch
                // logs it.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Duplicate columns are removed so each is selected once; the resulting array is
                // shared by every id and chunk.
                SqlColumn[] _Columns = DistinctColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // MaxDegreeOfParallelism 4 caps how many chunks run at once, whereas Restore and
                // Delete leave the degree to the scheduler.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    foreach (long item in list)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                break;
                            }
                            aProgress.AddValue(1);
                        }
                        // Only the chosen columns are read for this id; an id with no editor row
                        // is skipped, though it has already advanced progress.
                        DataReaderItem _Data = DataTables.ComponentShortlabelchainEditor.SelectOne(_Index, _Columns.ToArray(), DataTables.ComponentShortlabelchainEditor.ComponentID == item);
                        if (_Data == null)
                        {
                            continue;
                        }
                        ParameterArray pa = new ParameterArray();
                        // ApplyCommonWordEdit receives the id, the row's local status and the row
                        // data, fills pa through ref, and a true result is what triggers the
                        // writes below.
                        if (ApplyCommonWordEdit(item, _Data[ComponentShortlabelchainEditor.ComponentLocalStatus], _Data, wordCommonEditModel, ref pa))
                        {
                            // The same parameters update the editor row and are written to the
                            // history table with Replace for the same ComponentID, so both tables
                            // get the same values.
                            DataTables.ComponentShortlabelchainEditor.Update(_Index, pa, DataTables.ComponentShortlabelchainEditor.ComponentID == item);
                            DataTables.ComponentShortlabelchainhistory.Replace(_Index, DataTables.ComponentShortlabelchainhistory.ComponentID == item, pa);
                        }
                    }
                });
            }
            catch (Exception err)
            {
                // Exceptions from any chunk end the whole edit and are only logged; ids already
                // updated keep their changes.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), err);
            }
        }


        #endregion 文案编辑
        #region 文案删除

        /// <summary>
        /// 批量删除
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Cast with as like the common edit; a model of another type makes the Columns
                // read throw into the catch.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Columns are de-duplicated once and reused for every selected row.
                SqlColumn[] _Columns = DistinctColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    foreach (long item in list)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                break;
                            }
                            aProgress.AddValue(1);
                        }
                        DataReaderItem _Data = DataTables.ComponentShortlabelchainEditor.SelectOne(_Index, _Columns.ToArray(), DataTables.ComponentShortlabelchainEditor.ComponentID == item);
                        if (_Data == null)
                        {
                            continue;
                        }
                        ParameterArray pa = new ParameterArray();
                        // WordDeleteEdit gets the row's local status and data, fills pa through
                        // ref, and only a true result leads to the editor update and history
                        // replace.
                        if (WordDeleteEdit(_Data[ComponentShortlabelchainEditor.ComponentLocalStatus], _Data, wordDeleteEditModel, ref pa))
                        {
                            DataTables.ComponentShortlabelchainEditor.Update(_Index, pa, DataTables.ComponentShortlabelchainEditor.ComponentID == item);
                            // History is written with the same parameter set as the editor row,
                            // keyed by the same ComponentID.
                            DataTables.ComponentShortlabelchainhistory.Replace(_Index, DataTables.ComponentShortlabelchainhistory.ComponentID == item, pa);
                        }
                    }
                });
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), err);
            }
        }


        #endregion 文案删除
        #region 文案替换

        /// <summary>
        /// 批量编辑
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Cast with as; anything other than a WordReplaceEditModel gives null and fails at
                // the Columns read, which the catch logs.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                SqlColumn[] _Columns = DistinctColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt before the parallel loop and
                // shared by all workers rather than rebuilt for each id.
                System.Text.RegularExpressions.Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    foreach (long item in list)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                break;
                            }
                            aProgress.AddValue(1);
                        }
                        DataReaderItem _Data = DataTables.ComponentShortlabelchainEditor.SelectOne(_Index, _Columns.ToArray(), DataTables.ComponentShortlabelchainEditor.ComponentID == item);
                        if (_Data == null)
                        {
                            continue;
                        }
                        ParameterArray pa = new ParameterArray();
                        // WordReplaceEdit receives the shared regex along with the row's local
                        // status and data, and fills pa only for rows it changes.
                        if (WordReplaceEdit(_Data[Prilarix.HuiChuan.Model.ComponentShortlabelchainEditor.ComponentLocalStatus], _Data, wordReplaceEditModel, _Regex, ref pa))
                        {
                            DataTables.ComponentShortlabelchainEditor.Update(_Index, pa, DataTables.ComponentShortlabelchainEditor.ComponentID == item);
                            // As in the other text edits, the editor row and its history row
                            // receive identical values for this ComponentID.
                            DataTables.ComponentShortlabelchainhistory.Replace(_Index, DataTables.ComponentShortlabelchainhistory.ComponentID == item, pa);
                        }
                    }
                });
            }
            catch (Exception err)
            {
                // Failures are logged and swallowed; the caller gets no result showing how many
                // rows were replaced.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), err);
            }
        }
        #endregion 文案替换
        #endregion 编辑更新
    }
}
