using ComponentSearchData;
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
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using ComponentSearchThreePicValid = Prilarix.LanmeNia.Valid.ComponentSearchThreePicValid;

    // The 033 three-picture screen's delete, replace and insert word edits and its one-column edit (UpdataEditor): no
    // .CopyWorkers/.BatchEdits/.PendingWorker worker does their work (.CopyWorkers's DeleteContext2 holds only the fields), so each runs RowEditWorker per chunk, the
    // in-place path of .CopyWorkers's EditContext; the row edits moved word for word from BComponentSearchThreePic.cs/.EditorData (out).
    public partial class BComponentSearchThreePic
    {
        private delegate bool RowEdit(long aId, string aLocalStatus, DataReaderItem aItem, ref ParameterArray aParameters);

        private sealed class RowEditWorker
        {
            public Progress aProgress;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public RowEdit _Edit;
            public int _SuccessCount;

            // As .CopyWorkers's EditContext.ApplyEdits without backup: rows the edit changes are updated in place and tagged.
            internal void ApplyEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem item in ComponentSearchRepository.SelectComponents(_Index, _Columns.ToArray(), ComponentSeacherThreePicEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)item[ComponentSeacherThreePicEditor.LocalStatus];
                    long _Id = (long)item[ComponentSeacherThreePicEditor.ComponentID];
                    if (_Edit(_Id, _LocalStatus, item, ref _Parameters))
                    {
                        string _NewLocalStatus = GetLocalStatus(_LocalStatus, _Parameters);
                        if ((int)item[ComponentSeacherThreePicEditor.EditorTag] == 0)
                        {
                            _Parameters.Add(ComponentSeacherThreePicEditor.EditorTag, (int?)2, false);
                        }
                        ComponentSearchRepository.UpdateComponents(_Index, ComponentSeacherThreePicEditor.ComponentID == _Id, new Parameters[] { (Parameters)_Parameters });
                        if (HasNoEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentSearchRepository.BuildTagParameterSet(_Id, ETagType.Update, _NewLocalStatus));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, _Id, ELocalMateriayType.ComponentSearchThreePic, (int)item[ComponentSeacherThreePicEditor.EditorTag], _NewLocalStatus, (long)item[ComponentSeacherThreePicEditor.Repeat]);
                        }
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }
                }
                if (aProgress != null)
                {
                    lock (EmptyValueKey)
                    {
                        var _cv = MyConvert.ToInt(aProgress.Value, 0);
                        _cv += list.Count;
                        aProgress.SetValue(_cv);
                    }
                }
            }
        }

        // The columns each row is read with: those the worker reads (ComponentID, EditorTag, LocalStatus, Repeat) and the edited ones.
        private static List<SqlColumn> RowEditColumns(IEnumerable<SqlColumn> aColumns)
        {
            List<SqlColumn> _Columns = new List<SqlColumn> { ComponentSeacherThreePicEditor.ComponentID, ComponentSeacherThreePicEditor.EditorTag, ComponentSeacherThreePicEditor.LocalStatus, ComponentSeacherThreePicEditor.Repeat };
            foreach (var _Column in aColumns)
            {
                if (_Columns.Find(x => x.Name == _Column.Name) == null)
                { _Columns.Add(_Column); }
            }
            return _Columns;
        }

        private static int RunRowEdits(Progress aProgress, long acc, List<long> Ids, IEnumerable<SqlColumn> aColumns, RowEdit aEdit)
        {
            if (aProgress != null && aProgress.IsCancel)
            { return 0; }
            RowEditWorker _Worker = new RowEditWorker { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(acc), _Columns = RowEditColumns(aColumns), _Edit = aEdit };
            Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyEdits);
            return _Worker._SuccessCount;
        }

        /// <summary>Clears the chosen columns (WordEditDeleteRow per row).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditModel _Model = aEditMode as WordDeleteEditModel;
                RunRowEdits(aProgress, acc, Ids, _Model.Columns, (long id, string ls, DataReaderItem item, ref ParameterArray p) => WordEditDeleteRow(ls, item, _Model, ref p));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditDelete出错", ex);
            }
        }

        /// <summary>Replaces text in the chosen columns (WordEditReplaceRow per row; the regex built once).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel _Model = aEditMode as WordReplaceEditModel;
                Regex _Regex = WordEditHelper.GetWordEditRegex(_Model.FindString, _Model.ROpt);
                RunRowEdits(aProgress, acc, Ids, _Model.Columns, (long id, string ls, DataReaderItem item, ref ParameterArray p) => WordEditReplaceRow(id, ls, item, _Model, _Regex, ref p));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditReplace出错", ex);
            }
        }

        /// <summary>Inserts text into the chosen columns (ProcessWordEditRow per row).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel _Model = aEditMode as WordInsertEditModel;
                RunRowEdits(aProgress, acc, Ids, _Model.Columns, (long id, string ls, DataReaderItem item, ref ParameterArray p) => ProcessWordEditRow(id, ls, item, _Model, ref p));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditInsert出错", ex);
            }
        }

        /// <summary>Sets one column to a value; its check result goes into the row's LocalStatus under the column's name.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                var _Valid = ComponentSearchThreePicValid.ValidColumn(aColumn, aValue);
                return RunRowEdits(aProgress, accId, aId, new List<SqlColumn> { aColumn }, (long id, string ls, DataReaderItem item, ref ParameterArray p) =>
                {
                    BTag.GetParameter(aColumn, aValue, ref p, false);
                    p.Add(ComponentSeacherThreePicEditor.LocalStatus, MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(_Valid, MyJson.Deserialize<List<LocalStatusModel>>(ls), aColumn.Name), ""));
                    return true;
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件UpdataEditor出错", ex);
                return 0;
            }
        }

        /// <summary>批量删除</summary>
        private static bool WordEditDeleteRow(string a, DataReaderItem b, WordDeleteEditModel e, ref ParameterArray i)
        {
            bool _DoCommit = true;
            try
            {
                string localStatus = null;
                List<LocalStatusModel> _Models = MyJson.Deserialize<List<LocalStatusModel>>(a);

                bool any_change = false;
                for (int j = 0; j < e.Columns.Count; j++)
                {
                    Column column = e.Columns[j].Column;
                    string name = column.Name;
                    switch (name.ToLower())
                    {

                    }
                    // Only non-empty columns are set to "". An already empty column counts as no
                    // change.
                    if (!string.IsNullOrEmpty((string)b[name]))
                    {
                        i.Add(column, "");
                        // Each cleared column is validated with an empty string, so a required
                        // column would be marked invalid in LocalStatus.
                        _Models = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(column, ""), _Models, name);
                        any_change |= _DoCommit;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (!any_change)
                {
                    return any_change;
                }
                localStatus = MyJson.SerializeObject(_Models, "");
                i.Add(ComponentSeacherThreePicEditor.LocalStatus, localStatus);
                return any_change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditDelete出错", ex);
                return false;
            }
        }

        /// <summary>批量替换</summary>
        private static bool WordEditReplaceRow(long a, string b, DataReaderItem e, WordReplaceEditModel i, Regex o, ref ParameterArray p)
        {
            bool _DoCommit = true;
            try
            {
                string localStatus = null;
                List<LocalStatusModel> _Models = MyJson.Deserialize<List<LocalStatusModel>>(b);

                bool any_change = false;
                for (int j = 0; j < i.Columns.Count; j++)
                {
                    Column column = i.Columns[j].Column;
                    string name = column.Name;
                    switch (name.ToLower())
                    {

                    }
                    // The same Regex instance is used by parallel workers. Regex matching methods
                    // are thread-safe in .NET.
                    var result = WordEditHelper.WordEditReplace((string)e[name], i.ReplaceString, o);
                    if (result.Result)
                    {
                        p.Add(column, result.NewValue);
                        _Models = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(column, result.NewValue), _Models, name);
                        any_change |= _DoCommit;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (!any_change)
                {
                    return any_change;
                }
                localStatus = MyJson.SerializeObject(_Models, "");
                p.Add(ComponentSeacherThreePicEditor.LocalStatus, localStatus);
                return any_change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditReplace出错", ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ProcessWordEditRow(long aId, string _LocalStatus, DataReaderItem e, WordInsertEditModel aModel, ref ParameterArray aParameterArray)
        {
            try
            {
                string newJson = null;

                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);

                bool hasChange = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    SqlColumn tSelectedCell = aModel.Columns[i];
                    Column tItemColumn = tSelectedCell.Column;
                    string tColName = tItemColumn.Name;
                    // The summary column goes through WordEditInsertHttp while every other column
                    // goes through WordEditInsert. Names are compared case-insensitively.
                    if (tColName.ToLower() == HuiChuan.ComponentSeacherThreePicEditor.ComponentCreativeSummary.Name.ToLower())
                    {
                        //本地化组件类型为字符串
                        if (aModel.IsSkipNull == true && string.IsNullOrEmpty((string)e[tColName]) == true)
                        {
                        }
                        else
                        {
                            WordEditResult result = WordEditHelper.WordEditInsertHttp((string)e[tColName], aModel.InsertString, aModel.Post);
                            if (result.Result == true)
                            {
                                aParameterArray.Add(tItemColumn, result.NewValue);
                                // Each changed column folds its validation message into the status
                                // list, so the list gathers all changed columns before it is
                                // serialised once.
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(tItemColumn, result.NewValue), localStatus, tColName);
                                hasChange = true;
                            }
                        }
                    }
                    else
                    {

                        if (aModel.IsSkipNull == true && string.IsNullOrEmpty((string)e[tColName]) == true)
                        {
                        }
                        else
                        {
                            WordEditResult result = WordEditHelper.WordEditInsert((string)e[tColName], aModel.InsertString, aModel.Post);
                            if (result.Result == true)
                            {
                                aParameterArray.Add(tItemColumn, result.NewValue);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(tItemColumn, result.NewValue), localStatus, tColName);
                                hasChange = true;
                            }
                        }

                    }
                }

                // Nothing changed, so no parameters were added and the caller skips the update.
                if (hasChange == false)
                {
                    return hasChange;
                }
                // The status JSON is added last, after all column values, and only when at least
                // one column changed.
                newJson = MyJson.SerializeObject(localStatus);
                aParameterArray.Add(ComponentSeacherThreePicEditor.LocalStatus, newJson);
                return hasChange;
            }
            catch (Exception ex)
            {
                // Any error in one row's processing counts as no change, so that row is not
                // updated.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }
    }
}
