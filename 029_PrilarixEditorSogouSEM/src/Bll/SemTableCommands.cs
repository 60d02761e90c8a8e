using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The local edit state of a group row as BGroup.cs's delete jobs test it; this editor keeps
    /// that state in the editor's Tag column (ETagType).
    /// </summary>
    public enum EAdLocalStatus
    {
        // BGroup.cs: a group added locally and not uploaded yet.
        add = ETagType.Add,
    }

    /// <summary>
    /// Change flags kept in Sem.Plan.PlanStatusFlags and Sem.Account.AccountStatusFlags, set by
    /// BGroup.cs when groups are deleted.
    /// </summary>
    [System.Flags]
    public enum StatusFlags
    {
        GroupAdd = 1,
        AdAdd = 2,
        GroupDel = 4,
    }

    /// <summary>
    /// Runs one update of a table's rows on a database index: the account database holds its own
    /// account row, so the update needs no where clause (Sem.Account.GetSqlCommandForSet(aIndex).Set(...)).
    /// </summary>
    public sealed class TableSetCommand
    {
        private readonly Table mTable;
        private readonly DBIndex mIndex;

        public TableSetCommand(Table aTable, DBIndex aIndex)
        {
            mTable = aTable;
            mIndex = aIndex;
        }

        public int Set(params Parameter[] aParameters)
        {
            return mTable.Update(aParameters).ExecuteNonQuery(mIndex);
        }
    }

    /// <summary>
    /// The commands BGroup.cs's delete jobs build on the Sem tables, written from those callers.
    /// Each returns its command; the caller queues it and runs the queue with BTag.ExequteCommand.
    /// </summary>
    public static class SemTableCommands
    {
        /// <summary>
        /// column = column | flags: the flags are added to those the row holds already.
        /// </summary>
        public static Parameter PlusEqual(this Column aColumn, StatusFlags aFlags)
        {
            return aColumn == Value.Original("(" + aColumn.Name + "|" + (int)aFlags + ")");
        }

        public static TableSetCommand GetSqlCommandForSet(this Sem.Tables.Account aTable, DBIndex aIndex)
        {
            return new TableSetCommand(aTable, aIndex);
        }

        /// <summary>
        /// Marks the group deleted (Tag Delete), as BGroupEditor.UpdateToDeleteCommand does, so the
        /// deletion is uploaded later.
        /// </summary>
        public static Command UpdateLocalStatusTagToDel(this Sem.Tables.GroupEditor aTable, DBIndex aIndex, Parameters aParameters, List<Parameters> aTagParameters, long aGroupId, long aTag, EAdLocalStatus aLocalStatus)
        {
            return BGroupEditor.UpdateToDeleteCommand(new List<long> { aGroupId });
        }

        /// <summary>
        /// Sets the group back to added (Tag Add), so it is uploaded again as a new group.
        /// </summary>
        public static Command UpdateLocalStatusTagToAdd(this Sem.Tables.GroupEditor aTable, DBIndex aIndex, Parameters aParameters, List<Parameters> aTagParameters, long aGroupId, long aTag, EAdLocalStatus aLocalStatus)
        {
            Command command = aTable.Update(aTable.Tag == (int)ETagType.Add);
            command.WhereBuilder = aTable.GroupId == aGroupId;
            return command;
        }

        /// <summary>
        /// Writes the repeat tag to the plan's editor row.
        /// </summary>
        public static Command UpdateTagRepeat(this Sem.Tables.PlanEditor aTable, DBIndex aIndex, Parameters aParameters, string aRepeatTag, long aPlanId)
        {
            Command command = aTable.Update(aTable.RepeatTag == aRepeatTag);
            command.WhereBuilder = aTable.PlanId == aPlanId;
            return command;
        }
    }
}
