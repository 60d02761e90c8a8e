/*
 * Shows one component's editable fields in the lightweight editor AutoEdit and sends edits made
 * there to the selected grid rows. InitEditorColumns caches in _editorColumns a column for each
 * editor label. The read handler and the single-value handler build that cache on demand, while
 * the dictionary handler waits until it exists. Each edit is resolved to a column and handed to
 * EditManager together with selection callbacks, the page refresh and the BLL update method.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 创意内容页面
    /// </summary>
    public partial class ComponentGoodsContentDetailsControl : MainControlContent
    {
        #region 增改
        private void AutoEdit_SetEditValue(string a)
        {
            try
            {
                if (_editorColumns == null) InitEditorColumns();
                //修改
                List<Prilarix.Data.V3.SqlColumn> columns = _editorColumns.Values.ToList();
                // LocalStatus and ComponentBindings are read below for the error display and the
                // bind-level text, so they are selected besides the editor columns.
                columns.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus);
                columns.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings);

                Prilarix.Data.V3.Command C = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Select(columns.ToArray());
                // For a key such as "12_345", 12 picks the database through DBKeyHelper.GetDBIndex
                // and 345 is matched to ComponentID; a key without exactly two parts returns and
                // leaves the editor unchanged, and a non-numeric part becomes 0.
                string[] mKeys = a.Split('_');
                if (mKeys == null || mKeys.Length != 2) return;
                long accid = MyConvert.ToLong(mKeys[0], 0);
                long item = MyConvert.ToLong(mKeys[1], 0);
                C.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == item;
                Prilarix.Data.V3.DataReader R = C.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
                // Anything but exactly one matching row clears the editor.
                if (R.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                Prilarix.Data.V3.DataReaderItem row = R.Read().First();
                List<string> list = new List<string>();
                // Values are added in _editorColumns.Values order, one per editor column.
                foreach (var item4 in _editorColumns.Values)
                {
                    if (item4.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.Status.Name))
                    {
                        var cprice = row[item4.Column];
                        // A null status shows LanguageHelper.NoValue; otherwise the integer is
                        // cast to EComponentStatus and its attached display text is used.
                        list.Add(cprice == null ? LanguageHelper.NoValue : ((EComponentStatus)MyConvert.ToInt(cprice, 0)).GetAttachBinderData());
                    }
                    else if (item4.Column.Name.Equals(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentLevel.Name))
                    {
                        // Level 0 stands for component level, and the Local level has its own
                        // text.
                        int componentLevel = (int)row[item4.Column];
                        if (componentLevel == (int)EComponentBindLevel.Local)
                        {
                            list.Add(EComponentBindLevel.Local.GetAttachBinderData());
                        }
                        else if (componentLevel == 0)
                        {
                            list.Add(EComponentBindLevel.Component.GetAttachBinderData());
                        }
                        else
                        {
                            // Other levels are described from the JSON list of bound IDs, which is
                            // empty when missing: three IDs give "3" + LanguageHelper.Thefirst +
                            // the level's text, and none gives LanguageHelper.ThereIsNo.
                            List<long> levelIndex = MyJson.Deserialize((string)row[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.ComponentBindings], new List<long>());
                            if (levelIndex.Count == 0)
                            {
                                list.Add(LanguageHelper.ThereIsNo);
                            }
                            else
                                list.Add(levelIndex.Count + LanguageHelper.Thefirst + ((EComponentBindLevel)componentLevel).GetAttachBinderData());
                        }
                    }
                    else
                    {
                        list.Add((string)row[item4.Column]);
                    }
                }
                this.AutoEdit.ApplyValues(list);
                // The stored LocalStatus text is shown as the editor's error at index 0.
                this.AutoEdit.SetError(0, (string)row[Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                Log.Error(LanguageHelper.Solute, ex);
            }
        }

        /// <summary>
        /// 单个的修改
        /// </summary>
        private void AutoEdit_DicValueChanged(string a, Dictionary<long, string> b)
        {
            try
            {
                // This handler does not build _editorColumns, so it ignores edits until the cache
                // exists, and it also ignores empty dictionaries and empty keys.
                if (_editorColumns == null || b == null || b.Count == 0 || string.IsNullOrEmpty(a)) return;
                string name = ControlHelper.GetName(a);
                if (!this._editorColumns.TryGetValue(name, out Prilarix.Data.V3.SqlColumn column))
                {
                    Log.Error(LanguageHelper.NowtheenablingValueis + name + LanguageHelper.TheenableObjectCouldNotBeFound);
                    return;
                }
                // The per-row values in b go to EditBatchMethod with callbacks for the selection
                // count, the selected indexes and the refresh, plus UpdataEditor, so reading the
                // grid and saving happen there.
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditBatchMethod(
                    column.Column,
                    b,
                    GetSelectedCount,
                    GetSelectedIndexes,
                    RefreshPageData,
                    Bll.BComponentGoodsContentDetails.UpdataEditor);
            }
            catch (Exception ex)
            {
                Log.Error("按轻量级编辑器修改" + LanguageHelper.Besofficious, ex);
            }
        }

        /// <summary>
        /// 多个的修改
        /// </summary>
        private void AutoEdit_Changed(string a, Prilarix.ExControl.Models.JwReturnData b)
        {
            try
            {
                if (_editorColumns == null) InitEditorColumns();
                if (!b.IsChanged) return;

                //多个并且为空时不修改
                if (string.IsNullOrEmpty(b.Value) && GetSelectedCount() > 1)
                    return;
                // An empty value gets past the check above only when one row is selected, so a
                // blank never overwrites a field across a multi-row selection.
                string name = ControlHelper.GetName(a);
                if (!this._editorColumns.TryGetValue(name, out Prilarix.Data.V3.SqlColumn column))
                {
                    Log.Error(LanguageHelper.NowtheenablingValueis + name + LanguageHelper.TheenableObjectCouldNotBeFound);
                    return;
                }
                // A single value goes through EditorMethod with the same callbacks as the batch
                // path.
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditorMethod(
                    column.Column,
                    b.Value,
                    GetSelectedCount,
                    GetSelectedIndexes,
                    RefreshPageData,
                    Bll.BComponentGoodsContentDetails.UpdataEditor);
            }
            catch (Exception ex)
            {
                Log.Error("get(a)修改异常" + LanguageHelper.Besofficious, ex);
            }
        }

        /// <summary>
        /// key 值转换成Column Dic
        /// </summary>
        private void InitEditorColumns()
        {
            try
            {
                // Labels are matched by exact, case-sensitive column name; labels with no column
                // are skipped, and a repeated label keeps a single entry.
                List<string> keys = this.AutoEdit.ReadFileLabels();
                _editorColumns = new Dictionary<string, Prilarix.Data.V3.SqlColumn>();
                var c = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.GetColumns().ToList();

                foreach (string item in keys)
                {
                    Prilarix.Data.V3.Column column = c.Find(a => a.Name.Equals(item));
                    if (column is not null)
                        _editorColumns[item] = (Prilarix.Data.V3.SqlColumn)column;
                }

            }
            catch (Exception ex)
            {
                Log.Error("BuvHDGdtF20(keys)" + LanguageHelper.Besofficious, ex);
            }
        }
        #endregion
    }
}
