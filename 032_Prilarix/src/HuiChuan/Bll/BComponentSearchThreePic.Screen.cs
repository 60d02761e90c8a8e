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
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using ComponentSearchThreePicValid = Prilarix.LanmeNia.Valid.ComponentSearchThreePicValid;

    // The entry points that start the family's .CopyWorkers workers per chunk (nothing created them; BComponentSearchThreePic.cs/.EditorData/.SelectedItem
    // hold another version's API and stay out), in the form of BComponentShortChain.Screen; and the fields and row helpers
    // those workers call, moved word for word from .cs/.EditorData. The fields are set by Component.SearchThreePic.cs's static
    // constructor (its *Txt captions in 021 ComponentReport.SearchThreePic.cs).
    public partial class BComponentSearchThreePic
    {
        /// <summary>
        /// Column lists and keys shared by every method of this class. They are static, so one set
        /// serves all accounts.
        /// </summary>
        private static List<SqlColumn> DisplayColumnList;
        private static List<SqlColumn> PasteColumns;
        private static List<SqlColumn> CutPasteSelectColumns;
        private static string LocalStatusKey;
        private static string SyncRoot;
        private static string ReplaceFindKey;
        private static string ReplaceTextKey;
        private static string DeleteLockKey;
        private static string CopyLabelKey;
        private static string EmptyValueKey;
        private static Column[] ExportColumnArray;
        public static List<SqlColumn> ColumnsReportDetails;
        public static List<SqlColumn> mCopyColumn;
        public static Dictionary<string, SqlColumn> DisplayColumn;
        public static Dictionary<string, SqlColumn> ExportColumn;

        /// <summary>Deletes the rows (.CopyWorkers DeleteContext).</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            DeleteContext _Worker = new DeleteContext { aProgress = aProgress, list = list, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = "" };
            // The worker selects by its whole list, so one pass covers every chunk.
            _Worker.ProcessComponents(list);
            return _Worker._Count;
        }

        /// <summary>Pastes copied or cut rows into the target account (.CopyWorkers CopyBatch / CutSourceContext per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                Command _SelectCommand = ComponentSeacherThreePicEditor.Select(CutPasteSelectColumns.ToArray());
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
                            new CopyBatch { _SourceIndex = _SourceIndex, Context = new CopyContext { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.CopyComponents(ids);
                        }
                        else if (editType == CopyCutPasteType.Cut)
                        {
                            new CutSourceContext { _SourceIndex = _SourceIndex, Context = new CutRecordsContext { aProgress = progress, aTargetAccount = aTargetAccount, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex } }.SyncComponents(ids);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件粘贴出错", ex);
            }
        }

        /// <summary>Re-adds the rows under new ids and deletes the originals (.CopyWorkers DeleteReAddContext per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteReAddContext _Worker = new DeleteReAddContext { aProgress = aProgress, AccountId = acc };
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
                AppLogger.Logger.Error("查询管理组件删除重新新建出错", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the chosen columns to one text (.CopyWorkers EditContext per chunk).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // The columns the worker reads from each row (ComponentID, EditorTag, LocalStatus, Repeat) and the edited ones.
                List<SqlColumn> _Columns = new List<SqlColumn> { ComponentSeacherThreePicEditor.ComponentID, ComponentSeacherThreePicEditor.EditorTag, ComponentSeacherThreePicEditor.LocalStatus, ComponentSeacherThreePicEditor.Repeat };
                foreach (var _Column in wordCommonEditModel.Columns)
                {
                    if (_Columns.Find(x => x.Name == _Column.Name) == null)
                    { _Columns.Add(_Column); }
                }
                EditContext _Worker = new EditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = _Columns, wordCommonEditModel = wordCommonEditModel };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), _Worker.ApplyEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditCommon出错", ex);
            }
        }

        /// <summary>通用编辑</summary>
        private static bool WordEditCommonRow(long a, string b, DataReaderItem e, WordCommonEditModel i, ref ParameterArray o)
        {
            bool _DoCommit = true;
            try
            {

                string localStatus = null;
                // The stored LocalStatus JSON is parsed once. Each changed column's validation
                // result is merged into it under that column's name.
                List<LocalStatusModel> _Models = MyJson.Deserialize<List<LocalStatusModel>>(b);

                bool any_change = false;

                for (int j = 0; j < i.Columns.Count; j++)
                {
                    Column column = i.Columns[j].Column;
                    string name = column.Name;
                    switch (name.ToLower())
                    {
                        // Title, destination URL and tracer columns go through WordEditCommonHttp,
                        // which supplies its own new value. Other columns store CommonString as
                        // given.
                        case "componenttitle":
                        case "componentdestinationurl":
                        case "tracerbitplate":
                            {
                                // With IsSkipNull, columns that are empty in the row are left
                                // alone.
                                if (i.IsSkipNull && string.IsNullOrEmpty((string)e[name]))
                                {
                                    continue;
                                }

                                WordEditResult wer = WordEditHelper.WordEditCommonHttp((string)e[name], i.CommonString);
                                string newValue = wer.NewValue;
                                if (wer.Result)
                                {
                                    o.Add(column, newValue);
                                    _Models = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(column, newValue), _Models, name);
                                    any_change |= _DoCommit;
                                }
                                continue;
                            }
                    }
                    if (i.IsSkipNull && string.IsNullOrEmpty((string)e[name]))
                    {
                        continue;
                    }
                    else
                    {
                        var wordEditCommon = WordEditHelper.WordEditCommon((string)e[name], i.CommonString);
                        if (wordEditCommon.Result)
                        {
                            o.Add(column, i.CommonString);
                            _Models = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(column, i.CommonString), _Models, name);
                            any_change |= _DoCommit;
                        }
                    }
                   
                }
                // When nothing changed, the parameters are returned as they are and LocalStatus is
                // not rewritten.
                if (!any_change)
                {
                    return any_change;
                }
                localStatus = MyJson.SerializeObject(_Models, "");
                o.Add(ComponentSeacherThreePicEditor.LocalStatus, localStatus);
                return any_change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditCommon出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 统一的方法插入值
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertParameters(DBIndex aIndex, ParameterArray tParameterArray, long aId, string aVideoId)
        {
            // A new local material id is taken first so the insert, tag and list entry all share
            // it.
            long materialId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            var parms = ComponentSearchData.ComponentSearchRepository.BuildParametersFromComponent(aIndex, aId, materialId);
            List<Parameter> _Parameters = tParameterArray.ToArray().ToList();
            foreach (Parameter para in parms)
            {
                // Values already set by the caller take priority; built parameters only fill in
                // names not yet present.
                if (_Parameters.Find(x => x.Name == para.Name) == null)
                {
                    _Parameters.Add(para);
                }
            }
            Command commandUp = HuiChuan.ComponentSeacherThreePicEditor.Insert(_Parameters.ToArray());
            commandUp.ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, materialId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSearchThreePic, aVideoId, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, materialId, 105051);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasEditorTag(DBIndex aDBIndex, DataReaderItem e)
        {
            // Any nonzero tag counts as tagged; the index argument is not used.
            return ((int)e[ComponentSeacherThreePicEditor.EditorTag] != 0) ? true : false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasNoEditorTag(DBIndex aDBIndex, DataReaderItem e)
        {
            // Exactly the opposite of HasEditorTag: only tag zero counts as untagged.
            return ((int)e[ComponentSeacherThreePicEditor.EditorTag] == 0) ? true : false;
        }
    }
}
