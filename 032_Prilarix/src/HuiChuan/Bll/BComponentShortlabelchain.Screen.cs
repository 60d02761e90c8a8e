using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentData3;
using DataTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using ComponentShortlabelchainValid = Prilarix.LanmeNia.Valid.ComponentShortlabelchainValid;

    // The entry points the 033 short-label-chain screen calls, each starting the family's .CopyWorkers/.Queries worker per chunk
    // (nothing created them; BComponentShortlabelchain.cs/.EditorData hold another version's API and stay out), in the form of
    // BComponentShortChain.Screen; and the row helpers those workers call, moved word for word from .cs/.EditorData.
    // UpdateBindType stands in .BindType.
    public partial class BComponentShortlabelchain
    {
        // The columns the row edits read: those the workers then read from each row (ComponentID, EditorTag,
        // LocalStatus, Repeat), then the edited ones, each once.
        private static List<SqlColumn> EditRowColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> columns = new List<SqlColumn> { ComponentShortlabelchainEditor.ComponentID, ComponentShortlabelchainEditor.EditorTag, ComponentShortlabelchainEditor.LocalStatus, ComponentShortlabelchainEditor.Repeat };
            foreach (SqlColumn item in aColumns)
            {
                if (columns.Find(c => c.Equals(item)) == null)
                { columns.Add(item); }
            }
            return columns;
        }

        /// <summary>Restores the rows from the platform copy (.Queries ComponentDeleter per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            ComponentDeleter _Worker = new ComponentDeleter { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteByIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(131958), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers CopyBatchState / SyncBatchState per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // The workers rebuild each row from mCopyColumn's values (ComponentTemplateId among them), read with
                // the component list joined; a cut also reads the editor tag (SyncBatchState).
                Command _SelectCommand = ComponentQueries.SelectComponentsJoined(new List<SqlColumn>(mCopyColumn) { ComponentShortlabelchainEditor.EditorTag });
                foreach (long fromID in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    // As .cs's CopyRecords (out): a paste into another account binds the rows to it.
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (fromID != aTargetAccount)
                    {
                        keyValuePairs[ComponentShortlabelchainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[ComponentShortlabelchainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(fromID);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[fromID], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                        {
                            new CopyBatchState { _SourceIndex = _SourceIndex, keyValuePairs = keyValuePairs, Context = new CopyContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.CopyComponents(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut)
                        {
                            new SyncBatchState { _SourceIndex = _SourceIndex, Context = new SyncContext { aProgress = progress, aTargetAccount = aTargetAccount, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.SyncComponents(ids);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), err);
            }
        }

        /// <summary>Deletes the rows (.CopyWorkers TagSyncState).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            TagSyncState _Worker = new TagSyncState { aProgress = aProgress, list = list, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = ZeroValueText };
            // The worker selects by its whole list, so one pass covers every chunk.
            _Worker.SyncTags(list);
            return _Worker._Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers MigrationState per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            MigrationState _Worker = new MigrationState { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.MigrateComponents);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // As .cs's DeleteReAdd (out) ends.
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132082), err);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Common word edit (.CopyWorkers UpdateState per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                UpdateState _Worker = new UpdateState { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = EditRowColumns(wordCommonEditModel.Columns), wordCommonEditModel = wordCommonEditModel };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Worker.UpdateComponents);
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), err);
            }
        }

        /// <summary>Delete word edit (.CopyWorkers DeleteState per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                DeleteState _Worker = new DeleteState { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = EditRowColumns(wordDeleteEditModel.Columns), wordDeleteEditModel = wordDeleteEditModel };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Worker.DeleteWords);
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), err);
            }
        }

        /// <summary>Replace word edit (.EditorData's ReplaceWordsInRow per row).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
            // The regex is built once from the find text and options and shared by all rows, as .cs's WordEditReplace (out).
            Regex _Regex = wordReplaceEditModel == null ? null : WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
            EditRows(aProgress, acc, Ids, wordReplaceEditModel?.Columns, (long id, string status, DataReaderItem item, ref ParameterArray para) => ReplaceWordsInRow(id, status, item, wordReplaceEditModel, _Regex, ref para), 125734);
        }

        /// <summary>Insert word edit (.EditorData's InsertWordsInRow per row).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
            EditRows(aProgress, acc, Ids, wordInsertEditModel?.Columns, (long id, string status, DataReaderItem item, ref ParameterArray para) => InsertWordsInRow(id, status, item, wordInsertEditModel, ref para), 125826);
        }

        /// <summary>Link edit (.EditorData's EditUrlsInRow per row).</summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            EditRows(aProgress, acc, Ids, aModel?.Columns, (long id, string status, DataReaderItem item, ref ParameterArray para) => EditUrlsInRow(id, status, item, aModel, ref para), 125914);
        }

        private delegate bool RowEdit(long id, string aLocalStatus, DataReaderItem item, ref ParameterArray para);

        // The row edits' run, in the steps of .CopyWorkers's UpdateState: per chunk (at most four at once) read the rows, edit
        // each, and write the changed ones with their editor tag and Update tag.
        private static void EditRows(Progress aProgress, long acc, List<long> Ids, List<SqlColumn> aColumns, RowEdit aEdit, int aErrorKey)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                SqlColumn[] _Columns = EditRowColumns(aColumns).ToArray();
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns, ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { return; }
                        ParameterArray parameters = new ParameterArray();
                        long id = (long)item[ComponentShortlabelchainEditor.ComponentID];
                        if (aEdit(id, (string)item[ComponentShortlabelchainEditor.LocalStatus], item, ref parameters))
                        {
                            WriteEditedRow(_Index, item, parameters);
                        }
                    }
                    AddChunkProgress(aProgress, list.Count);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(aErrorKey), ex);
            }
        }

        // Writes one edited row as .CopyWorkers's UpdateState does: EditorTag 0 becomes 2 (edited), and the row's tag is
        // inserted as an Update or updated in place.
        private static void WriteEditedRow(DBIndex _Index, DataReaderItem item, ParameterArray parameters)
        {
            long id = (long)item[ComponentShortlabelchainEditor.ComponentID];
            string newStatus = ResolveParameterValue((string)item[ComponentShortlabelchainEditor.LocalStatus], parameters);
            if ((int)item[ComponentShortlabelchainEditor.EditorTag] == 0)
            {
                parameters.Add(ComponentShortlabelchainEditor.EditorTag, new int?(2), false);
            }
            ComponentQueries.UpdateWhere(_Index, ComponentShortlabelchainEditor.ComponentID == id, new Parameters[] { (Parameters)parameters });
            if (IsEditorTagClear(_Index, item))
            {
                BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById(id, ETagType.Update, newStatus));
            }
            else
            {
                BTag.UpdateTag(_Index, id, ELocalMateriayType.ComponentShortlabelchain, (int)item[ComponentShortlabelchainEditor.EditorTag], newStatus, (long)item[ComponentShortlabelchainEditor.Repeat]);
            }
        }

        // Progress advances by the chunk size under a shared lock, as .CopyWorkers's UpdateState advances it.
        private static void AddChunkProgress(Progress aProgress, int aCount)
        {
            if (aProgress == null)
            { return; }
            lock (DefaultValueText)
            {
                int value = MyConvert.ToInt(aProgress.Value, 0);
                value += aCount;
                aProgress.SetValue(value);
            }
        }

        private sealed partial class DeleteState
        {
            // The delete word edit of one chunk (nothing held it; .sed.cs's 按词删除 is another version): .cs's
            // WordDeleteEdit per row, written as UpdateState writes.
            internal void DeleteWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns.ToArray(), ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    ParameterArray pa = new ParameterArray();
                    if (WordDeleteEdit((string)item[ComponentShortlabelchainEditor.LocalStatus], item, wordDeleteEditModel, ref pa))
                    {
                        WriteEditedRow(_Index, item, pa);
                    }
                }
                AddChunkProgress(aProgress, list.Count);
            }
        }

        /// <summary>Sets one column to a value on each row, with its validation (.BindType's UpdateLocalStatus and
        /// BuildEditorParameters per row, per chunk).</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            int successCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // Validation runs once for the new value and is shared by every chunk, as .EditorData's UpdataEditor (out).
                ValidResult _Valid = ComponentShortlabelchainValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                SqlColumn[] _Columns = EditRowColumns(new List<SqlColumn>()).ToArray();
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), list =>
                {
                    foreach (DataReaderItem item in ComponentQueries.SelectComponents(_Index, _Columns, ComponentShortlabelchainEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { return; }
                        long id = (long)item[ComponentShortlabelchainEditor.ComponentID];
                        int editorTag = (int)item[ComponentShortlabelchainEditor.EditorTag];
                        string localStatus = UpdateLocalStatus(_Valid, MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentShortlabelchainEditor.LocalStatus]), aColumn.Name);
                        ComponentQueries.UpdateWhere(_Index, ComponentShortlabelchainEditor.ComponentID == id, BuildEditorParameters(aColumn, aValue, editorTag, localStatus));
                        if (IsEditorTagClear(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentQueries.BuildTagParametersById(id, ETagType.Update, localStatus));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, id, ELocalMateriayType.ComponentShortlabelchain, editorTag, localStatus, (long)item[ComponentShortlabelchainEditor.Repeat]);
                        }
                        Interlocked.Increment(ref successCount);
                    }
                });
                // A cancel during the run reports zero even though chunks that already ran have been written.
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
            return successCount;
        }
    }

    public partial class BComponentShortlabelchain
    {
        // Moved word for word from BComponentShortlabelchain.cs (out): Copy, GetColumnText, and the common and delete
        // word edits of one row.
        #region 复制

        /// <summary>
        /// 复制
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder aCopyString = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return aCopyString;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command command = DataTables.ComponentShortlabelchainEditor.Select(mCopyColumn.ToArray());
                // All requested ids are loaded with one query; an empty list gives an empty text.
                command.WhereBuilder = DataTables.ComponentShortlabelchainEditor.ComponentID == list.ToArray();
                DataReader aReader = command.ExecuteDataReader(_Index);
                string aAName = AppConfig.AccountList.Find(m => m.AccId == acc)?.AName;
                // Shared counter of rows read since the last progress flush; it is reset to zero
                // after each flush, so the bar only moves in steps of AppConfig.LargeTaskCount,
                // and rows read after the last full step are never added to the progress value.
                int index = 0;
                foreach (DataReaderItem item in aReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return aCopyString;
                        }
                        Interlocked.Increment(ref index);
                        // Example: with LargeTaskCount = 500 and 1,230 rows, the progress goes up
                        // by 500 twice and the last 230 rows are not reported.
                        if (index >= AppConfig.LargeTaskCount)
                        {
                            // Read, add and write-back of the progress value must happen together
                            // under this lock, otherwise two flushes could read the same old value
                            // and one batch of rows would be lost from the count.
                            lock (ProgressLock)
                            {
                                int iIndex = MyConvert.ToInt(aProgress.Value, 0);
                                iIndex = iIndex + index;
                                aProgress.SetValue(iIndex);
                                index = 0;
                            }
                        }
                    }
                    // Each item starts on a new line, so the text begins with a line break; every
                    // field, including the last, is followed by the separator from message 26018.
                    aCopyString.AppendLine();
                    aCopyString.Append(aAName);
                    aCopyString.Append(StringResources.StringLookup.GetMessage(26018));
                    // Column order in the text follows mCopyColumn, which also chose the selected
                    // columns, so both must be kept in step.
                    foreach (SqlColumn column in mCopyColumn)
                    {
                        aCopyString.Append(GetColumnText(column, item));
                        aCopyString.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return aCopyString;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), err);
                return aCopyString;
            }
        }

        private static string GetColumnText(SqlColumn aColumn, DataReaderItem item)
        {
            // .cs's cases named the idea table's popularity, pause, finance and click-type constants, which the
            // short-label chain rows do not hold; each of its columns is copied as its text, as .cs's default does.
            return item[aColumn.Name].ToString();
        }
        #endregion 复制

        private static bool ApplyCommonWordEdit(long id, string aLocalStatus, DataReaderItem item, WordCommonEditModel wordCommonEditModel, ref ParameterArray pa)
        {
            bool result = true;
            try
            {
                string localStatusJson = null;
                // The stored validation status list is read once and updated for each changed
                // column, then written back as JSON with the other changed values.
                List<LocalStatusModel> listLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isEdit = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    Column _Columns = wordCommonEditModel.Columns[i].Column;
                    string cname = _Columns.Name;
                    switch (cname.ToLower())
                    {
                        // For columns a, b and c the helper builds a new value from the old text
                        // and the edit string; other columns get the edit string itself when the
                        // helper check passes.
                        case "a":
                        case "b":
                        case "c":
                            {
                                // With IsSkipNull set, empty cells are left as they are.
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(item[cname]))
                                {
                                    continue;
                                }
                                WordEditResult wResult = WordEditHelper.WordEditCommonHttp(item[cname], wordCommonEditModel.CommonString);
                                string val = wResult.NewValue;
                                if (wResult.Result)
                                {
                                    pa.Add(_Columns, val);
                                    listLocalStatus = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(_Columns, val), listLocalStatus, cname);
                                    // result is always true here, so this just records that
                                    // something changed.
                                    isEdit |= result;
                                }
                            }
                            break;
                        default:
                            {
                                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(item[cname]))
                                {
                                    continue;
                                }
                                if (WordEditHelper.WordEditCommon(item[cname], wordCommonEditModel.CommonString).Result)
                                {
                                    pa.Add(_Columns, wordCommonEditModel.CommonString);
                                    listLocalStatus = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(_Columns, wordCommonEditModel.CommonString), listLocalStatus, cname);
                                    isEdit |= result;
                                }
                            }
                            break;
                    }
                }
                // With no change nothing is added, and the caller writes nothing.
                if (!isEdit)
                {
                    return isEdit;
                }
                localStatusJson = MyJson.SerializeObject(listLocalStatus, "");
                pa.Add(DataTables.ComponentShortlabelchainEditor.LocalStatus, localStatusJson);
                return isEdit;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), err);
                return false;
            }
        }

        private static bool WordDeleteEdit(string aLocalStatus, DataReaderItem item, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray pa)
        {
            bool result = true;
            try
            {
                string localStatusJson = null;
                List<LocalStatusModel> listLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isEdit = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    Column _Columns = wordDeleteEditModel.Columns[i].Column;
                    string cname = _Columns.Name;
                    string lower = cname.ToLower();
                    // Empty cells are skipped, so only fields holding text are cleared to an empty
                    // string and validated again.
                    if (string.IsNullOrEmpty(item[cname]))
                    {
                        continue;
                    }
                    // Each field that is cleared is validated as empty, and its entry in the
                    // status list is updated.
                    pa.Add(_Columns, "");
                    listLocalStatus = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(_Columns, ""), listLocalStatus, cname);
                    isEdit |= result;
                }
                if (!isEdit)
                {
                    return isEdit;
                }
                localStatusJson = MyJson.SerializeObject(listLocalStatus, "");
                pa.Add(DataTables.ComponentShortlabelchainEditor.LocalStatus, localStatusJson);
                return isEdit;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), err);
                return false;
            }
        }

        // Moved word for word from BComponentShortlabelchain.EditorData.cs (out): the replace, insert and link edits of one row,
        // ResolveParameterValue and InsertParameters (.CopyWorkers's UpdateState).
      [MethodImpl(MethodImplOptions.NoInlining)] private static bool ReplaceWordsInRow(long groupid, string aEdLocal, DataReaderItem item, WordReplaceEditModel wordReplaceEditModel, Regex reg, ref ParameterArray para)
      {
         try
         {
            string _aEdLocal = null ;

            // The stored local status arrives as JSON in the second selected column; it is rebuilt
            // here so per-column validation results can be merged into it.
            List<LocalStatusModel> aArrList = MyJson.Deserialize<List<LocalStatusModel>>(aEdLocal) ;

            bool _Flag = false ;

            for (int i = 0 ; i < wordReplaceEditModel.Columns.Count ; i++)
            {
               Column item2       = wordReplaceEditModel.Columns[i].Column ;
               string item2Value = item2.Name ;
               // The regex is matched against the current cell text, and a column is staged only
               // when WordEditReplace reports a change, so untouched columns keep their stored
               // value and validation state.
               WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string) item[item2Value], wordReplaceEditModel.ReplaceString, reg) ;
               if (wordEditResult.Result)
               {
                  para.Add(item2, wordEditResult.NewValue, false) ;

                  // Each edited column revalidates its new value and merges the result into the
                  // row's local status list under that column's name, replacing the prior entry
                  // for the column rather than appending a duplicate.
                  aArrList = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(item2, wordEditResult.NewValue), aArrList, item2Value) ;
                  _Flag    |= true ;

               }
            }

            // When no column changed, nothing is staged for the local status either, so the caller
            // skips the update and the row's progress count.
            if (!_Flag) return _Flag ;

            _aEdLocal = MyJson.SerializeObject(aArrList) ;
            // Local status is written back as JSON in the same parameter set, so the column values
            // and their validation state land in one update.
            para.Add(ComponentShortlabelchainEditor.LocalStatus, _aEdLocal, false) ;

            return _Flag ;
         }
         catch (Exception ex)
         {
            // Any failure in one row is logged and reported as "not changed", so a bad row never
            // stops the parallel batch.
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex) ;
            return false ;
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)] private static bool InsertWordsInRow(long groupid, string aEdLocal, DataReaderItem item, WordInsertEditModel wordInsertEditModel, ref ParameterArray para)
      {
         try
         {
            string _aEdLocal = null ;

            List<LocalStatusModel> aArrList = MyJson.Deserialize<List<LocalStatusModel>>(aEdLocal) ;

            bool _Flag = false ;

            for (int i = 0 ; i < wordInsertEditModel.Columns.Count ; i++)
            {
               Column item2       = wordInsertEditModel.Columns[i].Column ;
               string item2Value = item2.Name ;

               WordEditResult wordEditResult ;

               // The column matching this looked-up name is treated as a link and uses the
               // HTTP-aware insert; every other column gets plain word insertion.
               if (item2Value.ToLower() != StringResources.StringLookup.GetMessage(3716))
               {
                  // With skip-empty set, null or empty cells are left as they are instead of
                  // gaining only the inserted text.
                  if (wordInsertEditModel.IsSkipNull)
                  {
                     if (string.IsNullOrEmpty((string) item[item2Value])) continue ;
                  }

                  wordEditResult = WordEditHelper.WordEditInsert((string) item[item2Value], wordInsertEditModel.InsertString, wordInsertEditModel.Post) ;
                  // A column that the insert does not change is skipped, so it is neither written
                  // nor revalidated.
                  if (!wordEditResult.Result) continue ;

                  para.Add(item2, wordEditResult.NewValue, false) ;
                  aArrList = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(item2, wordEditResult.NewValue), aArrList, item2Value) ;
                  _Flag = true ;
               }
               else
               {
                  if (wordInsertEditModel.IsSkipNull)
                  {
                     if (string.IsNullOrEmpty((string) item[item2Value])) continue ;
                  }

                  wordEditResult = WordEditHelper.WordEditInsertHttp((string) item[item2Value], wordInsertEditModel.InsertString, wordInsertEditModel.Post) ;
                  if (!wordEditResult.Result) continue ;

                  para.Add(item2, wordEditResult.NewValue, false) ;
                  aArrList = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(item2, wordEditResult.NewValue), aArrList, item2Value) ;
                  _Flag = true ;
               }

            }

            if (!_Flag) return _Flag ;

            _aEdLocal = MyJson.SerializeObject(aArrList) ;
            para.Add(ComponentShortlabelchainEditor.LocalStatus, _aEdLocal, false) ;

            return _Flag ;
         }
         catch (Exception ex)
         {
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex) ;
            return false ;
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)] private static bool EditUrlsInRow(long groupid, string aEdLocal, DataReaderItem item, URLEditModel wordInsertEditModel, ref ParameterArray para)
      {
         try
         {
            string _aEdLocal = null ;

            List<LocalStatusModel> aArrList = MyJson.Deserialize<List<LocalStatusModel>>(aEdLocal) ;

            bool _Flag = false ;
            for (int i = 0 ; i<wordInsertEditModel.Columns.Count ; i++)
            {
               #region 编辑网址
               Column item2        = wordInsertEditModel.Columns[i].Column ;
               string  item2Value = item2.Name ;
               // Only the column matching this looked-up name goes through plain link editing;
               // every other selected column uses the HTTP-aware edit.
               if (item2Value.ToLower() == StringResources.StringLookup.GetMessage(4506))
               {
                  if (wordInsertEditModel.IsSkipNull)
                  {
                     if (string.IsNullOrEmpty((string) item[item2Value])) continue ;
                  }

                  //编辑网址
                  URLEditResult wordEditResult = URLEditHelper.URLEdit((string) item[item2Value], wordInsertEditModel) ;
                  if (!wordEditResult.Result) continue ;

                  // A result equal to the current cell counts as no change, so rows whose links
                  // already match are neither rewritten nor counted.
                  if (wordEditResult.NewValue.Equals((string) item[item2Value])) continue ;

                  _Flag = true ;

                  para.Add(item2, wordEditResult.NewValue, false) ;
                  aArrList = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(item2, wordEditResult.NewValue), aArrList, item2Value) ;
               }
               else
               {
                  if (wordInsertEditModel.IsSkipNull)
                  {
                     if (string.IsNullOrEmpty((string) item[item2Value])) continue ;
                  }

                  // Non-matching columns are edited with the HTTP variant and follow the same
                  // skip-empty and no-change rules as the branch above.
                  URLEditResult wordEditResult = URLEditHelper.URLEditHttp((string) item[item2Value], wordInsertEditModel) ;
                  if (!wordEditResult.Result) continue ;

                  if (wordEditResult.NewValue.Equals((string) item[item2Value])) continue ;

                  _Flag = true ;

                  para.Add(item2, wordEditResult.NewValue, false) ;
                  aArrList = ValidCommon.GetLocalStatusModel(ComponentShortlabelchainValid.ValidColumn(item2, wordEditResult.NewValue), aArrList, item2Value) ;
               }

               #endregion

            }

            if (!_Flag) return _Flag ;

            _aEdLocal = MyJson.SerializeObject(aArrList) ;
            para.Add(ComponentShortlabelchainEditor.LocalStatus, _aEdLocal, false) ;

            return _Flag ;
         }
         catch (Exception ex)
         {
            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex) ;
            return false ;
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)] private static string ResolveParameterValue(string aValue, ParameterArray aParas)
      {
         string _Value = aValue ;
         // When a new local status has already been staged, that pending value wins over the one
         // passed in, so callers see the state about to be saved.
         Parameter para = QuaveNor.Extensions.Find(aParas.ToArray(), p => p.Name == ComponentShortlabelchainEditor.LocalStatus.Name) ;
         if (para != null)
         {
            _Value = para.Values[0].ToString() ;
         }

         // Either of these two looked-up marker values is normalised to an empty string.
         if (_Value.Equals(StringResources.StringLookup.GetMessage(125974)) || _Value.Equals(StringResources.StringLookup.GetMessage(125986)))
         {
            _Value = string.Empty ;
         }

         return _Value ;
      }

      [MethodImpl(MethodImplOptions.NoInlining)] private static void InsertParameters(DBIndex aIndex, ParameterArray aParas, long aParentId, string aName)
      {
         // A new local id is taken first because the default parameters, the tag and the component
         // list entry all have to share it.
         long addId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea) ;
         Parameter[] defaultParas = ComponentQueries.GetComponentParameters(aIndex, aParentId, addId) ;
         List<Parameter> paraList = aParas.ToArray().ToList() ;
         // Caller-supplied parameters take precedence, and defaults only fill in the names the
         // caller left out.
         foreach (Parameter para in defaultParas)
         {
            if (paraList.Find(p => p.Name == para.Name) == null)
            {
               paraList.Add(para) ;
            }
         }

         // The row is inserted before its tag and list entry, which both refer to the new id.
         ComponentShortlabelchainEditor.Insert(paraList.ToArray()).ExecuteNonQuery(aIndex) ;
         BTag.InsertTag(aIndex, addId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentShortlabelchain, aName, StringResources.StringLookup.GetMessage(25322)) ;
         BComponentList.Insert(aIndex, addId, 105003) ;
      }
    }
}
