/*
 * Builds the parameter arrays and database commands that read and write the component struct
 * description editor table and its tag rows, through the Prilarix.Data.V3 query API. The row-copy
 * helpers take a DataReaderItem already read from either the editor table or the main description
 * table and map its columns onto editor columns, so each caller must pass a row from the table
 * that the method reads. Build methods return parameter arrays and Create methods return commands
 * without running them. The remaining methods run their statement against the given DBIndex.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using System.Collections.Generic;
using System.Linq;
using LocalMateriayType = Prilarix.Data.V3.HuiChuan;

namespace ComponentStructDescriptionData
{
    /// <summary>
    /// Holds no state. Every member is static and builds a new command or array on each call.
    /// </summary>
    internal class ComponentStructDescriptionQueries
    {
        /// <summary>
        /// Builds tag-row values from an editor row: Id, LocalStatus and RepeatStatus come from the
        /// row's ComponentID, LocalStatus and Repeat columns, while DataTypes is fixed at 54 and
        /// GroupID and PlanID at 0.
        /// </summary>
        public static Parameter[] BuildTagParameters(DataReaderItem a, ETagType aTagType)
        {
            return new Parameter[]
                {
                    LocalMateriayType.Tag.Id == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.ComponentID],
                    LocalMateriayType.Tag.DataTypes == 54,
                    LocalMateriayType.Tag.Tags == (int)aTagType,
                    LocalMateriayType.Tag.LocalStatus == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.LocalStatus],
                    LocalMateriayType.Tag.RepeatStatus == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.Repeat],
                    LocalMateriayType.Tag.GroupID == 0,
                    LocalMateriayType.Tag.PlanID == 0
                };
        }

        /// <summary>
        /// Returns a select over the editor table that the inner join limits to rows whose
        /// ComponentID has a matching ComponentList.ComponentId. The command is not executed, so
        /// the caller can still attach a WhereBuilder.
        /// </summary>
        public static Command SelectWithComponentJoin(List<SqlColumn> aColumns)
        {
            var _Command = LocalMateriayType.ComponentStructDescriptionEditor.Select(aColumns.ToArray());
            _Command.InnerJoin(LocalMateriayType.ComponentList,
                new ColumnPair(LocalMateriayType.ComponentStructDescriptionEditor.ComponentID, LocalMateriayType.ComponentList.ComponentId));
            return _Command;
        }

        /// <summary>
        /// Sets EditorTag to 3 on every editor row whose ComponentID is in aids and returns the
        /// count the database reports. The rows themselves are kept. By contrast,
        /// BuildEditorRowParameters writes 1 and the update builders write 0 to the same column.
        /// </summary>
        public static int MarkEditorRowsAsRemoved(DBIndex aDbindex, List<long> aids)
        {
            var _CommandComponentList = LocalMateriayType.ComponentStructDescriptionEditor.Update(
                LocalMateriayType.ComponentStructDescriptionEditor.EditorTag == 3);
            _CommandComponentList.WhereBuilder = LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aids.ToArray();
            return _CommandComponentList.ExecuteNonQuery(aDbindex);
        }

        /// <summary>
        /// Removes the editor rows for the given component IDs and returns the affected count.
        /// DeleteBatchWorker calls it for rows tagged 1 and logs an error when the count is zero or
        /// less.
        /// </summary>
        public static int DeleteEditorRows(DBIndex aDbindex, List<long> aids)
        {
            return LocalMateriayType.ComponentStructDescriptionEditor.Delete(LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aids.ToArray()).ExecuteNonQuery(aDbindex);
        }

        /// <summary>
        /// Inserts one editor row copied from stCv under ComponentID aID and returns the affected
        /// count. When aLocalStatus is not null, it replaces the copied LocalStatus.
        /// </summary>
        public static int InsertEditorRow(DBIndex aDbindex, DataReaderItem stCv, long aID, string aLocalStatus) // 插入
        {
            return LocalMateriayType.ComponentStructDescriptionEditor.Insert(BuildEditorRowParameters(stCv, aID, aLocalStatus)).ExecuteNonQuery(aDbindex);
        }

        /// <summary>
        /// Builds the same insert as InsertEditorRow but returns it unexecuted, so several inserts
        /// can be sent together. Leaving aLocalStatus null keeps the row's own status.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem stCv, long aID, string aLocalStatus = null)
        {
            return LocalMateriayType.ComponentStructDescriptionEditor.Insert(BuildEditorRowParameters(stCv, aID, aLocalStatus));
        }

        /// <summary>
        /// Maps an editor-table row onto insert values. ComponentID comes from aID rather than from
        /// the row, which lets a row be copied under a new ID. EditorTag and Status are always
        /// written as 1, whatever the source row holds.
        /// </summary>
        public static Parameter[] BuildEditorRowParameters(DataReaderItem a, long aID, string aLocalStatus = null)
        {
            var state = (string)a[LocalMateriayType.ComponentStructDescriptionEditor.LocalStatus];
            // Only null means keep the stored status; any other value replaces it. For example, a
            // stored status "A" with aLocalStatus null gives "A", and with "B" gives "B".
            if (aLocalStatus != null)
            {
                state = aLocalStatus;
            }
            // 插入构建描述编辑
            return new Parameter[]
                {
                            LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aID,
                            LocalMateriayType.ComponentStructDescriptionEditor.Description1 == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.Description1],
                            LocalMateriayType.ComponentStructDescriptionEditor.Description2 == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.Description2],
                             LocalMateriayType.ComponentStructDescriptionEditor.Description3 == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.Description3],
                            LocalMateriayType.ComponentStructDescriptionEditor.ComponentBindings == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.ComponentBindings],
                            LocalMateriayType.ComponentStructDescriptionEditor.ComponentLevel == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.ComponentLevel],
                             LocalMateriayType.ComponentStructDescriptionEditor.NegativeReason == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.NegativeReason],
                             LocalMateriayType.ComponentStructDescriptionEditor.Pause == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.Pause],
                             LocalMateriayType.ComponentStructDescriptionEditor.Repeat == (string)a[LocalMateriayType.ComponentStructDescriptionEditor.Repeat],
                             LocalMateriayType.ComponentStructDescriptionEditor.EditorTag == 1,
                LocalMateriayType.ComponentStructDescriptionEditor.Status == 1,
                            LocalMateriayType.ComponentStructDescriptionEditor.LocalStatus == state
                };
        }

        /// <summary>
        /// Overwrites the editor row with ComponentID aID from a row of the main
        /// ComponentStructDescription table, so stCv must carry that table's columns. EditorTag
        /// goes back to 0 and LocalStatus is set to an empty string. Pause and Status pass through
        /// MyConvert.ToShort. Repeat is left untouched because it is not in the list. The method
        /// executes the update and returns the affected count.
        /// </summary>
        public static int UpdateEditorRowFromComponent(DBIndex aDbindex, DataReaderItem stCv, long aID) // 更新
        {
            {
                var _CommandComponentList = LocalMateriayType.ComponentStructDescriptionEditor.Update(
                    LocalMateriayType.ComponentStructDescriptionEditor.Description1 == (string)stCv[LocalMateriayType.ComponentStructDescription.Description1],
                    LocalMateriayType.ComponentStructDescriptionEditor.Description2 == (string)stCv[LocalMateriayType.ComponentStructDescription.Description2],
                     LocalMateriayType.ComponentStructDescriptionEditor.Description3 == (string)stCv[LocalMateriayType.ComponentStructDescription.Description3],
                    LocalMateriayType.ComponentStructDescriptionEditor.ComponentBindings == (string)stCv[LocalMateriayType.ComponentStructDescription.ComponentBindings],
                    LocalMateriayType.ComponentStructDescriptionEditor.ComponentLevel == (string)stCv[LocalMateriayType.ComponentStructDescription.ComponentLevel],
                     LocalMateriayType.ComponentStructDescriptionEditor.NegativeReason == (string)stCv[LocalMateriayType.ComponentStructDescription.NegativeReason],
                     LocalMateriayType.ComponentStructDescriptionEditor.Pause == MyConvert.ToShort((string)stCv[LocalMateriayType.ComponentStructDescription.Pause], 0),
                     LocalMateriayType.ComponentStructDescriptionEditor.EditorTag == 0,
                    LocalMateriayType.ComponentStructDescriptionEditor.LocalStatus == "",
                    LocalMateriayType.ComponentStructDescriptionEditor.Status == MyConvert.ToShort((string)stCv[LocalMateriayType.ComponentStructDescription.Status], 0)
                    );
                // Limits the update to the single component aID.
                _CommandComponentList.WhereBuilder = LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aID;
                return _CommandComponentList.ExecuteNonQuery(aDbindex);
            }
        }

        /// <summary>
        /// Builds the same update as UpdateEditorRowFromComponent but returns it unexecuted.
        /// DeleteBatchWorker collects these commands and runs them together through
        /// Operation.ExecuteNonQuery.
        /// </summary>
        public static Command CreateUpdateCommand(DataReaderItem stCv, long aID) // 更新
        {
            {
                var _CommandComponentList = LocalMateriayType.ComponentStructDescriptionEditor.Update(
                    LocalMateriayType.ComponentStructDescriptionEditor.Description1 == (string)stCv[LocalMateriayType.ComponentStructDescription.Description1],
                    LocalMateriayType.ComponentStructDescriptionEditor.Description2 == (string)stCv[LocalMateriayType.ComponentStructDescription.Description2],
                     LocalMateriayType.ComponentStructDescriptionEditor.Description3 == (string)stCv[LocalMateriayType.ComponentStructDescription.Description3],
                    LocalMateriayType.ComponentStructDescriptionEditor.ComponentBindings == (string)stCv[LocalMateriayType.ComponentStructDescription.ComponentBindings],
                    LocalMateriayType.ComponentStructDescriptionEditor.ComponentLevel == (string)stCv[LocalMateriayType.ComponentStructDescription.ComponentLevel],
                     LocalMateriayType.ComponentStructDescriptionEditor.NegativeReason == (string)stCv[LocalMateriayType.ComponentStructDescription.NegativeReason],
                     LocalMateriayType.ComponentStructDescriptionEditor.Pause == MyConvert.ToShort((string)stCv[LocalMateriayType.ComponentStructDescription.Pause], 0),
                     LocalMateriayType.ComponentStructDescriptionEditor.EditorTag == 0,
                    LocalMateriayType.ComponentStructDescriptionEditor.LocalStatus == "",
                    LocalMateriayType.ComponentStructDescriptionEditor.Status == MyConvert.ToShort((string)stCv[LocalMateriayType.ComponentStructDescription.Status], 0)
                    );
                // The filter is set before returning, so a batched command already targets aID.
                _CommandComponentList.WhereBuilder = LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aID;
                return _CommandComponentList;
            }
        }

        /// <summary>
        /// Runs an editor-table update whose SET values and filter come entirely from the caller,
        /// and discards the affected count.
        /// </summary>
        public static void UpdateEditorRows(DBIndex aDbindex, WhereBuilder whereBuilder, params Parameters[] aParameters)
        {
            {
                var _CommandComponentList = LocalMateriayType.ComponentStructDescriptionEditor.Update();
                // A null aParameters, passed explicitly, leaves the command's own parameters in
                // place.
                if (aParameters != null)
                {
                    _CommandComponentList.Parameters = aParameters;
                }
                // With no whereBuilder, the command keeps whatever filter Update() created it
                // with.
                if (whereBuilder != null)
                {
                    _CommandComponentList.WhereBuilder = whereBuilder;
                }
                _CommandComponentList.ExecuteNonQuery(aDbindex);
            }
        }

        /// <summary>
        /// Opens a reader over the chosen editor columns and returns it still open for the caller
        /// to read. The reader is filtered by aWhere only when aWhere is given.
        /// </summary>
        public static DataReader SelectEditorRows(DBIndex aDbindex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            {
                var _Command = LocalMateriayType.ComponentStructDescriptionEditor.Select(aColumns);
                if (aWhere != null)
                {
                    _Command.WhereBuilder = aWhere;
                }
                return _Command.ExecuteDataReader(aDbindex);
            }
        }

        /// <summary>
        /// Builds insert values that copy the editor row of component aID under the new ID aNewID.
        /// The copy keeps the row's own LocalStatus because null is passed as the status.
        /// </summary>
        public static Parameter[] BuildEditorRowParametersById(DBIndex aDbindex, long aID, long aNewID)
        {
            // First throws InvalidOperationException when no editor row has ComponentID aID, and
            // only the first matching row is used.
            return BuildEditorRowParameters(SelectEditorRows(aDbindex, null, LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aID).Read().ToArray().First(), aNewID, null);
        }

        /// <summary>
        /// Builds tag values from bare arguments instead of an editor row. RepeatStatus is always 0
        /// and LocalStatus defaults to an empty string. DataTypes 54 and the zero GroupID and
        /// PlanID match BuildTagParameters.
        /// </summary>
        public static Parameter[] BuildTagRowParameters(long aID, ETagType aTagType, string aLocalStatus = "")
        {
            return new Parameter[]
                {
                    LocalMateriayType.Tag.Id == aID,
                    LocalMateriayType.Tag.PlanID == 0,
                    LocalMateriayType.Tag.GroupID == 0,
                    LocalMateriayType.Tag.DataTypes == 54,
                    LocalMateriayType.Tag.Tags == (int)aTagType,
                    LocalMateriayType.Tag.LocalStatus == aLocalStatus,
                    LocalMateriayType.Tag.RepeatStatus == 0
                };
        }

        /// <summary>
        /// Runs the same EditorTag 3 update as MarkEditorRowsAsRemoved, over the same ID filter,
        /// and returns the affected count.
        /// </summary>
        public static int MarkEditorRowsAsRemovedByIds(DBIndex aDbindex, List<long> aids)
        {
            var _CommandComponentList = LocalMateriayType.ComponentStructDescriptionEditor.Update(
                LocalMateriayType.ComponentStructDescriptionEditor.EditorTag == 3);
            _CommandComponentList.WhereBuilder = LocalMateriayType.ComponentStructDescriptionEditor.ComponentID == aids.ToArray();
            return _CommandComponentList.ExecuteNonQuery(aDbindex);
        }

        /// <summary>
        /// Inserts a copy of stCv under aID and keeps the row's own LocalStatus, which matches
        /// InsertEditorRow called with a null status.
        /// </summary>
        public static int InsertEditorRowDefault(DBIndex aDbindex, DataReaderItem stCv, long aID) // 插入
        {
            {
                var _CommandComponentList = LocalMateriayType.ComponentStructDescriptionEditor.Insert(BuildEditorRowParameters(stCv, aID, null)).ExecuteNonQuery(aDbindex);
                return _CommandComponentList;
            }
        }
    }
}
