/*
 * Builds the SQL commands and parameter sets that move hot-guide component rows between the editor
 * table, the ComponentHotGuide table and the tag table. Editor rows carry an EditorTag that drives
 * later syncing. BuildEditorValues and its three insert wrappers write copies tagged Add,
 * MarkEditorDeleted and MarkEditorDeletedById tag rows Delete, and CreateCopyUpdate resets a row
 * to Default from a ComponentHotGuide row. Some methods run at once against the given DBIndex and
 * return the affected count, while CreateCopyUpdate, CreateInsertCommand and
 * SelectJoinedComponents return unexecuted commands for the caller to run or batch. The two tag
 * builders only produce parameter arrays and touch no database.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace HotGuideData
{
    /// <summary>
    /// Holds only static members and keeps no state, so every call stands alone, and each executing
    /// method runs against the DBIndex it is given.
    /// </summary>
    internal class HotGuideQueries
    {
        /// <summary>
        /// Builds the Tag key for an editor row read from aDataReaderItem. Id, local status and
        /// repeat status come from the row, the data type is fixed to ComponentHotGuide, and group
        /// and plan are pinned to 0. The row must hold ComponentID, LocalStatus and Repeat as
        /// strings, since each is cast with (string) and any other runtime type throws
        /// InvalidCastException.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem aDataReaderItem, ETagType aType)
        {
            return new Parameter[]
            {
                Tag.Id == (string)aDataReaderItem[ComponentHotGuideEditor.ComponentID],
                Tag.DataTypes == (int)ELocalMateriayType.ComponentHotGuide,
                Tag.Tags == (int)aType,
                Tag.LocalStatus == (string)aDataReaderItem[ComponentHotGuideEditor.LocalStatus],
                Tag.RepeatStatus == (string)aDataReaderItem[ComponentHotGuideEditor.Repeat],
                Tag.GroupID == 0,
                Tag.PlanID == 0
            };
        }

        /// <summary>
        /// The inner join keeps only editor rows that have a matching ComponentList row, so editor
        /// rows without one are absent from the result. The command is returned unexecuted.
        /// </summary>
        public static Command SelectJoinedComponents(List<SqlColumn> aColumns)
        {
            var _Command = ComponentHotGuideEditor.Select(aColumns.ToArray());
            _Command.InnerJoin(ComponentList,
                new ColumnPair(ComponentHotGuideEditor.ComponentID, ComponentList.ComponentId));
            return _Command;
        }

        /// <summary>
        /// A soft delete. It only sets EditorTag to Delete (3), and the row is kept until RemoveGuides
        /// or another path handles it. The caller must pass a non-empty list.
        /// </summary>
        public static int MarkEditorDeleted(DBIndex aIndex, List<long> aComponentIds)
        {
            var _Command = ComponentHotGuideEditor.Update(new Parameter[]
            {
                ComponentHotGuideEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
            });

            // Matches every editor row whose ComponentID is in the list. Ids with no editor row
            // are ignored, so the returned count can be smaller than the list.
            _Command.WhereBuilder = ComponentHotGuideEditor.ComponentID == aComponentIds.ToArray();
            return _Command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// A hard delete of the editor rows for the given ids, returning the number removed.
        /// RemoveGuides uses it for Add-tagged rows, while rows with other tags are reset through
        /// CreateCopyUpdate instead.
        /// </summary>
        public static int DeleteEditorRows(DBIndex aIndex, List<long> aComponentIds)
        {
            return ComponentHotGuideEditor.Delete(ComponentHotGuideEditor.ComponentID == aComponentIds.ToArray())
                .ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Unlike BuildTagFilter, the Id comes in as a number and RepeatStatus is always 0.
        /// aLocalStatus defaults to the empty string, so a caller that omits it writes an empty
        /// status rather than null.
        /// </summary>
        public static Parameter[] BuildTagParameters(long aId, ETagType aType, string aLocalStatus = "")
        {
            return new[]
            {
                Tag.Id == aId,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == (int)ELocalMateriayType.ComponentHotGuide,
                Tag.Tags == (int)aType,
                Tag.LocalStatus == aLocalStatus,
                Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// Builds a full editor row from a source row and always tags it Add (1), so RemoveGuides
        /// will later delete it rather than reset it. Only ComponentLevel and ComponentBindings can
        /// be overridden through aModfiyKeyValues. Every other column is copied as it is. A null
        /// aLocalStatus keeps the source row's status.
        /// </summary>
        public static Parameter[] BuildEditorValues(DataReaderItem aDataReaderItem, long aComponentId,
            string aLocalStatus = null, Dictionary<SqlColumn, object> aModfiyKeyValues = null)
        {
            // Stays null when no overrides are given, and each lookup below tests for null first,
            // so the row's own value is used.
            Dictionary<Column, object> _Values = null;

            if (aModfiyKeyValues != null)
            {
                // Re-keys the overrides by Column so they can be looked up with the editor columns
                // below. Keys for other columns are kept but never read. ToDictionary throws
                // ArgumentException if two SqlColumn keys map to the same Column.
                _Values = aModfiyKeyValues.ToDictionary(a => a.Key.Column, a => a.Value);
            }

            // The source status is read even when aLocalStatus will replace it, so the row must
            // still hold LocalStatus as a string.
            var _LocalStatus = (string)aDataReaderItem[ComponentHotGuideEditor.LocalStatus];

            // Only null keeps the source status. An empty aLocalStatus is not null and writes an
            // empty status.
            if (aLocalStatus != null)
            {
                _LocalStatus = aLocalStatus;
            }

            object _TmpObject = "";

            // ComponentID takes aComponentId rather than the row's id, so the values can describe
            // a copy under a new id. Example: with overrides {ComponentLevel: "5"}, a row at level
            // 2 is written at level 5 (converted by MyConvert.ToInt with 0 as fallback), while
            // ComponentBindings, having no override, is cast straight from the row. Every other
            // column must hold the cast type or the cast throws.
            return new Parameter[]
            {
                ComponentHotGuideEditor.ComponentID == aComponentId,
                ComponentHotGuideEditor.ComponentTemplateId == (string)aDataReaderItem[ComponentHotGuideEditor.ComponentTemplateId],
                ComponentHotGuideEditor.ComponentLevel == (_Values != null && _Values.TryGetValue(ComponentHotGuideEditor.ComponentLevel, out _TmpObject) ? MyConvert.ToInt(_TmpObject, 0) : (int)aDataReaderItem[ComponentHotGuideEditor.ComponentLevel]),
                ComponentHotGuideEditor.ComponentBindings == (_Values != null && _Values.TryGetValue(ComponentHotGuideEditor.ComponentBindings, out _TmpObject) ? MyConvert.ToString(_TmpObject) : (string)aDataReaderItem[ComponentHotGuideEditor.ComponentBindings]),
                ComponentHotGuideEditor.Text_text_1 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_1],
                ComponentHotGuideEditor.Text_text_2 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_2],
                ComponentHotGuideEditor.Text_text_3 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_3],
                ComponentHotGuideEditor.Text_text_4 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_4],
                ComponentHotGuideEditor.Text_text_5 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_5],
                ComponentHotGuideEditor.Text_text_6 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_6],
                ComponentHotGuideEditor.Url_link_1 == (string)aDataReaderItem[ComponentHotGuideEditor.Url_link_1],
                ComponentHotGuideEditor.Text_text_7 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_7],
                ComponentHotGuideEditor.Text_text_8 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_8],
                ComponentHotGuideEditor.Text_text_9 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_9],
                ComponentHotGuideEditor.Url_link_2 == (string)aDataReaderItem[ComponentHotGuideEditor.Url_link_2],
                ComponentHotGuideEditor.Text_text_10 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_10],
                ComponentHotGuideEditor.Text_text_11 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_11],
                ComponentHotGuideEditor.Text_text_12 == (string)aDataReaderItem[ComponentHotGuideEditor.Text_text_12],
                ComponentHotGuideEditor.Url_link_3 == (string)aDataReaderItem[ComponentHotGuideEditor.Url_link_3],
                ComponentHotGuideEditor.Pause == (string)aDataReaderItem[ComponentHotGuideEditor.Pause],
                ComponentHotGuideEditor.Status == (string)aDataReaderItem[ComponentHotGuideEditor.Status],
                ComponentHotGuideEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                ComponentHotGuideEditor.NegativeReason == (string)aDataReaderItem[ComponentHotGuideEditor.NegativeReason],
                ComponentHotGuideEditor.LocalStatus == _LocalStatus,
                ComponentHotGuideEditor.Repeat == (string)aDataReaderItem[ComponentHotGuideEditor.Repeat]
            };
        }

        /// <summary>
        /// Resets one editor row to the server values. The row is marked Default (0) and its local
        /// status is cleared, so it counts as unmodified afterwards. Pause and Status are stored as
        /// short, and an unparsable value falls back to 0.
        /// </summary>
        public static Command CreateCopyUpdate(DataReaderItem aDataReaderItem, long aComponentId)
        {
            // Values are read through the ComponentHotGuide columns, so aDataReaderItem must come
            // from a query over that table, such as the join RemoveGuides runs. Repeat is not set,
            // so the editor row keeps its current Repeat value.
            var _Command = ComponentHotGuideEditor.Update(new[]
            {
                ComponentHotGuideEditor.ComponentID == (string)aDataReaderItem[ComponentHotGuide.ComponentID],
                ComponentHotGuideEditor.ComponentTemplateId == (string)aDataReaderItem[ComponentHotGuide.ComponentTemplateId],
                ComponentHotGuideEditor.ComponentLevel == (string)aDataReaderItem[ComponentHotGuide.ComponentLevel],
                ComponentHotGuideEditor.ComponentBindings == (string)aDataReaderItem[ComponentHotGuide.ComponentBindings],
                ComponentHotGuideEditor.Text_text_1 == (string)aDataReaderItem[ComponentHotGuide.Text_text_1],
                ComponentHotGuideEditor.Text_text_2 == (string)aDataReaderItem[ComponentHotGuide.Text_text_2],
                ComponentHotGuideEditor.Text_text_3 == (string)aDataReaderItem[ComponentHotGuide.Text_text_3],
                ComponentHotGuideEditor.Text_text_4 == (string)aDataReaderItem[ComponentHotGuide.Text_text_4],
                ComponentHotGuideEditor.Text_text_5 == (string)aDataReaderItem[ComponentHotGuide.Text_text_5],
                ComponentHotGuideEditor.Text_text_6 == (string)aDataReaderItem[ComponentHotGuide.Text_text_6],
                ComponentHotGuideEditor.Url_link_1 == (string)aDataReaderItem[ComponentHotGuide.Url_link_1],
                ComponentHotGuideEditor.Text_text_7 == (string)aDataReaderItem[ComponentHotGuide.Text_text_7],
                ComponentHotGuideEditor.Text_text_8 == (string)aDataReaderItem[ComponentHotGuide.Text_text_8],
                ComponentHotGuideEditor.Text_text_9 == (string)aDataReaderItem[ComponentHotGuide.Text_text_9],
                ComponentHotGuideEditor.Url_link_2 == (string)aDataReaderItem[ComponentHotGuide.Url_link_2],
                ComponentHotGuideEditor.Text_text_10 == (string)aDataReaderItem[ComponentHotGuide.Text_text_10],
                ComponentHotGuideEditor.Text_text_11 == (string)aDataReaderItem[ComponentHotGuide.Text_text_11],
                ComponentHotGuideEditor.Text_text_12 == (string)aDataReaderItem[ComponentHotGuide.Text_text_12],
                ComponentHotGuideEditor.Url_link_3 == (string)aDataReaderItem[ComponentHotGuide.Url_link_3],
                ComponentHotGuideEditor.NegativeReason == (string)aDataReaderItem[ComponentHotGuide.NegativeReason],
                ComponentHotGuideEditor.Pause == MyConvert.ToShort((string)aDataReaderItem[ComponentHotGuide.Pause], 0),
                ComponentHotGuideEditor.Status == MyConvert.ToShort((string)aDataReaderItem[ComponentHotGuide.Status], 0),
                ComponentHotGuideEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                ComponentHotGuideEditor.LocalStatus == ""
            });

            // RemoveGuides passes the row's own id here, so the id column is rewritten to its
            // current value. If no editor row has this id, nothing is updated and no row is
            // inserted. The command is returned unexecuted so the caller can batch it.
            _Command.WhereBuilder = ComponentHotGuideEditor.ComponentID == aComponentId;
            return _Command;
        }

        /// <summary>
        /// Runs an update on the editor table and discards the affected count. Called with no
        /// parameters at all, aParameters is an empty array rather than null and still replaces the
        /// command's parameters. A null aWhereBuilder attaches no filter of its own.
        /// </summary>
        public static void ExecuteUpdate(DBIndex aIndex, WhereBuilder aWhereBuilder,
            params Parameters[] aParameters)
        {
            var _Command = ComponentHotGuideEditor.Update();

            if (aParameters != null)
            {
                _Command.Parameters = aParameters;
            }

            if (aWhereBuilder != null)
            {
                _Command.WhereBuilder = aWhereBuilder;
            }

            _Command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Executes immediately and hands the DataReader to the caller. aColumns is passed through
        /// unchanged, and the filter is applied only when one is given.
        /// </summary>
        public static DataReader SelectEditorReader(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhereBuilder = null)
        {
            var _Command = ComponentHotGuideEditor.Select(aColumns);

            if (aWhereBuilder != null)
            {
                _Command.WhereBuilder = aWhereBuilder;
            }

            return _Command.ExecuteDataReader(aIndex);
        }

        public static Parameter[] BuildEditorValuesById(DBIndex aIndex, long aComponentId,
            long aNewComponentId)
        {
            // Loads the source editor row with aColumns passed as null. The result must then carry
            // every column that BuildEditorValues reads.
            var _DataReader =
                SelectEditorReader(aIndex, null,
                    ComponentHotGuideEditor.ComponentID == aComponentId);

            // ToArray reads every matching row before First takes one. First throws
            // InvalidOperationException when aComponentId has no editor row.
            var _Array = _DataReader.Read().ToArray();
            var _DataReaderItem = _Array.First();

            // The result copies the row under aNewComponentId with its own local status and no
            // overrides. Nothing is written to the database here.
            return BuildEditorValues(_DataReaderItem, aNewComponentId, null, null);
        }

        /// <summary>
        /// Issues the same statement as MarkEditorDeleted: every editor row whose ComponentID is in
        /// the list is tagged Delete, and the count of updated rows is returned.
        /// </summary>
        public static int MarkEditorDeletedById(DBIndex aIndex, List<long> aComponentIds)
        {
            var _Command = ComponentHotGuideEditor.Update(new Parameter[]
            {
                ComponentHotGuideEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
            });

            _Command.WhereBuilder = ComponentHotGuideEditor.ComponentID == aComponentIds.ToArray();
            return _Command.ExecuteNonQuery(aIndex);
        }

        #region Insert

        /// <summary>
        /// Inserts at once and returns the affected row count. aLocalStatus must be supplied but
        /// may be null, which keeps the source row's status.
        /// </summary>
        public static int InsertEditorRow(DBIndex aIndex, DataReaderItem aDataReaderItem,
            long aComponentId, string aLocalStatus, Dictionary<SqlColumn, object> aModfiyKeyValues = null)
        {
            return ComponentHotGuideEditor.Insert(BuildEditorValues(aDataReaderItem, aComponentId, aLocalStatus,
                aModfiyKeyValues)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Behaves like InsertEditorRow with a null status, so the copy always keeps the source
        /// row's local status.
        /// </summary>
        public static int InsertEditorCopy(DBIndex aIndex, DataReaderItem aDataReaderItem,
            long aComponentId, Dictionary<SqlColumn, object> aModfiyKeyValues = null)
        {
            return ComponentHotGuideEditor.Insert(BuildEditorValues(aDataReaderItem, aComponentId, null,
                aModfiyKeyValues)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Uses the same values as InsertEditorRow, but returns the insert unexecuted so it can be
        /// batched with other commands, for example through Operation.ExecuteNonQuery.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem aDataReaderItem,
            long aComponentId, string aLocalStatus = null,
            Dictionary<SqlColumn, object> aModfiyKeyValues = null)
        {
            return ComponentHotGuideEditor.Insert(BuildEditorValues(aDataReaderItem, aComponentId, aLocalStatus,
                aModfiyKeyValues));
        }

        #endregion
    }
}
