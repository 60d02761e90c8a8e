// The members 029 BGroup.Paste (group restore, paste, copy and cut to a plan, add, one-column edit) calls and
// no file held, written from those callers on the built SEM tables: the group table forms
// (restore, insert, join), the tag checks and status of BTag, the repeat read of the target plans, the
// hidden column lists and helpers, the log and its texts (Tip, answering "#" and the key).
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The group pause states a one-column Pause edit writes to Status: EGroupStatus's effective and paused. </summary>
    public enum AdgroupPauseStatus
    {
        Not_Pause = EGroupStatus.Effective,
        Pause = EGroupStatus.Stop
    }

    /// <summary> What a row's tag lets a one-column edit do (BTag.VaildTag). </summary>
    public enum TagStatus
    {
        Normal,
        LocalNotRepeat,
        LocalRepeat
    }

    /// <summary> A tag's check: its state, none for a deleted row (no edit reaches it). </summary>
    public class TagValid
    {
        public TagStatus? Status { get; set; }
    }

    /// <summary> The editor's log, as BGroup.Paste writes to it (the editor's LogHelper). </summary>
    internal static class AppClient
    {
        internal static log4net.ILog Logger => LogHelper.Log;
    }

    /// <summary> BGroup.Paste's log texts: each answers "#" and its key. </summary>
    internal static class Tip
    {
        internal static string Group_PasteError => "#" + nameof(Group_PasteError);
        internal static string Group_UpdateError => "#" + nameof(Group_UpdateError);
        internal static string AddErro => "#" + nameof(AddErro);
    }

    /// <summary> A target plan's repeat, as SelectManyPlanRepeat reads it. </summary>
    public class PlanRepeat
    {
        public long GPID { get; set; }
        public long Repeat { get; set; }
    }

    /// <summary> The repeat read of the plans a paste writes groups into. </summary>
    public class PlanRepeatService
    {
        /// <summary>
        /// Each plan of the account that holds one of the groups, with the largest repeat its group list
        /// rows carry (the level names the parent level read, the plan's).
        /// </summary>
        public IEnumerable<PlanRepeat> SelectManyPlanRepeat(long aAcc, List<long> aGroupIds, int aLevel)
        {
            Command select = Sem.GroupList.Select(Sem.GroupList.PlanId, Sem.GroupList.Repeat);
            select.WhereBuilder = Sem.GroupList.GroupId == aGroupIds.ToArray();
            return select.ExecuteDataReader(DBKeyHelper.GetTableIndex(aAcc)).Read()
                .GroupBy(r => (long)r[Sem.GroupList.PlanId])
                .Select(g => new PlanRepeat { GPID = g.Key, Repeat = g.Max(r => (long)r[Sem.GroupList.Repeat]) });
        }
    }

    internal static class BGroupMonitor
    {
        internal static PlanRepeatService PlanRepeatService { get; } = new PlanRepeatService();
    }

    public static class GroupTableForms
    {
        /// <summary> The restore of a group's editor row: its id, plan, name, price and account (the other columns follow by Add). </summary>
        public static Command Restore(this Sem.Tables.GroupEditor aTable, Value aGroupId, Value aPlanId, Value aGroupName, Value aMaxPrice, Value aAccountId)
            => aTable.InsertOrReplace(aTable.GroupId == aGroupId, aTable.PlanId == aPlanId, aTable.GroupName == aGroupName, aTable.MaxPrice == aMaxPrice, aTable.AccountId == aAccountId);

        /// <summary>
        /// A pasted group's editor row in the account's plan, tagged new; the plan's bid preference is
        /// read with it, and the group row has no column of it.
        /// </summary>
        public static Command Insert(this Sem.Tables.GroupEditor aTable, long aAcc, long aGroupId, long aPlanId, Value aBidPrefer, object aGroupName, object aMaxPrice)
            => aTable.Insert(aAcc, aGroupId, aPlanId, aGroupName, aMaxPrice);

        public static Command Insert(this Sem.Tables.GroupEditor aTable, long aAcc, long aGroupId, long aPlanId, object aGroupName, object aMaxPrice)
            => aTable.Insert(aTable.AccountId == aAcc, aTable.GroupId == aGroupId, aTable.PlanId == aPlanId, aTable.GroupName == new Value(aGroupName),
                aTable.MaxPrice == new Value(aMaxPrice), aTable.Tag == (int)ETagType.Add, aTable.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.Group));

        /// <summary> The group list row of a new id under its plan (BGroupList.InsertCommand). </summary>
        public static Command InsertWithId(this Sem.Tables.GroupList aTable, long aPlanId, long aGroupId, string aGroupName)
            => BGroupList.InsertCommand(aGroupId, aPlanId, aGroupName);

        /// <summary> The groups with their list rows, their plans' editor rows and their own group rows. </summary>
        public static Command Join_Group(this Sem.Tables.GroupEditor aTable, List<SqlColumn> aColumns)
            => aTable.Select(aColumns.ToArray())
                .InnerJoin(Sem.GroupList, new ColumnPair(aTable.GroupId, Sem.GroupList.GroupId))
                .LeftJoin(Sem.PlanEditor, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanEditor.PlanId))
                .LeftJoin(Sem.Group, new ColumnPair(aTable.GroupId, Sem.Group.GroupId));

        /// <summary> A cell's value as the column stores it. </summary>
        public static Value ColumnValue(this Column aColumn, object aValue) => new Value(aValue);

        /// <summary> Runs every command of the list and empties it (BTag.ExequteCommand with no threshold). </summary>
        public static bool ExequteCommand(this List<Command> aCommands, DBIndex aIndex) => BTag.ExequteCommand(aCommands, aIndex, 0);

        /// <summary> Whether the tag marks a group added here and not yet uploaded. </summary>
        public static bool IsGroupInserted(this long aTag) => aTag == (long)ETagType.Add;
    }

    public partial class BTag
    {
        /// <summary>
        /// The tag of a restored row: a row added here stays an add, any other returns to no change
        /// (the server's state it is restored to); the pause and the check name the row for callers.
        /// </summary>
        public static Parameter GetStatus(int aTag, int aPause, bool aIsCheck = false)
            => Sem.GroupEditor.Tag == (aTag == (int)ETagType.Add ? (int)ETagType.Add : (int)ETagType.Default);

        /// <summary>
        /// The tag row a paste writes (aTagInsert), marked as the pasted row's state: an add.
        /// </summary>
        public static Command SetRetTag(int aTag, int aPause, int aReachCap, QuaveNor.EMaterialType aType, DateTime aTime, Command aTagInsert)
            => Sem.Tag.Update(Sem.Tag.Tags == (int)ETagType.Add).Where((Sem.Tag.Id == aTagInsert.ParameterValue(Sem.Tag.Id).toLong())
                & (Sem.Tag.DataTypes == aTagInsert.ParameterValue(Sem.Tag.DataTypes).ToInt()));

        /// <summary> What a one-column edit may do with a row of this tag. </summary>
        public static TagValid VaildTag(long aTag)
        {
            if (aTag == (long)ETagType.Delete)
                return new TagValid();
            return new TagValid { Status = aTag == (long)ETagType.Add ? TagStatus.LocalNotRepeat : TagStatus.Normal };
        }
    }

    public partial class BGroup
    {
        /// <summary> The list and group columns a restore's source select reads. </summary>
        private static readonly List<SqlColumn> ANKjP25xt7 = new List<SqlColumn> { Sem.GroupList.GroupId, Sem.GroupList.PlanId, Sem.GroupList.GroupName, Sem.Group.MaxPrice };

        /// <summary> The key a cut group is read by beside its source columns. </summary>
        private static readonly List<SqlColumn> k33jtciATg = new List<SqlColumn> { Sem.GroupEditor.GroupId };

        /// <summary> The local status text with the validation result of one column (replacing that column's earlier one). </summary>
        private static string TMtjoVO6K9(ValidResult aValid, List<LocalStatusModel> aList, string aColumn)
        {
            aList.RemoveAll(p => p.ColumnName == aColumn);
            if (aValid != null)
                aList.Add(new LocalStatusModel { ColumnName = aColumn, ErrorCode = aValid.ErrorCode });
            return aList.Count == 0 ? "" : MyJson.SerializeObject(aList);
        }

        /// <summary> The one-column edit of a group: the value, its tag (a change unless it is a local add) and the pause status. </summary>
        private static void AddEditor(List<Command> aCommands, long aGroupId, long aTag, string aColumnName, object aValue, int? aStatus)
        {
            var parameters = new ParameterArray();
            BTag.AddPara(Sem.GroupEditor[aColumnName], aValue, ref parameters);
            parameters.Add(Sem.GroupEditor.Tag, BTag.TagUpdate(aTag));
            if (aStatus != null)
                parameters.Add(Sem.GroupEditor.Status, aStatus);
            aCommands.Add(Sem.GroupEditor.UpdateCommand(parameters, Sem.GroupEditor.GroupId == aGroupId));
        }

        /// <summary> A local repeat's edit with a value that did not pass: written as any edit (AddEditor). </summary>
        private static void AddLocalTemplate(List<Command> aCommands, long aGroupId, long aTag, string aColumnName, object aValue, int? aStatus)
            => AddEditor(aCommands, aGroupId, aTag, aColumnName, aValue, aStatus);

        /// <summary> The id joins the ids whose tree nodes change, once. </summary>
        private static void AddChangeTree(List<long> aIds, long aId)
        {
            if (!aIds.Contains(aId))
                aIds.Add(aId);
        }
    }
}
