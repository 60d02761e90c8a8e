using ComponentEditors;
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using Table = Prilarix.Data.V3.HuiChuan;

    // The entry points the 033 goods-card screen calls, each starting the family's .CopyWorkers/.EditWorkers/.SyncWorker worker per chunk
    // (nothing created them; BComponentGoodsCard.cs/.EditorData hold another version's API and stay out), in the form of
    // BComponentShortChain.Screen; Copy, FormatColumnValue and the row edits WordEditCommon/ApplyWordEditDelete moved word
    // for word from .cs, DistinctColumns, the row edits, ResolveParameterValue, InsertMaterialParameters and
    // BuildSelectCommand from .EditorData (FormatColumnValue's price/pause/company cases named columns the editor lacks: dropped).
    public partial class BComponentGoodsCard
    {
        // The component template id the .CopyWorkers workers write to the component list: the goods card's 105053, as .EditorData's
        // InsertMaterialParameters writes it.
        private static class EComponentType
        {
            public const int GoodsCard = (int)Prilarix.HuiChuan.Model.ETemplateType.ComponentGoodsCard;
        }

        // The lock .CopyWorkers's ComponentSyncTask takes around the shared progress value.
        private static readonly object SyncLockText = new object();

        /// <summary>Restores the rows from the platform (.SyncWorker BatchProgressState per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            BatchProgressState _Worker = new BatchProgressState { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.SyncComponentGoodsCards);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers ComponentCopier / PasteCutSourceState per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // As .cs's PasteCopied (out): one select command per call, rebound with each chunk's ids.
                Command _SelectCommand = ComponentGoodsCardEditor.Select(SelectColumns.ToArray());
                InsertContext _CopyContext = new InsertContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                PasteCutState _CutContext = new PasteCutState { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                        {
                            new ComponentCopier { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, Context = _CopyContext }.CopyComponents(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut)
                        {
                            new PasteCutSourceState { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, Context = _CutContext }.SyncComponentTags(ids);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("粘贴出现异常！", e);
            }
        }

        /// <summary>Deletes the rows (.CopyWorkers ComponentSyncTask).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            ComponentSyncTask _Worker = new ComponentSyncTask { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = "删除批量" };
            // The worker is handed the whole list, so one pass covers every id.
            _Worker.SyncComponentIds(list);
            return _Worker._Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers CopyComponentsTask per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            CopyComponentsTask _Worker = new CopyComponentsTask { aProgress = aProgress, acc = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyComponentsForAccount);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets one column to a value (.EditWorkers ColumnValueUpdater per chunk).</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ColumnValueUpdater _Worker = new ColumnValueUpdater { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = ComponentGoodsCardValid.ValidColumn(aColumn, aValue) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.ApplyColumnUpdate);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.UpdataEditor", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Common word edit (.CopyWorkers ApplyEditsTask per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel _Model = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ApplyEditsTask _Worker = new ApplyEditsTask { aProgress = aProgress, acc = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordCommonEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        /// <summary>Delete word edit (.EditWorkers DeleteBatchWorker per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel _Model = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                DeleteBatchWorker _Worker = new DeleteBatchWorker { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordDeleteEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessDeleteBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        /// <summary>Replace word edit (.EditWorkers ReplaceBatchWorker per chunk).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel _Model = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // The regex is built once and shared by all chunks, as .cs's WordEditReplace (out) builds it.
                ReplaceBatchWorker _Worker = new ReplaceBatchWorker { aProgress = aProgress, Accumulator = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordReplaceEditModel = _Model, _Regex = WordEditHelper.GetWordEditRegex(_Model.FindString, _Model.ROpt) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessReplaceBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        /// <summary>Insert word edit (.EditWorkers InsertBatchWorker per chunk).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel _Model = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                InsertBatchWorker _Worker = new InsertBatchWorker { aProgress = aProgress, Accumulator = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(_Model.Columns), wordInsertEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessInsertBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        /// <summary>Link edit (.EditWorkers UrlBatchWorker per chunk).</summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                UrlBatchWorker _Worker = new UrlBatchWorker { aProgress = aProgress, Accumulator = acc, aModel = aModel, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = DistinctColumns(aModel.Columns) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessUrlBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        /// <summary>
        /// 复制组件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Output layout: each row starts on a new line, then the account name and a tab, then
            // every copy column followed by a tab. So the text begins with a line break and each
            // row ends with a tab. For example, with two copy columns a row reads
            // "\r\nAcc\tv1\tv2\t".
            StringBuilder strBld = new StringBuilder();
            try
            {
                //进度条
                if (aProgress?.IsCancel == true)
                {
                    return strBld;
                }
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                // A single query fetches all requested ids with an IN-style match. Ids with no row
                // add nothing to the text.
                var _SelectCommand = ComponentGoodsCardEditor.Select(mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = ComponentGoodsCardEditor.ComponentID == list.ToArray();
                DataReader _Reader = _SelectCommand.ExecuteDataReader(_Index);

                // The name is looked up from the configured account list. An unknown account
                // leaves the name column empty.
                string accountName = AppConfig.AccountList
                    .Find((a) => a.Aid == acc)?.AName;

                int _ProcessCount = 0;
                foreach (var it in _Reader.Read())
                {
                    //进度条
                    if (aProgress != null)
                    {
                        // Cancelling returns the rows gathered so far, not an empty result.
                        if (aProgress.IsCancel == true) return strBld;

                        Interlocked.Increment(ref _ProcessCount);
                        // Progress is pushed in steps of AppConfig.LargeTaskCount rows, to keep
                        // the shared lock out of the per-row path.
                        if (_ProcessCount >= AppConfig.LargeTaskCount)
                        {
                            lock (ProgressLock)
                            {
                                var v = MyConvert.ToInt(aProgress.Value, 0);
                                v += _ProcessCount;
                                aProgress.SetValue(v);
                                _ProcessCount = 0;
                            }
                        }
                    }
                    strBld.AppendLine();
                    strBld.Append(accountName);
                    strBld.Append("\t");

                    // The column order of mCopyColumn fixes the column order of the pasted text.
                    foreach (var it1 in mCopyColumn)
                    {
                        strBld.Append(FormatColumnValue(it1, it));
                        strBld.Append("\t"); 
                    }
                }
                return strBld;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("复制出现异常！", e);
                return strBld;
            }
        }

        /// <summary>
        /// 复制一条数据的某个属性的值（调用该方法前需进行判空是否为需要忽略的列）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            switch (a.Name)
            {
                case nameof(ComponentGoodsCardEditor.LocalStatus):
                    // The local status JSON is turned into its summary text through the out
                    // parameter. The return value is not used.
                    Common.GetCommonType.GetFinanceStateDesc(b[a.Name], out string sSummary);
                    return sSummary;
                default:
                    // Any other column is copied as its plain string value.
                    return b[a.Name].ToString();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> aColumnsResult = new List<SqlColumn>();

            aColumnsResult.AddRange(BaseColumns);
            foreach (var item in aColumns)
            {
                // Names are compared with ==, which is ordinal and case-sensitive, so "CgUrl" and
                // "cgurl" would both be kept.
                if (aColumnsResult.Find(s => s.Name == item.Name) is null)
                {
                    aColumnsResult.Add(item);
                }
            }
            return aColumnsResult.Distinct().ToList();
        }

        /// <summary>
        /// 构造编辑语句
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool WordEditCommon(long iId, string sJson, DataReaderItem aReader,
            WordCommonEditModel aEditMode, ref ParameterArray aParam)
        {
            // Used only to set bCR once a column has actually been changed.
            bool b = true;
            try
            {
                string sLocalStatus = null;

                //序列化
                var list = MyJson.Deserialize<List<LocalStatusModel>>(sJson);
                bool bCR = false;
                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    var column = aEditMode.Columns[i].Column;
                    string columnName = column.Name;

                    string _Value = (string)aReader[columnName];

                    string sValue = null;

                    // The switch uses the lowercased column name. The "" case matches only a
                    // column with an empty name. Every named column goes to default.
                    switch (columnName.ToLower())
                    {
                        case "":
                            
                            // With IsSkipNull set, empty cells are left as they are and do not
                            // count as a change.
                            if (aEditMode.IsSkipNull && string.IsNullOrEmpty(_Value))
                            {
                                bCR |= false;
                                continue;
                            }
                            var result = new WordEditResult();
                            // This branch writes the helper's NewValue. The default branch writes
                            // CommonString itself.
                            result = WordEditHelper.WordEditCommonHttp(_Value, aEditMode.CommonString);
                            sValue = result.NewValue;
                            // A failed edit leaves the column out of the update.
                            if (result.Result == false)
                            {
                                continue;
                            }
                            aParam.Add(column, sValue);

                            list = Valid.ValidCommon.GetLocalStatusModel(
                                Valid.ComponentGoodsCardValid.ValidColumn(column, sValue), list, columnName);

                            bCR |= b;
                            break;
                        default:
                            if (aEditMode.IsSkipNull && string.IsNullOrEmpty(_Value))
                            {
                                bCR |= false;
                                continue;
                            }

                            // The helper result only decides whether the column changes. When it
                            // does, the whole cell is replaced by CommonString.
                            bool bResult = WordEditHelper.WordEditCommon(_Value, aEditMode.CommonString).Result;
                            if (bResult == false)
                            {
                                continue;
                            }

                            aParam.Add(column, aEditMode.CommonString);

                            // Validation for the new value is merged into the status list under
                            // this column's name.
                            list = Valid.ValidCommon.GetLocalStatusModel(
                            Valid.ComponentGoodsCardValid.ValidColumn(column, aEditMode.CommonString), list, columnName);

                            bCR |= b;
                            break;
                    }
                }
                // No changed column means no parameters are added, and the caller skips the row.
                if (!bCR)
                {
                    return bCR;
                }
                sLocalStatus = MyJson.SerializeObject(list);
                // The merged status list is always written together with the changed columns.
                aParam.Add(ComponentGoodsCardEditor.LocalStatus, sLocalStatus);
               
                return bCR;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量编辑-普通模式-组合SQL语句出现异常！", ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑-删除关键字模式
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordEditDelete(string sJson, DataReaderItem aReader,
            WordDeleteEditModel aEditMode, ref ParameterArray aParam)
        {
            // Used only to set bCR once a column has actually been cleared.
            bool b = true;
            try
            {
                string sLocalStatus = null;

                //序列化
                var list = MyJson.Deserialize<List<LocalStatusModel>>(sJson);
                bool bCR = false;
                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    var column = aEditMode.Columns[i].Column;
                    string columnName = column.Name;

                    string _Value = (string)aReader[columnName];

                    // There are no special cases, so every chosen column is handled the same way.
                    switch (columnName)
                    {
                        default:
                            // Columns that are already empty are not written and do not count as a
                            // change.
                            if (string.IsNullOrEmpty(_Value))
                            {
                                bCR |= false;
                                continue;
                            }
                            // Clearing a column means setting it to an empty string, not to null.
                            aParam.Add(column, "");

                            //加入本地状态
                            list = Valid.ValidCommon.GetLocalStatusModel(
                                Valid.ComponentGoodsCardValid.ValidColumn(column, ""), list, columnName);

                            bCR |= b;
                            break;
                    }
                }
                if (!bCR)
                {
                    return bCR;
                }
                // The status list is written only when at least one column was cleared.
                sLocalStatus = MyJson.SerializeObject(list);
                aParam.Add(ComponentGoodsCardEditor.LocalStatus, sLocalStatus);

                return bCR;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量编辑-删除关键字模式-组合SQL语句出现异常！", ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool UrlEditColumns(long editorId, string strLocalStatus, DataReaderItem t, URLEditModel aModel, ref ParameterArray aParameters)
        {
            bool haveParameter = false;

            try
            {

                var localObj = MyJson.Deserialize<List<LocalStatusModel>>(strLocalStatus);
                string newValue = null;


                foreach (SqlColumn aColumn in aModel.Columns)
                {
                    Column column = aColumn.Column;
                    string colName = column.Name;
                    // Only the cgurl column goes through URLEdit. Every other chosen column is
                    // treated as a plain http link.
                    if (colName.ToLower() == "cgurl")
                    {
                        // Under IsSkipNull, both null and empty values are left untouched.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)t[colName]))
                        {
                            continue;
                        }

                        URLEditResult result = URLEditHelper.URLEdit((string)t[colName], aModel);
                        // Results equal to the stored text are dropped, so a no-op edit writes
                        // nothing and leaves LocalStatus unchanged.
                        if (!result.Result || result.NewValue.Equals((string)t[colName]))
                        {
                            continue;
                        }
                        haveParameter = true;
                        aParameters.Add(column, result.NewValue);

                        // Each changed column's validation result is merged into the status list
                        // under the column's name, so later columns build on earlier merges.
                        localObj = ValidCommon.GetLocalStatusModel(ComponentGoodsCardValid.ValidColumn(column, result.NewValue), localObj, colName);
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)t[colName]))
                        {
                            continue;
                        }

                        URLEditResult result = URLEditHelper.URLEditHttp((string)t[colName], aModel);
                        if (!result.Result || result.NewValue.Equals((string)t[colName]))
                        {
                            continue;
                        }
                        haveParameter = true;
                        aParameters.Add(column, result.NewValue);

                        localObj = ValidCommon.GetLocalStatusModel(ComponentGoodsCardValid.ValidColumn(column, result.NewValue), localObj, colName);
                    }
                }


                // When nothing changed, LocalStatus is not re-serialized, which avoids an update
                // whose only content is the status.
                if (!haveParameter)
                {
                    return haveParameter;
                }
                // LocalStatus is added last, after every edited column, so it reflects all
                // validations of this row.
                newValue = MyJson.SerializeObject(localObj, "");
                aParameters.Add(Table.ComponentGoodsCardEditor.LocalStatus, newValue);
                return haveParameter;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.GetParameterForEditUrl", ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool InsertWordEditColumns(long editorId, string strLocalStatus, DataReaderItem t, WordInsertEditModel aModel, ref ParameterArray parameters)
        {
            try
            {

                bool haveParameter = false;
                var localObj = MyJson.Deserialize<List<LocalStatusModel>>(strLocalStatus);
                string newValue = null;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Column column = aModel.Columns[i].Column;
                    string colName = column.Name;
                    if (colName.ToLower() == "cgurl")
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)t[colName]))
                        {
                            continue;
                        }

                        // cgurl gets the http-aware insert. Other columns get plain text insertion
                        // with the same InsertString and Post.
                        WordEditResult result = WordEditHelper.WordEditInsertHttp((string)t[colName], aModel.InsertString, aModel.Post);
                        if (!result.Result)
                        {
                            continue;
                        }
                        parameters.Add(column, result.NewValue);
                        localObj = ValidCommon.GetLocalStatusModel(ComponentGoodsCardValid.ValidColumn(column, result.NewValue), localObj, colName);
                        haveParameter = true;
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)t[colName]))
                        {
                            continue;
                        }

                        WordEditResult result = WordEditHelper.WordEditInsert((string)t[colName], aModel.InsertString, aModel.Post);
                        if (!result.Result)
                        {
                            continue;
                        }
                        parameters.Add(column, result.NewValue);
                        localObj = ValidCommon.GetLocalStatusModel(ComponentGoodsCardValid.ValidColumn(column, result.NewValue), localObj, colName);
                        haveParameter = true;
                    }
                }

                if (!haveParameter)
                {
                    return haveParameter;
                }
                newValue = MyJson.SerializeObject(localObj, "");
                parameters.Add(Table.ComponentGoodsCardEditor.LocalStatus, newValue);
                return haveParameter;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.GetParameterForEditUrl", ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ReplaceWordEditColumns(long editorId, string strLocalStatus, DataReaderItem t, WordReplaceEditModel aModel, Regex regejx, ref ParameterArray parameters)
        {
            // The value is reset to false inside the try. The initial true never escapes, because
            // the catch returns false.
            bool haveParameter = true;
            try
            {
                var localObj = MyJson.Deserialize<List<LocalStatusModel>>(strLocalStatus);
                string newValue = null;
                haveParameter = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Column column = aModel.Columns[i].Column;
                    string colName = column.Name;



                    WordEditResult result = WordEditHelper.WordEditReplace((string)t[colName], aModel.ReplaceString, regejx);
                    if (!result.Result)
                    {
                        continue;
                    }
                    // The extra false argument is passed only for replaced values. Its meaning
                    // lives in ParameterArray.Add.
                    parameters.Add(column, result.NewValue, false);
                    localObj = ValidCommon.GetLocalStatusModel(ComponentGoodsCardValid.ValidColumn(column, result.NewValue), localObj, colName);
                    haveParameter = true;
                }
                if (!haveParameter)
                {
                    return haveParameter;
                }
                newValue = MyJson.SerializeObject(localObj, "");
                parameters.Add(Table.ComponentGoodsCardEditor.LocalStatus, newValue);
                return haveParameter;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.GetParameterForWordEditRpraces", ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ResolveParameterValue(string ggPath1, ParameterArray parameters)
        {
            string _ggPath1 = ggPath1;

            Parameter para = parameters.ToArray().Find(x => x.Column.Name.Equals(Table.ComponentGoodsCardEditor.LocalStatus.Name, StringComparison.OrdinalIgnoreCase));
            if (para is not null)
            {
                // Only the first value of the parameter is used.
                _ggPath1 = para.Values[0].ToString();
            }

            if (_ggPath1.Equals("/各种程序.A..。") ||
                _ggPath1.Equals("/百度推广.xlsx.A."))
            {
                _ggPath1 = string.Empty;
            }
            return _ggPath1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetColumnParameterValue(string company, ParameterArray parameters, Column aColumn)
        {
            string _Company = company;

            Parameter para = parameters.ToArray().Find(x => x.Column.Name.Equals(aColumn.Name, StringComparison.OrdinalIgnoreCase));
            if (para is not null)
            {
                _Company = para.Values[0].ToString();
            }

            return _Company;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertMaterialParameters(DBIndex index, ParameterArray parameters, long id, string strLocalStatus)
        {
            long materialId = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] paras = EditorQueries.LoadEditorValuesById(index, id, materialId);
            List<Parameter> temp = parameters.ToArray().ToList();

            foreach (Parameter para in paras)
            {

                // Name matching ignores case, so a queued column always shadows the loaded one of
                // the same name.
                if (temp.Find(x => x.Column.Name.Equals(para.Column.Name, StringComparison.OrdinalIgnoreCase)) is null)
                {
                    temp.Add(para);
                }
            }

            // Order matters: the editor row, then its add tag, then the component list entry, all
            // under the same new id.
            Table.ComponentGoodsCardEditor.Insert(temp.ToArray()).ExecuteNonQuery(index);
            BTag.InsertTag(index, materialId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsCard, strLocalStatus);

            BComponentList.Insert(index, materialId, 105053);

        }

        /// <summary>
        /// 查询（【本地状态】、编辑器ID、编辑器标签）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command BuildSelectCommand(List<long> groupIds, params Column[] aColumn)
        {
            List<SqlColumn> aColumns = new List<SqlColumn>();
            foreach (var item in aColumn)
            {
                aColumns.Add(item);
            }
            aColumns.Add(Table.ComponentGoodsCardEditor.ComponentID);
            aColumns.Add(Table.ComponentGoodsCardEditor.LocalStatus);
            aColumns.Add(Table.ComponentGoodsCardEditor.EditorTag);

            Command acommand = Table.ComponentGoodsCardEditor.Select(aColumns.ToArray());

            if (groupIds is not null && groupIds.Count > 0)
            {
                acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == groupIds.ToArray();
            }

            return acommand;
        }
    }
}
