/*
 * Builds the Prilarix.Data.V3 commands and parameter arrays for ComponentFormEditor rows and their
 * Tag rows. Parameter builders copy column values from a DataReaderItem, and some let the caller
 * override a few values. The insert, update and select helpers wrap these parameters in Command
 * objects. Some run the command at once against a DBIndex and return the affected-row count, and
 * others return it unexecuted for the caller to run alone or in a batch. The class holds no state,
 * so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;

namespace ComponentFormData
{
    /// <summary>
    /// Every member is static and marked NoInlining, so the JIT keeps each one as its own call
    /// frame.
    /// </summary>
    internal class ComponentFormQueries
    {
        /// <summary>
        /// Id, LocalStatus and RepeatStatus come from the item's ComponentID, LocalStatus and
        /// Repeat columns, each cast to string, so a non-string value throws InvalidCastException.
        /// The tag type is stored as its int value, and DataTypes, GroupID and PlanID are fixed at
        /// 76, 0 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(DataReaderItem item, ETagType tagType)
        {
            return new[]
            {
                HuiChuan.Tag.Id == (string)item[HuiChuan.ComponentFormEditor.ComponentID],
                HuiChuan.Tag.DataTypes == 76,
                HuiChuan.Tag.Tags == (int)tagType,
                HuiChuan.Tag.LocalStatus == (string)item[HuiChuan.ComponentFormEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == ((string)item[HuiChuan.ComponentFormEditor.Repeat]),
                HuiChuan.Tag.GroupID == 0,
                HuiChuan.Tag.PlanID == 0
            };
        }

        /// <summary>
        /// The inner join on ComponentID = ComponentId drops editor rows that have no ComponentList
        /// row. No WHERE is set, so the caller adds any filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectJoinedComponents(List<SqlColumn> columns)
        {
            Command command = HuiChuan.ComponentFormEditor.Select(columns.ToArray());
            command.InnerJoin(HuiChuan.ComponentList, new[]
            {
                new ColumnPair(HuiChuan.ComponentFormEditor.ComponentID, HuiChuan.ComponentList.ComponentId)
            });
            return command;
        }

        /// <summary>
        /// Only the EditorTag of matching rows changes, to 3, and the rows themselves stay in the
        /// table. The return value is the count of updated rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MarkForDeletion(DBIndex index, List<long> ids)
        {
            Command command = HuiChuan.ComponentFormEditor.Update(HuiChuan.ComponentFormEditor.EditorTag == 3);
            command.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentID == ids.ToArray();
            return command.ExecuteNonQuery(index);
        }

        /// <summary>
        /// Removes the matching rows outright and returns the deleted count, which DeleteByIds
        /// treats as an error when it is zero or less.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteComponents(DBIndex index, List<long> ids)
        {
            return HuiChuan.ComponentFormEditor.Delete(HuiChuan.ComponentFormEditor.ComponentID == ids.ToArray()).ExecuteNonQuery(index);
        }

        /// <summary>
        /// The row goes through BuildComponentParameters, so it is written with EditorTag 1, and a
        /// null localStatus keeps the item's own LocalStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponent(DBIndex index, DataReaderItem item, long componentId, string localStatus, Dictionary<SqlColumn, object> otherColumns = null)
        {
            return HuiChuan.ComponentFormEditor.Insert(BuildComponentParameters(item, componentId, localStatus, otherColumns)).ExecuteNonQuery(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildComponentParameters(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> otherColumns = null)
        {
            Dictionary<Column, object> columnValues = null;
            // The lookups below use Column keys, so otherColumns is rekeyed by each SqlColumn's
            // Column. Two SqlColumns that share one Column make ToDictionary throw
            // ArgumentException.
            bool flag = otherColumns != null;
            if (flag)
            {
                columnValues = otherColumns.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
            }
            object value = "";
            // Only ComponentLevel and ComponentBindings are read from the overrides, and other
            // entries are ignored. For example, an otherColumns of {ComponentLevel: 2} yields
            // MyConvert.ToString(2) for ComponentLevel while ComponentBindings still comes from
            // item. EditorTag is always 1, and a non-null localStatus wins even when it is empty.
            return new Parameter[]
            {
                HuiChuan.ComponentFormEditor.ComponentID == componentId,
                HuiChuan.ComponentFormEditor.ComponentTemplateId == ((string)item[HuiChuan.ComponentFormEditor.ComponentTemplateId]),
                HuiChuan.ComponentFormEditor.ComponentLevel == ((columnValues != null && columnValues.TryGetValue(HuiChuan.ComponentFormEditor.ComponentLevel, out value)) ? MyConvert.ToString(value) : ((string)item[HuiChuan.ComponentFormEditor.ComponentLevel])),
                HuiChuan.ComponentFormEditor.ComponentBindings == ((columnValues != null && columnValues.TryGetValue(HuiChuan.ComponentFormEditor.ComponentBindings, out value)) ? MyConvert.ToString(value) : ((string)item[HuiChuan.ComponentFormEditor.ComponentBindings])),
                HuiChuan.ComponentFormEditor.Tip == ((string)item[HuiChuan.ComponentFormEditor.Tip]),
                HuiChuan.ComponentFormEditor.FormContent1 == ((string)item[HuiChuan.ComponentFormEditor.FormContent1]),
                HuiChuan.ComponentFormEditor.FormContent2 == ((string)item[HuiChuan.ComponentFormEditor.FormContent2]),
                HuiChuan.ComponentFormEditor.FormContent3 == ((string)item[HuiChuan.ComponentFormEditor.FormContent3]),
                HuiChuan.ComponentFormEditor.ButtonText == ((string)item[HuiChuan.ComponentFormEditor.ButtonText]),
                HuiChuan.ComponentFormEditor.Pause == ((string)item[HuiChuan.ComponentFormEditor.Pause]),
                HuiChuan.ComponentFormEditor.Status == ((string)item[HuiChuan.ComponentFormEditor.Status]),
                HuiChuan.ComponentFormEditor.EditorTag == 1,
                HuiChuan.ComponentFormEditor.NegativeReason == ((string)item[HuiChuan.ComponentFormEditor.NegativeReason]),
                HuiChuan.ComponentFormEditor.LocalStatus == ((localStatus == null) ? ((string)item[HuiChuan.ComponentFormEditor.LocalStatus]) : localStatus),
                HuiChuan.ComponentFormEditor.Repeat == ((string)item[HuiChuan.ComponentFormEditor.Repeat])
            };
        }

        /// <summary>
        /// Builds, but does not run, an update that copies a ComponentForm row over an editor row.
        /// Pause and Status go through MyConvert.ToShort with 0 as its second argument, EditorTag
        /// becomes 0 and LocalStatus becomes empty. Repeat is not set, so it keeps its stored
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateComponentUpdate(DataReaderItem item, long componentId)
        {
            Command result = HuiChuan.ComponentFormEditor.Update(new[]
            {
                HuiChuan.ComponentFormEditor.ComponentID == ((string)item[HuiChuan.ComponentForm.ComponentID]),
                HuiChuan.ComponentFormEditor.ComponentTemplateId == ((string)item[HuiChuan.ComponentForm.ComponentTemplateId]),
                HuiChuan.ComponentFormEditor.ComponentLevel == ((string)item[HuiChuan.ComponentForm.ComponentLevel]),
                HuiChuan.ComponentFormEditor.ComponentBindings == ((string)item[HuiChuan.ComponentForm.ComponentBindings]),
                HuiChuan.ComponentFormEditor.Tip == ((string)item[HuiChuan.ComponentForm.Tip]),
                HuiChuan.ComponentFormEditor.FormContent1 == ((string)item[HuiChuan.ComponentForm.FormContent1]),
                HuiChuan.ComponentFormEditor.FormContent2 == ((string)item[HuiChuan.ComponentForm.FormContent2]),
                HuiChuan.ComponentFormEditor.FormContent3 == ((string)item[HuiChuan.ComponentForm.FormContent3]),
                HuiChuan.ComponentFormEditor.ButtonText == ((string)item[HuiChuan.ComponentForm.ButtonText]),
                HuiChuan.ComponentFormEditor.NegativeReason == ((string)item[HuiChuan.ComponentForm.NegativeReason]),
                HuiChuan.ComponentFormEditor.Pause == MyConvert.ToShort((string)item[HuiChuan.ComponentForm.Pause], 0),
                HuiChuan.ComponentFormEditor.Status == MyConvert.ToShort((string)item[HuiChuan.ComponentForm.Status], 0),
                HuiChuan.ComponentFormEditor.EditorTag == 0,
                HuiChuan.ComponentFormEditor.LocalStatus == ""
            });
            // The row is matched by the componentId argument, but ComponentID is rewritten from
            // the item. If the two differ, the row's key changes.
            result.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentID == componentId;
            return result;
        }

        /// <summary>
        /// A null aParameters leaves the parameters that Update() created, and a null where sets no
        /// filter. The affected count is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExecuteUpdate(DBIndex index, WhereBuilder where, params Parameters[] aParameters)
        {
                var command = HuiChuan.ComponentFormEditor.Update();
                if (aParameters != null)
                {
                    command.Parameters = aParameters;
                }

                if (where != null)
                {
                    command.WhereBuilder = where;
                }

                command.ExecuteNonQuery(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectComponents(DBIndex index, SqlColumn[] columns, WhereBuilder where = null)
        {
            // The filter is applied only when where is given, and the returned reader is left open
            // for the caller to read.
            Command c = HuiChuan.ComponentFormEditor.Select(columns);
            bool flag = where != null;
            if (flag)
            {
                c.WhereBuilder = where;
            }
            return c.ExecuteDataReader(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetComponentParameters(DBIndex index, long sourceId, long newId)
        {
            // Selects the source row with a null column list, takes the first result and re-keys
            // it to newId, so the copy keeps the source's LocalStatus and gets EditorTag 1. If no
            // row matches, First throws InvalidOperationException.
            return BuildComponentParameters(
                SelectComponents(index, null, HuiChuan.ComponentFormEditor.ComponentID == sourceId).Read().ToArray().First<DataReaderItem>(), newId, null, null);
        }

        /// <summary>
        /// Uses the same fixed DataTypes, GroupID and PlanID as BuildTagParameters, but takes a
        /// bare id, sets RepeatStatus to 0 and defaults LocalStatus to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildNewTagParameters(long id, ETagType tagType, string localStatus = "")
        {
            return new[]
            {
                HuiChuan.Tag.Id == id,
                HuiChuan.Tag.PlanID == 0,
                HuiChuan.Tag.GroupID == 0,
                HuiChuan.Tag.DataTypes == 76,
                HuiChuan.Tag.Tags == (int)tagType,
                HuiChuan.Tag.LocalStatus == localStatus,
                HuiChuan.Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// Runs the same update as MarkForDeletion, setting EditorTag 3 on all listed ids and
        /// returning the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MarkForDeletionBatch(DBIndex index, List<long> ids)
        {
            var command = HuiChuan.ComponentFormEditor.Update(HuiChuan.ComponentFormEditor.EditorTag == 3);
            command.WhereBuilder = HuiChuan.ComponentFormEditor.ComponentID == ids.ToArray();
            return command.ExecuteNonQuery(index);
        }

        /// <summary>
        /// Works like InsertComponent with localStatus null, so LocalStatus always comes from item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponentFromReader(DBIndex index, DataReaderItem item, long componentId, Dictionary<SqlColumn, object> otherColumns = null)
        {
            return HuiChuan.ComponentFormEditor.Insert(BuildComponentParameters(item, componentId, null, otherColumns)).ExecuteNonQuery(index);
        }

        /// <summary>
        /// Returns the command unexecuted so callers can gather several and run them together, as
        /// DeleteByIds does through Operation.ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateInsertCommand(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> otherColumns = null)
        {
            return HuiChuan.ComponentFormEditor.Insert(BuildComponentParameters(item, componentId, localStatus, otherColumns));
        }
    }
}
