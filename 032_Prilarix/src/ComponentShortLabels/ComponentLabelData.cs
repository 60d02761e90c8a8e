/*
 * Builds and runs commands against the ComponentShortLabelEditor table through the
 * Prilarix.Data.V3 builder, where `column == value` yields a Parameter or a WhereBuilder rather
 * than a bool. Editor rows are inserted from reader items, overwritten from ComponentShortLabel
 * rows, flagged with EditorTag 3 or deleted by id lists, and read back through SelectReader.
 * Inserts start rows at EditorTag 1 and Status 1, while updates reset EditorTag to 0 and
 * LocalStatus to an empty string. Two builders produce Tag parameter sets with DataTypes 56 and
 * zero plan and group ids. No state is kept, and each method builds its own command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;

namespace ComponentShortLabels
{
    class ComponentLabelData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] BuildTagFilterParameters(Prilarix.Data.V3.DataReaderItem item, Prilarix.HuiChuan.ETagType tagType)
        {
            // Tag key taken from an editor row: Id, LocalStatus and RepeatStatus are cast to
            // string from the item, and Tags carries the enum's integer value.
            // BuildTagKeyParameters differs in taking Id as a long and fixing RepeatStatus at 0.
            Prilarix.Data.V3.Parameter[] result =  new Prilarix.Data.V3.Parameter[]
            {
                Tag.Id               == (string)item[ComponentShortLabelEditor.ComponentID],
                Tag.DataTypes        == 56,
                Tag.Tags             == (int)tagType,
                Tag.LocalStatus      == (string)item[ComponentShortLabelEditor.LocalStatus],
                Tag.RepeatStatus     == (string)item[ComponentShortLabelEditor.Repeat],
                Tag.GroupID          == 0,
                Tag.PlanID           == 0
            };
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command SelectWithComponentList(List<Prilarix.Data.V3.SqlColumn> columns)
        {
            // The join pairs the editor's ComponentID with ComponentList.ComponentId, which comes
            // through the static import of HuiChuan. Being an inner join, it leaves out editor
            // rows that have no matching ComponentList entry.
            Prilarix.Data.V3.Command result = ComponentShortLabelEditor.Select(columns.ToArray());
            result.InnerJoin(ComponentList, new Prilarix.Data.V3.ColumnPair(ComponentShortLabelEditor.ComponentID, ComponentList.ComponentId));

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FlagEditorTagByIds(Prilarix.Data.V3.DBIndex db, List<long> ids)
        {
            Prilarix.Data.V3.Command cmd = ComponentShortLabelEditor.Update(
                ComponentShortLabelEditor.EditorTag == 3
                );

            // The right side is the whole id array, so one statement filters ComponentID against
            // every listed id at once.
            cmd.WhereBuilder = ComponentShortLabelEditor.ComponentID == ids.ToArray();
            // Returns whatever count ExecuteNonQuery reports for the update.
            return cmd.ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByIds(Prilarix.Data.V3.DBIndex db, List<long> ids)
        {
            // Uses the same id-array filter as FlagEditorTagByIds, but removes the matching rows
            // instead of flagging them.
            return ComponentShortLabelEditor.Delete(ComponentShortLabelEditor.ComponentID == ids.ToArray()).ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertWithLocalStatus(Prilarix.Data.V3.DBIndex db, Prilarix.Data.V3.DataReaderItem item, long componentId, string localStatus)
        {
            // A non-null localStatus replaces the item's LocalStatus; null keeps the item's value.
            return ComponentShortLabelEditor.Insert(BuildInsertParameters(item, componentId, localStatus)).ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command CreateInsertCommand(Prilarix.Data.V3.DataReaderItem item, long componentId, string localStatus = null)
        {
            return ComponentShortLabelEditor.Insert(BuildInsertParameters(item, componentId, localStatus));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] BuildInsertParameters(Prilarix.Data.V3.DataReaderItem item, long componentId, string localStatus = null)
        {
            // Only null falls back to the item's value. For example, with item LocalStatus "A", a
            // null argument gives "A", while "" stores "".
            string value = (string)item[ComponentShortLabelEditor.LocalStatus];
            if (localStatus != null)
            {
                value = localStatus;
            }

            // Text columns are read from the item using editor column keys, so the item must carry
            // those keys, as rows selected from this table do. ComponentID comes from the argument
            // instead, which lets a row be copied under a new id.
            return new Prilarix.Data.V3.Parameter[]
            {
                ComponentShortLabelEditor.ComponentID          == componentId,
                ComponentShortLabelEditor.Label                == (string)item[ComponentShortLabelEditor.Label],
                ComponentShortLabelEditor.Text                 == (string)item[ComponentShortLabelEditor.Text],
                ComponentShortLabelEditor.TargetUrl            == (string)item[ComponentShortLabelEditor.TargetUrl],
                ComponentShortLabelEditor.ComponentBindings    == (string)item[ComponentShortLabelEditor.ComponentBindings],
                ComponentShortLabelEditor.ComponentLevel       == (string)item[ComponentShortLabelEditor.ComponentLevel],
                ComponentShortLabelEditor.NegativeReason       == (string)item[ComponentShortLabelEditor.NegativeReason],
                ComponentShortLabelEditor.Pause                == (string)item[ComponentShortLabelEditor.Pause],
                ComponentShortLabelEditor.Repeat               == (string)item[ComponentShortLabelEditor.Repeat],
                ComponentShortLabelEditor.EditorTag            == 1,
                ComponentShortLabelEditor.Status               == 1,
                ComponentShortLabelEditor.LocalStatus          == value
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateFromReader(Prilarix.Data.V3.DBIndex db, Prilarix.Data.V3.DataReaderItem item, long componentId)
        {
            // Values are read with ComponentShortLabel column keys, so the item must come from
            // that table's reader. Pause and Status are converted with MyConvert.ToShort, passing
            // 0 as the fallback. EditorTag and LocalStatus are cleared back to 0 and "".
            Prilarix.Data.V3.Command cmd = ComponentShortLabelEditor.Update(
                ComponentShortLabelEditor.Label                      == (string)item[ComponentShortLabel.Label],
                ComponentShortLabelEditor.Text                       == (string)item[ComponentShortLabel.Text],
                ComponentShortLabelEditor.TargetUrl                  == (string)item[ComponentShortLabel.TargetUrl],
                ComponentShortLabelEditor.ComponentBindings          == (string)item[ComponentShortLabel.ComponentBindings],
                ComponentShortLabelEditor.ComponentLevel             == (string)item[ComponentShortLabel.ComponentLevel],
                ComponentShortLabelEditor.NegativeReason             == (string)item[ComponentShortLabel.NegativeReason],
                ComponentShortLabelEditor.Pause                      == Prilarix.Common.MyConvert.ToShort((string)item[ComponentShortLabel.Pause], 0),
                ComponentShortLabelEditor.EditorTag                  == 0,
                ComponentShortLabelEditor.LocalStatus                == "",
                ComponentShortLabelEditor.Status                     == MyConvert.ToShort((string)item[ComponentShortLabel.Status], 0)
                );

            // Limits the update to the single ComponentID given. Without this filter, the command
            // would have no where clause set.
            cmd.WhereBuilder = ComponentShortLabelEditor.ComponentID         == componentId;
            return cmd.ExecuteNonQuery(db);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command CreateUpdateCommand(Prilarix.Data.V3.DataReaderItem item, long componentId)
        {
            // Builds the same column set as UpdateFromReader but returns it unexecuted, so the
            // caller chooses when and on which DBIndex to run it. A change to either column list
            // has to be made in both to keep them in step.
            Prilarix.Data.V3.Command result = ComponentShortLabelEditor.Update(
               ComponentShortLabelEditor.Label                      == (string)item[ComponentShortLabel.Label],
                ComponentShortLabelEditor.Text                       == (string)item[ComponentShortLabel.Text],
                ComponentShortLabelEditor.TargetUrl                  == (string)item[ComponentShortLabel.TargetUrl],
                ComponentShortLabelEditor.ComponentBindings          == (string)item[ComponentShortLabel.ComponentBindings],
                ComponentShortLabelEditor.ComponentLevel             == (string)item[ComponentShortLabel.ComponentLevel],
                ComponentShortLabelEditor.NegativeReason             == (string)item[ComponentShortLabel.NegativeReason],
                ComponentShortLabelEditor.Pause                      == Prilarix.Common.MyConvert.ToShort((string)item[ComponentShortLabel.Pause], 0),
                ComponentShortLabelEditor.EditorTag                  == 0,
                ComponentShortLabelEditor.LocalStatus                == "",
                ComponentShortLabelEditor.Status                     == MyConvert.ToShort((string)item[ComponentShortLabel.Status], 0)
                );

            result.WhereBuilder = ComponentShortLabelEditor.ComponentID                           == componentId;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWhere(Prilarix.Data.V3.DBIndex db, Prilarix.Data.V3.WhereBuilder where, params Prilarix.Data.V3.Parameters[] aParameters)
        {
            // Starts with no set values; they come entirely from aParameters.
            Prilarix.Data.V3.Command cmd = ComponentShortLabelEditor.Update();

            // A params array is null only when a caller passes null explicitly; the command's
            // parameters are then left as they are.
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            // ReferenceEquals sidesteps any == overload on WhereBuilder, since this library uses
            // == to build conditions. A null where leaves WhereBuilder unset.
            if (!ReferenceEquals(where, null))
            {
                cmd.WhereBuilder = where;
            }
            cmd.ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.DataReader SelectReader(Prilarix.Data.V3.DBIndex db, Prilarix.Data.V3.SqlColumn[] columns, Prilarix.Data.V3.WhereBuilder where = null)
        {
            Prilarix.Data.V3.Command cmd = ComponentShortLabelEditor.Select(columns);
            // With no where, the select carries no filter of its own.
            if (!ReferenceEquals(where, null))
            {
                cmd.WhereBuilder = where;
            }

            return cmd.ExecuteDataReader(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] BuildInsertParametersFromExisting(Prilarix.Data.V3.DBIndex db, long sourceComponentId, long componentId)
        {
            // Passes null columns to Select, reads the rows with a ComponentID of
            // sourceComponentId, and copies the first one under componentId. LINQ First throws
            // InvalidOperationException when no row matches. localStatus is left null, so the copy
            // keeps the source's LocalStatus; for example, source 10 copied to 20 keeps row 10's
            // LocalStatus.
            return BuildInsertParameters(SelectReader(db, null, ComponentShortLabelEditor.ComponentID == sourceComponentId).Read().ToArray().First(), componentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] BuildTagKeyParameters(long id, Prilarix.HuiChuan.ETagType tagType, string localStatus = "")
        {
            // Id is the given long and localStatus defaults to "". RepeatStatus is fixed at 0,
            // where BuildTagFilterParameters reads it from the row instead.
            Prilarix.Data.V3.Parameter[] result =  new Prilarix.Data.V3.Parameter[]
            {
                Tag.Id               == id,
                Tag.PlanID           == 0,
                Tag.GroupID          == 0,
                Tag.DataTypes        == 56,
                Tag.Tags             == (int)tagType,
                Tag.LocalStatus      == localStatus,
                Tag.RepeatStatus     == 0
            };
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FlagEditorTagByIdList(Prilarix.Data.V3.DBIndex db, List<long> ids)
        {
            // Same update as FlagEditorTagByIds: sets EditorTag to 3 for each listed ComponentID
            // and returns the executed count.
            Prilarix.Data.V3.Command cmd = ComponentShortLabelEditor.Update(
                ComponentShortLabelEditor.EditorTag == 3
                );

            cmd.WhereBuilder = ComponentShortLabelEditor.ComponentID == ids.ToArray();
            return cmd.ExecuteNonQuery(db);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertWithoutLocalStatus(Prilarix.Data.V3.DBIndex db, Prilarix.Data.V3.DataReaderItem item, long componentId)
        {
            // No localStatus argument is passed, so LocalStatus comes from the item itself.
            return ComponentShortLabelEditor.Insert(BuildInsertParameters(item, componentId)).ExecuteNonQuery(db);
        }
    }
}
