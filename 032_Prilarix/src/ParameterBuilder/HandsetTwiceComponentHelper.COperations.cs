/*
 * Builds column-value parameter sets and ready-to-run commands for the ComponentPhoneEditor table
 * and its Tag rows. Most builders take a previously read DataReaderItem row and copy its columns
 * into new Parameter arrays, overriding a few fields with fixed values or caller-supplied ones.
 * BuildInsertParameters is the shared core: InsertComponent, InsertComponentOptional,
 * CreateInsertCommand and LoadInsertParameters all route through it. The rest update, delete or
 * select editor rows by component id and either execute against a DBIndex or hand back an
 * unexecuted Command. No state is kept between calls, so they can run in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;

namespace ParameterBuilder
{
    /// <summary>
    /// All members are static. Each carries NoInlining, so every helper stays its own call frame
    /// rather than being folded into its caller.
    /// </summary>
    internal class PhoneComponentQueries
    {
        /// <summary>
        /// Builds a Tag row for the same component as firstItem. It copies the id, local status and
        /// repeat status from the editor row, fixes the data type at 75 and zeroes the group and
        /// plan ids. The string-cast reads throw if those columns hold non-string values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(DataReaderItem firstItem, ETagType aTag) => new Parameter[]
        {
            HuiChuan.Tag.Id == (string)firstItem[HuiChuan.ComponentPhoneEditor.ComponentID],
            HuiChuan.Tag.DataTypes == 75,
            HuiChuan.Tag.Tags == (int)aTag,
            HuiChuan.Tag.LocalStatus == (string)firstItem[HuiChuan.ComponentPhoneEditor.LocalStatus],
            HuiChuan.Tag.RepeatStatus == (string)firstItem[HuiChuan.ComponentPhoneEditor.Repeat],
            HuiChuan.Tag.GroupID == 0,
            HuiChuan.Tag.PlanID == 0,
        };

        /// <summary>
        /// Returns the command without executing it, so the caller can add filters before running
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectPhoneComponents(List<SqlColumn> aColumns)
        {
            var lCommand = HuiChuan.ComponentPhoneEditor.Select(aColumns.ToArray());
            // The inner join keeps only editor rows whose ComponentID has a matching ComponentId
            // in ComponentList.
            lCommand.InnerJoin(HuiChuan.ComponentList,
                new ColumnPair(HuiChuan.ComponentPhoneEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
            return lCommand;
        }

        /// <summary>
        /// Sets EditorTag to 3 on every editor row whose ComponentID is in aPhoneIDs and returns
        /// the count from ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SetEditorTagForIds(DBIndex aDBIndex, List<long> aPhoneIDs)
        {
            var lCommand = HuiChuan.ComponentPhoneEditor.Update(HuiChuan.ComponentPhoneEditor.EditorTag == 3);
            lCommand.WhereBuilder = (WhereBuilder)(HuiChuan.ComponentPhoneEditor.ComponentID == aPhoneIDs.ToArray());
            return lCommand.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// Deletes, in one statement, every editor row whose ComponentID is in aPhoneIDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex aDBIndex, List<long> aPhoneIDs) => HuiChuan.ComponentPhoneEditor
            .Delete((WhereBuilder)(HuiChuan.ComponentPhoneEditor.ComponentID == aPhoneIDs.ToArray()))
            .ExecuteNonQuery(aDBIndex);

        /// <summary>
        /// aLocalStatus has no default here, unlike InsertComponentOptional. Passing null still
        /// falls back to the status stored in firstItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponent(DBIndex aDBIndex, DataReaderItem firstItem, long aComponentPhoneID, string aLocalStatus, Dictionary<SqlColumn, object> aColumns = null) => HuiChuan
            .ComponentPhoneEditor.Insert(BuildInsertParameters(firstItem, aComponentPhoneID, aLocalStatus, aColumns))
            .ExecuteNonQuery(aDBIndex);

        /// <summary>
        /// Produces a full editor row keyed by aComponentPhoneID. Most values are copied from
        /// firstItem; EditorTag is forced to 1. Only ComponentLevel and ComponentBindings can be
        /// overridden through aColumns, and any other keys in aColumns are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildInsertParameters(DataReaderItem firstItem, long aComponentPhoneID, string aLocalStatus = null, Dictionary<SqlColumn, object> aColumns = null)
        {
            Dictionary<Column, object> lDict = null;
            if (aColumns != null)
            {
                // The SqlColumn keys are reduced to their Column. If two entries share a Column,
                // ToDictionary throws.
                lDict = aColumns.ToDictionary(x => x.Key.Column, x => x.Value);
            }

            // Local status comes from aLocalStatus when it is non-null. Otherwise it comes from
            // firstItem, so an empty string still counts as an explicit override.
            var lOldLocalStatus = (string)firstItem[HuiChuan.ComponentPhoneEditor.LocalStatus];
            if (aLocalStatus != null)
            {
                lOldLocalStatus = aLocalStatus;
            }

            // TryGetValue overwrites this value before it is read. The same variable serves both
            // override lookups.
            object aObj = "";
            // For example, aColumns holding ComponentLevel mapped to 2 gives ComponentLevel "2"
            // through MyConvert.ToString, while ComponentBindings still comes from firstItem.
            return new Parameter[]
            {
                HuiChuan.ComponentPhoneEditor.ComponentID == aComponentPhoneID,
                HuiChuan.ComponentPhoneEditor.ComponentTemplateId == (string)firstItem[HuiChuan.ComponentPhoneEditor.ComponentTemplateId],
                HuiChuan.ComponentPhoneEditor.ComponentLevel == (lDict != null && lDict.TryGetValue(HuiChuan.ComponentPhoneEditor.ComponentLevel, out aObj)
                    ? MyConvert.ToString(aObj)
                    : (string)firstItem[HuiChuan.ComponentPhoneEditor.ComponentLevel]),
                HuiChuan.ComponentPhoneEditor.ComponentBindings ==
                           (lDict != null && lDict.TryGetValue(HuiChuan.ComponentPhoneEditor.ComponentBindings, out aObj)
                               ? MyConvert.ToString(aObj)
                               : (string)firstItem[HuiChuan.ComponentPhoneEditor.ComponentBindings]),
                HuiChuan.ComponentPhoneEditor.ButtonText == (string)firstItem[HuiChuan.ComponentPhoneEditor.ButtonText],
                HuiChuan.ComponentPhoneEditor.Telphone == (string)firstItem[HuiChuan.ComponentPhoneEditor.Telphone],
                HuiChuan.ComponentPhoneEditor.PhoneLibRelations == (string)firstItem[HuiChuan.ComponentPhoneEditor.PhoneLibRelations],
                HuiChuan.ComponentPhoneEditor.Pause == (string)firstItem[HuiChuan.ComponentPhoneEditor.Pause],
                HuiChuan.ComponentPhoneEditor.Status == (string)firstItem[HuiChuan.ComponentPhoneEditor.Status],
                HuiChuan.ComponentPhoneEditor.EditorTag == 1,
                HuiChuan.ComponentPhoneEditor.NegativeReason ==
                                 (string)firstItem[HuiChuan.ComponentPhoneEditor.NegativeReason],
                HuiChuan.ComponentPhoneEditor.LocalStatus == lOldLocalStatus,
                HuiChuan.ComponentPhoneEditor.Repeat == (string)firstItem[HuiChuan.ComponentPhoneEditor.Repeat],
            };
        }

        /// <summary>
        /// Refreshes the editor row keyed by aComponentPhoneID with values read through the
        /// ComponentPhone columns of firstItem. Pause and Status are parsed to short. EditorTag is
        /// reset to 0 and LocalStatus is cleared. The ComponentID column is also rewritten from
        /// firstItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateUpdateFromPhone(DataReaderItem firstItem, long aComponentPhoneID)
        {
            var lCommand = HuiChuan.ComponentPhoneEditor.Update(
                HuiChuan.ComponentPhoneEditor.ComponentID == (string)firstItem[HuiChuan.ComponentPhone.ComponentID],
                HuiChuan.ComponentPhoneEditor.ComponentTemplateId ==
                             (string)firstItem[HuiChuan.ComponentPhone.ComponentTemplateId],
                HuiChuan.ComponentPhoneEditor.ComponentLevel == (string)firstItem[HuiChuan.ComponentPhone.ComponentLevel],
                HuiChuan.ComponentPhoneEditor.ComponentBindings ==
                           (string)firstItem[HuiChuan.ComponentPhone.ComponentBindings],
                HuiChuan.ComponentPhoneEditor.ButtonText == (string)firstItem[HuiChuan.ComponentPhone.ButtonText],
                HuiChuan.ComponentPhoneEditor.Telphone == (string)firstItem[HuiChuan.ComponentPhone.Telphone],
                HuiChuan.ComponentPhoneEditor.PhoneLibRelations == (string)firstItem[HuiChuan.ComponentPhone.PhoneLibRelations],
                HuiChuan.ComponentPhoneEditor.NegativeReason ==
                                 (string)firstItem[HuiChuan.ComponentPhone.NegativeReason],
                HuiChuan.ComponentPhoneEditor.Pause == MyConvert.ToShort((string)firstItem[HuiChuan.ComponentPhone.Pause]),
                HuiChuan.ComponentPhoneEditor.Status ==
                         MyConvert.ToShort((string)firstItem[HuiChuan.ComponentPhone.Status]),
                HuiChuan.ComponentPhoneEditor.EditorTag == 0,
                HuiChuan.ComponentPhoneEditor.LocalStatus == "");
            // The WHERE clause uses the aComponentPhoneID argument, not the ComponentID value
            // written above, so the two ids can differ.
            lCommand.WhereBuilder = (WhereBuilder)(HuiChuan.ComponentPhoneEditor.ComponentID == aComponentPhoneID);
            return lCommand;
        }

        /// <summary>
        /// Null arguments leave the command's own defaults in place instead of overwriting them.
        /// The affected-row count is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWhere(DBIndex index, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            var lCommand = HuiChuan.ComponentPhoneEditor.Update();
            if (aParameters != null) lCommand.Parameters = aParameters;
            if (aWhereBuilder != null) lCommand.WhereBuilder = aWhereBuilder;
            lCommand.ExecuteNonQuery(index);
        }

        /// <summary>
        /// A null aWhereBuilder leaves the command unfiltered. The reader is returned without being
        /// consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectReader(DBIndex index, SqlColumn[] aColumns, WhereBuilder aWhereBuilder = null)
        {
            var lCommand = HuiChuan.ComponentPhoneEditor.Select(aColumns);
            if (aWhereBuilder != null) lCommand.WhereBuilder = aWhereBuilder;
            return lCommand.ExecuteDataReader(index);
        }

        /// <summary>
        /// Loads the editor row whose ComponentID equals phoneValue and rebuilds insert parameters
        /// from it. aStatusValue goes into the aComponentPhoneID position, and local status falls
        /// back to the loaded row. First throws if no row matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] LoadInsertParameters(DBIndex index, long phoneValue, long aStatusValue) => BuildInsertParameters(SelectReader(index, null, (WhereBuilder)(HuiChuan.ComponentPhoneEditor.ComponentID == phoneValue))
            .Read().ToArray().First(), aStatusValue);

        /// <summary>
        /// Like BuildTagParameters, but the id and local status come from the arguments instead of
        /// a row, and RepeatStatus is fixed at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParametersForId(long aComponentPhoneID, ETagType aTag, string aLocalStatus = "") => new Parameter[]
        {
            HuiChuan.Tag.Id == aComponentPhoneID,
            HuiChuan.Tag.PlanID == 0,
            HuiChuan.Tag.GroupID == 0,
            HuiChuan.Tag.DataTypes == 75,
            HuiChuan.Tag.Tags == (int)aTag,
            HuiChuan.Tag.LocalStatus == aLocalStatus,
            HuiChuan.Tag.RepeatStatus == 0
        };

        /// <summary>
        /// Runs the same EditorTag = 3 update over the id list as SetEditorTagForIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SetEditorTagForIdList(DBIndex aDBIndex, List<long> aPhoneIDs)
        {
            var lCommand = HuiChuan.ComponentPhoneEditor.Update(HuiChuan.ComponentPhoneEditor.EditorTag == 3);
            lCommand.WhereBuilder = (WhereBuilder)(HuiChuan.ComponentPhoneEditor.ComponentID == aPhoneIDs.ToArray());
            return lCommand.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// Same as InsertComponent, except that aLocalStatus may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertComponentOptional(DBIndex aDBIndex, DataReaderItem firstItem, long aComponentPhoneID, string aLocalStatus = null, Dictionary<SqlColumn, object> aColumns = null) => HuiChuan
            .ComponentPhoneEditor.Insert(BuildInsertParameters(firstItem, aComponentPhoneID, aLocalStatus, aColumns))
            .ExecuteNonQuery(aDBIndex);

        /// <summary>
        /// Builds the same insert as InsertComponentOptional but does not execute it, so the caller
        /// chooses the DBIndex and when it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command CreateInsertCommand(DataReaderItem firstItem, long aComponentPhoneID, string aLocalStatus = null, Dictionary<SqlColumn, object> aColumns = null) => HuiChuan
            .ComponentPhoneEditor.Insert(BuildInsertParameters(firstItem, aComponentPhoneID, aLocalStatus, aColumns));
    }
}
