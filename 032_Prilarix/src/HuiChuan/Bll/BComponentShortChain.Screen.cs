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

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using ComponentShortChainValid = Prilarix.LanmeNia.Valid.ComponentShortChainValid;

    // The entry points the 033 short-chain screen calls, each starting the family's .CopyWorkers/.EditWorkers/.Queries worker per chunk
    // (nothing created them; BComponentShortChain.cs/.EditorData/.BindType hold another version's API and stay out), in the form of
    // BComponentServiceBooking.Screen; and the row helpers those workers call, moved word for word from .cs/.EditorData/.Columns.
    public partial class BComponentShortChain
    {
        // The .CopyWorkers/.EditWorkers workers' shared lock (_Lock): one object for the family, as .cs's Delete locks its chunks.
        private static readonly object _Lock = new object();

        // ShortChainBaseColumns: the fixed columns MergeColumns puts before the edited ones: those the .CopyWorkers/.EditWorkers workers then read
        // from each row (ComponentID, EditorTag, LocalStatus, Repeat).
        private static readonly List<SqlColumn> ShortChainBaseColumns = new List<SqlColumn> { ComponentShortChainEditor.ComponentID, ComponentShortChainEditor.EditorTag, ComponentShortChainEditor.LocalStatus, ComponentShortChainEditor.Repeat };

        /// <summary>Restores the rows from the platform (.Queries ComponentShortChainWorker per chunk).</summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            ComponentShortChainWorker _Worker = new ComponentShortChainWorker { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.ProcessShortChainIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers ComponentCopyWorker / ComponentMoveWorker per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                Command _SelectCommand = ComponentShortChainEditor.Select(ReadColumns.ToArray());
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    // As .cs's CopyComponents (out): a paste into another account binds the rows to it.
                    Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                    if (_Acc != aTargetAccount)
                    {
                        keyValuePairs[ComponentShortChainEditor.ComponentBindings] = aTargetAccount;
                        keyValuePairs[ComponentShortChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                        {
                            new ComponentCopyWorker { _SourceIndex = _SourceIndex, keyValuePairs = keyValuePairs, CopyContext = new CopyTargetContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.CopyComponents(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut)
                        {
                            new ComponentMoveWorker { _SourceIndex = _SourceIndex, Context = new CutState { aProgress = progress, aTargetAccount = aTargetAccount, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.MoveComponents(ids);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴", ex);
            }
        }

        /// <summary>Deletes the rows (.CopyWorkers ComponentDeleteWorker).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            ComponentDeleteWorker _Worker = new ComponentDeleteWorker { aProgress = aProgress, list = list, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = "" };
            // The worker selects by its whole list, so one pass covers every chunk.
            _Worker.DeleteComponents(list);
            return _Worker._Count;
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers ComponentImportWorker per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            ComponentImportWorker _Worker = new ComponentImportWorker { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.ImportComponents);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // As .cs's DeleteReAdd (out) ends.
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets one column to a value (.EditWorkers ValueValidationWorker per chunk).</summary>
        public static int UpdataEditor(long accId, List<long> aId, Data.V3.Column aColumn, object aValue, Progress aProgress)
        {
            ValueValidationWorker _Worker = new ValueValidationWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = ComponentShortChainValid.ValidColumn(aColumn, aValue) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.ValidateValues);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the binding of the rows (.EditWorkers BindLevelWorker per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindLevelWorker _Worker = new BindLevelWorker { aProgress = aProgress, aBindLevel = aBindLevel, aBindIDs = aBindIDs, _Index = DBKeyHelper.GetDBIndex(accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.ProcessBindings);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Common word edit (.CopyWorkers ComponentUpdateWorker per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel _Model = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentUpdateWorker _Worker = new ComponentUpdateWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = MergeColumns(_Model.Columns), wordCommonEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.UpdateComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加及修改", ex);
            }
        }

        /// <summary>Delete word edit (.EditWorkers ComponentRemoveContext per chunk).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel _Model = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                ComponentRemoveContext _Worker = new ComponentRemoveContext { aProgress = aProgress, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = MergeColumns(_Model.Columns), wordDeleteEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessDeleteEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        /// <summary>Replace word edit (.EditWorkers ReplaceEditWorker per chunk).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel _Model = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // The regex is built once and shared by all chunks, as .cs's WordEditReplace (out) builds it.
                ReplaceEditWorker _Worker = new ReplaceEditWorker { aProgress = aProgress, accuracy = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = MergeColumns(_Model.Columns), wordReplaceEditModel = _Model, _Regex = WordEditHelper.GetWordEditRegex(_Model.FindString, _Model.ROpt) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessReplaceEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        /// <summary>Insert word edit (.EditWorkers InsertEditWorker per chunk).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel _Model = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                InsertEditWorker _Worker = new InsertEditWorker { aProgress = aProgress, accuracy = acc, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = MergeColumns(_Model.Columns), wordInsertEditModel = _Model };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessInsertEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
        }

        /// <summary>Link edit (.EditWorkers UrlEditWorker per chunk).</summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                UrlEditWorker _Worker = new UrlEditWorker { aProgress = aProgress, accuracy = acc, aModel = aModel, Ids = Ids, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = MergeColumns(aModel.Columns) };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
            }
        }

        // URL(acc, localStatus, row, model, ref parameters) (.EditWorkers UrlEditWorker): the link edit of one row, UrlEditRow.
        static bool URL(long id, string localStatus, DataReaderItem dItem, URLEditModel UrlEdit, ref ParameterArray _Para) => UrlEditRow(id, localStatus, dItem, UrlEdit, ref _Para);

        // Moved word for word from BComponentShortChain.cs (out): Copy, FormatColumnValue, and the common and delete
        // word edits of one row.
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return builder;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Copy reads mCopyColumn, so that list must be filled before the method is called;
                // while it is null this throws and the builder is returned empty.
                Data.V3.Command _SelectCommand = ComponentShortChainEditor.Select(mCopyColumn.ToArray());
                _SelectCommand.WhereBuilder = ComponentShortChainEditor.ComponentID == list.ToArray();
                DataReader reader = _SelectCommand.ExecuteDataReader(_Index);
                string accName = AppConfig.AccountList.Find(p => p.AccId == acc)?.AName;
                int _Count = 0;

                foreach (var dr in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return builder;
                        }
                        Interlocked.Increment(ref _Count);
                        // The progress bar moves only once per LargeTaskCount rows, and any
                        // remainder below that is never reported.
                        if (_Count >= AppConfig.LargeTaskCount) //大于阈值更新一次界面
                        {
                            // ProgressLock is a static string; it must be assigned a non-null
                            // value before any run with a progress object, otherwise lock throws.
                            lock (ProgressLock)
                            {
                                int _Value = MyConvert.ToInt(aProgress.Value, 0);
                                _Value += _Count;
                                aProgress.SetValue(_Value);
                                _Count = 0;
                            }
                        }
                    }

                    // Each row starts with a line break, then the account name, then tab-separated
                    // columns with a trailing tab, so the output begins with an empty line.
                    builder.AppendLine();
                    builder.Append(accName);
                    builder.Append("\t");
                    foreach (var item in mCopyColumn)
                    {
                        builder.Append(FormatColumnValue(item, dr));
                        builder.Append("\t");
                    }
                }

                return builder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制", ex);
                return builder;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            string _Name = a.Name;
            if (_Name == StringResources.StringLookup.GetMessage(3916))
            {
                double _Value = MyConvert.ToDouble((string)b[a.Name], 0d);
                // A stored value of -1 gets its own display text instead of being formatted as a
                // number.
                if (_Value == -1d)
                {
                    return StringResources.StringLookup.GetMessage(26010);
                }
                return _Value.ToString(StringResources.StringLookup.GetMessage(25998));
            }
            // The case labels are lowercase and compared exactly, so a column name in any other
            // case falls through to the default and is shown as plain text.
            switch (_Name)
            {
                case "finance_暂停原因":
                    return CommonTypeManager.GetPauseDesc(b[a.Name]);
                case "finance_是否暂停":
                    if (b[a.Name].ToString() == "1")
                    {
                        return "暂停";
                    }
                    if (b[a.Name].ToString() == "0")
                    {
                        return "启用";
                    }
                    if (b[a.Name].ToString() == "2")
                    {
                        return "删除";
                    }
                    // Any value other than 0, 1 or 2 is shown as paused.
                    return "暂停";
                case "finance_FinanceState":
                    string _aText;
                    GetCommonType.GetFinanceStateDesc(b[a.Name], out _aText);
                    return _aText;
                default:
                    return b[a.Name].ToString();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool BuildCommonEditParameters(long acc, string str, DataReaderItem dr, WordCommonEditModel wordEditModel, ref ParameterArray parameterArray)
        {
            bool isEdit = true;
            try
            {
                string LocalStatus = null;

                // LocalStatus is stored as a JSON list of per-column validation results. Each
                // edited column's entry is replaced, and the whole list is written back with the
                // update.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(str);
                bool IsHave = false;
                for (int i = 0; i < wordEditModel.Columns.Count; i++)
                {
                    var _Column = wordEditModel.Columns[i].Column;
                    string _Key = _Column.Name;
                    string LowName = _Key.ToLower();

                    // The short-link, tag-link and address columns go through the HTTP-aware
                    // editor, which returns the new value to store. Every other column is checked
                    // by WordEditCommon and then overwritten with CommonString as it is.
                    if (LowName == "finance_financeshortlink" || LowName == "finance_salinktag" || LowName == "finance_financeaddress")
                    {
                        // With IsSkipNull set, empty cells are left untouched instead of being
                        // filled.
                        if (wordEditModel.IsSkipNull && string.IsNullOrEmpty(dr[_Key].ToString()))
                        {
                            //如果是允许跳过空值并且是空值则跳过此单元格的替换
                            continue;
                        }
                        var _WordEditResult = WordEditHelper.WordEditCommonHttp(dr[_Key].ToString(), wordEditModel.CommonString);
                        string modifily = _WordEditResult.NewValue;
                        if (_WordEditResult.Result)
                        {
                            parameterArray.Add(_Column, modifily);
                            localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(_Column, modifily, null), localStatusModels, _Key);
                            IsHave |= isEdit;
                        }
                        continue;
                    }

                    if (wordEditModel.IsSkipNull && string.IsNullOrEmpty(dr[_Key].ToString()))
                    {
                        //如果是允许跳过空值并且是空值则跳过此单元格的替换
                        continue;
                    }
                    if (WordEditHelper.WordEditCommon(dr[_Key].ToString(), wordEditModel.CommonString).Result)
                    {
                        parameterArray.Add(_Column, wordEditModel.CommonString);
                        localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(_Column, wordEditModel.CommonString, null), localStatusModels, _Key);
                        IsHave |= isEdit;
                    }
                }
                // If nothing changed, false is returned and the caller runs no update, so the
                // LocalStatus column is not rewritten.
                if (!IsHave)
                {
                    return IsHave;
                }
                LocalStatus = MyJson.SerializeObject(localStatusModels);
                parameterArray.Add(ComponentShortChainEditor.LocalStatus, LocalStatus);
                return IsHave;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加及修改", ex);
                return false;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool BuildDeleteEditParameters(string str, DataReaderItem dr, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray parameterArray)
        {
            bool isEdit = true;
            try
            {
                string LocalStatus;
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(str);
                bool IsHave = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    var _Column = wordDeleteEditModel.Columns[i].Column;
                    string _Key = _Column.Name;
                    string LowName = _Key.ToLower();

                    // Cells that are already empty are skipped, so a row whose chosen columns are
                    // all empty produces no update and no tag.
                    if (string.IsNullOrEmpty(dr[_Key].ToString()))
                    {

                        continue;
                    }
                    else
                    {

                        // Clearing a cell means storing an empty string, not null. The empty value
                        // is validated again so the column's LocalStatus entry stays current.
                        parameterArray.Add(_Column, string.Empty);
                        localStatusModels = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(_Column, "", null), localStatusModels, _Key);
                        IsHave |= isEdit;
                    }

                }
                if (!IsHave)
                {
                    return IsHave;
                }

                LocalStatus = MyJson.SerializeObject(localStatusModels);
                parameterArray.Add(ComponentShortChainEditor.LocalStatus, LocalStatus);
                return IsHave;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加及修改", ex);
                return false;
            }

        }

        // Moved word for word from BComponentShortChain.EditorData.cs (out; a DataReaderValue read `as string` there is cast
        // by its string conversion): the replace, insert and link edits of one row, GetParameterValue, MergeColumns,
        // InsertParameters, BuildEditorSelect.
        /// <summary>
        ///     使用替换编辑方式 更改对象的值
        /// </summary>
        static bool WordEditReplaceRow(long id, string localStatus, DataReaderItem dItem, WordReplaceEditModel wordReplace, Regex aRegex, ref ParameterArray _Para)
        {
            try
            {
                var li = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool IsModify = false;
                for (int i = 0; i < wordReplace.Columns.Count; i++)
                {
                    var column = wordReplace.Columns[i].Column;
                    var ColumnName = column.Name;
                    var result = WordEditHelper.WordEditReplace((string)dItem[ColumnName], wordReplace.ReplaceString, aRegex);
                    if (result.Result)
                    {
                        _Para.Add(column, result.NewValue);
                        li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, result.NewValue), li, ColumnName);
                        IsModify = true;
                    }
                }
                // Nothing matched, so nothing is added for LocalStatus. The caller's tag and time
                // parameters are then discarded because it skips the update.
                if (!IsModify)
                {
                    return IsModify;
                }
                var outLS = MyJson.SerializeObject(li);
                _Para.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, outLS);
                return IsModify;
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
                return false;
            }
        }

        /// <summary>
        ///     使用通常的编辑方式 更改对象的值
        /// </summary>
        static bool WordInsertRow(long id, string localStatus, DataReaderItem dItem, WordInsertEditModel wordInsert, ref ParameterArray _Para)
        {
            try
            {
                var li = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool IsModify = false;
                for (int i = 0; i < wordInsert.Columns.Count; i++)
                {
                    var column = wordInsert.Columns[i].Column;
                    var ColumnFirstName = column.Name;
                    // The column name is lowered before the ChainHttp comparison, so a differently
                    // cased name still takes the URL branch. The comparison is case-sensitive on
                    // the ChainHttp side.
                    if (ColumnFirstName.ToLower() == HuiChuan.ComponentShortChainEditor.ChainHttp.Name)
                    {
                        // With IsSkipNull set, a null or empty cell is left untouched rather than
                        // receiving the inserted text alone.
                        if (wordInsert.IsSkipNull && string.IsNullOrEmpty((string)dItem[ColumnFirstName]))
                        {
                            continue;
                        }
                        var result = WordEditHelper.WordEditInsertHttp((string)dItem[ColumnFirstName], wordInsert.InsertString, wordInsert.Post);
                        if (result.Result)
                        {
                            _Para.Add(column, result.NewValue);
                            li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, result.NewValue), li, ColumnFirstName);
                            IsModify = true;
                        }
                        // ChainHttp is handled entirely above, so it must not fall through to the
                        // plain text insert as well.
                        continue;
                    }
                    if (wordInsert.IsSkipNull && string.IsNullOrEmpty((string)dItem[ColumnFirstName]))
                    {
                        continue;
                    }
                    var outstr = WordEditHelper.WordEditInsert((string)dItem[ColumnFirstName], wordInsert.InsertString, wordInsert.Post);
                    if (outstr.Result)
                    {
                        _Para.Add(column, outstr.NewValue);
                        li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, outstr.NewValue), li, ColumnFirstName);
                        IsModify = true;
                    }
                }
                if (!IsModify)
                {
                    return IsModify;
                }
                // LocalStatus is written only when something changed, so untouched rows keep their
                // stored validation state.
                var outLS = MyJson.SerializeObject(li);
                _Para.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, outLS);
                return IsModify;
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
                return false;
            }

        }


        /// <summary>
        ///     使用地址编辑方式 更改对象的值
        /// </summary>
        static bool UrlEditRow(long id, string localStatus, DataReaderItem dItem, URLEditModel UrlEdit, ref ParameterArray _Para)
        {
            try
            {
                var IsModify = false;
                var li = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var ColumnName = string.Empty;
                foreach (var item in UrlEdit.Columns)
                {
                    var column = item.Column;
                    ColumnName = column.Name;
                    if (ColumnName.ToLower() == HuiChuan.ComponentShortChainEditor.ChainHttp.Name)
                    {
                        if (UrlEdit.IsSkipNull && string.IsNullOrEmpty((string)dItem[ColumnName]))
                        {
                            continue;
                        }
                        var result = URLEditHelper.URLEdit((string)dItem[ColumnName], UrlEdit);
                        // When the result flag is set, NewValue must be non-null, or the Equals
                        // call throws and the row is reported unchanged.
                        if (!result.Result || (result.NewValue.Equals((string)dItem[ColumnName])))
                        {
                            continue;
                        }
                        IsModify = true;
                        _Para.Add(column, result.NewValue);
                        li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, result.NewValue), li, ColumnName);
                        continue;
                    }

                    if (UrlEdit.IsSkipNull && string.IsNullOrEmpty((string)dItem[ColumnName]))
                    {
                        continue;
                    }
                    var outstr = URLEditHelper.URLEditHttp((string)dItem[ColumnName], UrlEdit);
                    if (!outstr.Result || (outstr.NewValue.Equals((string)dItem[ColumnName])))
                    {
                        continue;
                    }

                    IsModify = true;
                    _Para.Add(column, outstr.NewValue);
                    li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, outstr.NewValue), li, ColumnName);
                }
                if (!IsModify)
                {
                    return IsModify;
                }
                var outLS = MyJson.SerializeObject(li);
                _Para.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, outLS);
                return IsModify;
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
                return false;
            }

        }

        /// <summary>
        /// Returns the pending ChainHttp value from _Para if one was set, else InValue. Either of
        /// two looked-up placeholder messages is then turned into an empty string. InValue must not
        /// be null when no ChainHttp parameter is present.
        /// </summary>
        static string GetParameterValue(string InValue, ParameterArray _Para)
        {
            string longurl = InValue;
            var para = _Para.ToArray().Find(o => o.Column == HuiChuan.ComponentShortChainEditor.ChainHttp);
            if (para != null)
            {
                longurl = para.Values[0].ToString();
            }
            if (longurl.Equals(StringResources.StringLookup.GetMessage(125974)) || longurl.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                longurl = string.Empty;
            }
            return longurl;
        }

        /// <summary>
        /// Builds the fixed ShortChainBaseColumns columns followed by the requested columns, without
        /// duplicates, keeping first-seen order. For example, fixed columns A and B plus requested
        /// B and C give A, B, C.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aSqlColumns)
        {
            var des = new List<SqlColumn>();
            des.AddRange(ShortChainBaseColumns);

            foreach (var item in aSqlColumns)
            {
                if (des.Find((o) => { return o == item; }) == null)
                {
                    des.Add(item);
                }
            }
            return des.Distinct().ToList();
        }

        /// <summary>
        /// Inserts a new editor row under a freshly allocated ID. Values staged in _Para win, and
        /// the defaults copied from row aId fill only columns not already staged. It then adds an
        /// Add tag and a component-list entry for the new ID.
        /// </summary>
        static void InsertParameters(DBIndex aIndex, ParameterArray _Para, long aId, string aName)
        {
            var newId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            var defaults = ComponentShortChainData.ComponentShortChainQueries.BuildEditorParametersById(aIndex, aId, newId);
            var paras = _Para.ToArray().ToList();
            foreach (var para in defaults)
            {
                if (paras.Find(o => o.Column == para.Column) == null)
                {
                    paras.Add(para);
                }
            }
            HuiChuan.ComponentShortChainEditor.Insert(paras.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, newId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentShortChain, aName, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, newId, 102002);
        }

        /// <summary>
        /// The ID, LocalStatus and EditorTag columns are always added. With a null or empty aIds
        /// there is no filter, so every editor row is selected.
        /// </summary>
        private static Data.V3.Command BuildEditorSelect(List<long> aIds, params Column[] aColumn)
        {
            var colums = new List<SqlColumn>();
            foreach (var item in aColumn)
            {
                colums.Add(item);
            }
            colums.Add(HuiChuan.ComponentShortChainEditor.ComponentID);
            colums.Add(HuiChuan.ComponentShortChainEditor.LocalStatus);
            colums.Add(HuiChuan.ComponentShortChainEditor.EditorTag);
            var cmd = HuiChuan.ComponentShortChainEditor.Select(colums.ToArray());
            if (aIds != null && aIds.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == aIds.ToArray();
            }
            return cmd;
        }

        // Moved word for word from BComponentShortChain.BindType.cs (out): the editor-tag tests and parameter builders.

        private static Boolean IsEditorTagSet(DBIndex aDBIndex, DataReaderItem aItem)
        {
            Int32 _EditorTag = (Int32)aItem[ComponentShortChainEditor.EditorTag]; //强制转换
            // Any non-zero tag means the row has local edits not yet sent.
            if (_EditorTag != 0)
            {
                return true;
            }
            return false;
        }

        private static Boolean IsEditorTagClear(DBIndex aDBIndex, DataReaderItem aItem)
        {
            Int32 _EditorTag = (Int32)aItem[ComponentShortChainEditor.EditorTag]; //强制转换
            
            if (_EditorTag == 0)
            {
                return true;
            }
            return false;
        }

        private static string BuildLocalStatusJson(ValidResult result, List<LocalStatusModel> list, string ValidColumn)
        {
            if (result != null)
            {
                // Each column keeps at most one entry: the old one is removed before the new error
                // code is added.
                if (list == null) list = new List<LocalStatusModel>();
                else list.RemoveAll(m => m.ColumnName == ValidColumn);
                list.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = result.ErrorCode });
            }
            else if (list != null) list.RemoveAll(m => m.ColumnName == ValidColumn);
            // With no errors left, an empty string is stored instead of "[]".
            if (list == null || list.Count == 0) return "";
            else return MyJson.SerializeObject(list);
        }

        /// <param name="aModifiedStatus">需要设置为EditorTag.None,因为刚刚拉下来的数据需要马上修改EditorTag为有修改的状态</param>
        private static Parameters BuildEditorParameters(Column key, object item, Int32 aModifiedStatus, string LocalStatus = null)
        {
            ParameterArray parameters = new ParameterArray();
            BTag.GetParameter(key, item, ref parameters, true);

            // Only a row whose tag is still 0 is flagged with EditorTag 2, so freshly pulled data
            // shows as edited. A non-zero tag is left as it is.
            if (aModifiedStatus == 0) parameters.Add(ComponentShortChainEditor.EditorTag, 2);
            parameters.Add(ComponentShortChainEditor.LocalStatus, LocalStatus);

            return parameters;
        }

        public static DataReaderItem? GetSelectedItem(long aAccId,long aComponentID)
        {
            var db = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = ComponentShortChainEditor.Select();
            cmd.WhereBuilder = ComponentShortChainEditor.ComponentID == aComponentID;
            var reader = cmd.ExecuteDataReader(db);
            var data = reader.Read();
            if (data != null)
            {
                // Only the first matching row is returned.
                return data.ToList().First();
            }
            return null;
        }
    }
}
