using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Diagnostics;
using HotGuideData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The row edit engine that BComponentHotGuide.cs and .EditorData call (ExecuteSql, DeleteContext.ApplyWordDelete,
    /// WordReplaceContext), written from those callers in the form of .CopyWorkers's UpdateContext.
    /// </summary>
    public partial class BComponentHotGuide
    {
        /// <summary>Edits one editor row into the parameters; false when the row is left unchanged.</summary>
        private delegate bool RowEdit(DataReaderItem aItem, ref ParameterArray aParameters);

        /// <summary>
        /// Applies a row edit to a batch of hot guide rows in place (WordEditInsert, UrlEdit) and
        /// returns the number of rows changed.
        /// </summary>
        private static int ExecuteSql(DBIndex aIndex, List<long> aIds, List<SqlColumn> aColumns, RowEdit aEdit, Progress aProgress)
        {
            return EditRows(aIndex, aIds, aColumns, aEdit, false, aProgress);
        }

        /// <summary>
        /// Sets one column to one value on a batch of hot guide rows (UpdataEditor), records the
        /// column's validity in each row's LocalStatus and returns the number of rows updated.
        /// </summary>
        private static int ExecuteSql(DBIndex aIndex, List<long> aIds, Column aColumn, object aValue, ValidResult aValid, Progress aProgress)
        {
            SqlColumn[] columns = new SqlColumn[] { aColumn, ComponentHotGuideEditor.ComponentID, ComponentHotGuideEditor.LocalStatus, ComponentHotGuideEditor.EditorTag, ComponentHotGuideEditor.Repeat };
            return EditRows(aIndex, aIds, new List<SqlColumn>(columns), (DataReaderItem aItem, ref ParameterArray aParameters) =>
            {
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)aItem[ComponentHotGuideEditor.LocalStatus]);
                BTag.GetParameter(aColumn, aValue, ref aParameters, true);
                aParameters.Add(ComponentHotGuideEditor.LocalStatus, MyJson.SerializeObject(ValidCommon.GetLocalStatusModel(aValid, list, aColumn.Name)), false);
                return true;
            }, false, aProgress);
        }

        /// <summary>
        /// Reads the batch's editor rows, applies the edit to each and stores the changed rows:
        /// with aNeedBackup through InsertParameters, otherwise in place with an Update tag.
        /// Progress advances by the batch size once the batch ends.
        /// </summary>
        private static int EditRows(DBIndex aIndex, List<long> aIds, List<SqlColumn> aColumns, RowEdit aEdit, bool aNeedBackup, Progress aProgress)
        {
            int count = 0;
            if (aProgress != null && aProgress.IsCancel)
            {
                return count;
            }
            foreach (DataReaderItem row in HotGuideQueries.SelectEditorReader(aIndex, aColumns.ToArray(), ComponentHotGuideEditor.ComponentID == aIds.ToArray()).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return count;
                }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)row[ComponentHotGuideEditor.LocalStatus];
                if (!aEdit(row, ref parameters))
                {
                    continue;
                }
                string value = GetParameterValue(localStatus, parameters);
                if (aNeedBackup)
                {
                    InsertParameters(aIndex, parameters, (long)row[ComponentHotGuideEditor.ComponentID], value);
                }
                else
                {
                    if ((int)row[ComponentHotGuideEditor.EditorTag] == 0)
                    {
                        parameters.Add(ComponentHotGuideEditor.EditorTag, 2, false);
                    }
                    HotGuideQueries.ExecuteUpdate(aIndex, ComponentHotGuideEditor.ComponentID == (string)row[ComponentHotGuideEditor.ComponentID], new Parameters[] { (Parameters)parameters });
                    if (LacksEditorTag(aIndex, row))
                    {
                        BTag.InsertTag(aIndex, HotGuideQueries.BuildTagParameters((long)row[ComponentHotGuideEditor.ComponentID], ETagType.Update, value));
                    }
                    else
                    {
                        BTag.UpdateTag(aIndex, (long)row[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)row[ComponentHotGuideEditor.EditorTag], value, (long)row[ComponentHotGuideEditor.Repeat]);
                    }
                }
                count++;
            }
            if (aProgress != null)
            {
                lock (ColumnNameKeyF)
                {
                    int done = MyConvert.ToInt(aProgress.Value, 0);
                    aProgress.SetValue(done + aIds.Count);
                }
            }
            return count;
        }

        /// <summary>
        /// Clears the edit's non-empty columns of the row and records their validity; false when
        /// every selected column is already empty.
        /// </summary>
        private static bool ApplyWordDeleteEdit(string aLocalStatus, DataReaderItem aItem, WordDeleteEditModel aModel, ref ParameterArray aParameters)
        {
            try
            {
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool changed = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Column column = aModel.Columns[i].Column;
                    string name = column.Name;
                    if (!string.IsNullOrEmpty((string)aItem[name]))
                    {
                        aParameters.Add(column, "", false);
                        list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, ""), list, name);
                        changed = true;
                    }
                }
                if (!changed)
                {
                    return false;
                }
                aParameters.Add(ComponentHotGuideEditor.LocalStatus, MyJson.SerializeObject(list), false);
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        private sealed partial class DeleteContext
        {
            internal void ApplyWordDelete(List<long> list)
            {
                EditRows(_Index, list, _Columns, (DataReaderItem aItem, ref ParameterArray aParameters) => ApplyWordDeleteEdit((string)aItem[ComponentHotGuideEditor.LocalStatus], aItem, wordDeleteEditModel, ref aParameters), wordDeleteEditModel.NeedBackup, aProgress);
            }
        }

        /// <summary>
        /// Applies a text replacement to a batch of hot guide rows (WordEditReplace).
        /// </summary>
        private sealed class WordReplaceContext
        {
            public Progress aProgress;
            public long Accumulator;
            public List<long> Ids;
            public WordReplaceEditModel wordReplaceEditModel;
            public List<SqlColumn> _Columns;
            public Regex _Regex;
            public DBIndex _Index;

            internal void ApplyWordReplace(List<long> list)
            {
                EditRows(_Index, list, _Columns, (DataReaderItem aItem, ref ParameterArray aParameters) => BComponentHotGuide.ApplyWordReplace(Accumulator, (string)aItem[ComponentHotGuideEditor.LocalStatus], aItem, wordReplaceEditModel, _Regex, ref aParameters), wordReplaceEditModel.NeedBackup, aProgress);
            }
        }
    }
}
