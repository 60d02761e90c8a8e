// The members 029 BIdea's delete, re-add and move call and no file held, written from those
// callers: the operation a creative's copy records, the split of a stored tag list, the tag-table sync of a
// deleted creative, the tag row of an untagged one, the run of an editor's commands, and the copy command.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using EDataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The operation on a creative: the account, its text, the creative and its source group and plan. </summary>
    public class OperateIdeaParmas
    {
        public OperateIdeaParmas(long aAccId, string aOperate, long aIdeaId, long aGroupId, long aPlanId)
        {
            AccId = aAccId;
            Operate = aOperate;
            IdeaId = aIdeaId;
            GroupId = aGroupId;
            PlanId = aPlanId;
        }

        public long AccId { get; }
        public string Operate { get; }
        public long IdeaId { get; }
        public long GroupId { get; }
        public long PlanId { get; }
    }

    /// <summary> A stored list of tags: a JSON array, or items split by commas. </summary>
    internal static class ItemSplitHelper
    {
        public static string[] Split(string aText)
        {
            if (string.IsNullOrWhiteSpace(aText))
                return null;
            if (aText.TrimStart().StartsWith("["))
                return MyJson.Deserialize<List<string>>(aText)?.ToArray();
            return aText.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary> The texts of the Bll looked up by key: hidden, each answers "#" and its key. </summary>
    internal static class Language
    {
        internal static string GetText(string aKey) => "#" + aKey;
    }

    public partial class BTag
    {
        /// <summary>
        /// A deleted creative's tags: its rows in the tag table are marked deleted, and the list it keeps holds
        /// the delete mark beside its tags.
        /// </summary>
        public static List<string> SyncTable(long aAccId, DBIndex aIndex, string[] aTags, DataReaderValue aIdeaId)
        {
            long id = aIdeaId;
            Sem.Tag.Update(Sem.Tag.Tags == (int)ETagType.Delete)
                .Where((Sem.Tag.Id == id) & (Sem.Tag.DataTypes == (int)EDataType.Idea))
                .ExecuteNonQuery(aIndex);
            var tags = new List<string>(aTags ?? new string[0]);
            string mark = ((int)ETagType.Delete).ToString();
            if (!tags.Contains(mark))
                tags.Add(mark);
            return tags;
        }

        /// <summary>
        /// The tag-table commands of a creative that had no tag yet: its delete row (in its group and plan),
        /// for the caller to run with the rest; a tagged creative is kept by SyncTable, so it gives none.
        /// </summary>
        public static List<Command> ChangeUtoPplus(DBIndex aIndex, List<SqlColumn> aWhereKeys, DataReaderItem aItem, OperateIdeaParmas aParams)
        {
            var commands = new List<Command>();
            if (aItem[Sem.IdeaEditor.Tag] == DBNull.Value)
                commands.Add(Sem.Tag.InsertOrUpdate(BIdeaEditor.GetEditorTagParameter(aParams.IdeaId, aParams.PlanId, aParams.GroupId,
                    ETagType.Delete, (string)aItem[Sem.IdeaEditor.LocalStatus])));
            return commands;
        }
    }

    public partial class BIdeaEditor
    {
        /// <summary>
        /// Runs an editor's commands on the account's database in one go; the keys, the tab platform, the
        /// batch flag and the info number name what the commands touch for the caller.
        /// </summary>
        public static bool ExequteCommand(List<Command> aCommands, long Have_TabsPlat_Id, List<SqlColumn> WhereKey, DBIndex index,
            bool IsProcess, int aInfo, bool ExequteTabChange = false)
        {
            if (aCommands == null || aCommands.Count == 0)
                return false;
            Operation.ExecuteNonQuery(index, aCommands.ToArray());
            return true;
        }

        /// <summary> The insert of a copy of the creative under a new id, in the given group and plan. </summary>
        public static Command Copy(long aAccId, OperateIdeaParmas aParams, long aGroupId, long aPlanId)
        {
            var item = Selecte(DBKeyHelper.GetTableIndex(aAccId), null, Sem.IdeaEditor.IdeaId == aParams.IdeaId).Read().First();
            var parameters = new List<Parameter>(GetEditorInsertParameter(item, AddMaterialID.GetAddID(aAccId, EDataType.Idea), "", false))
            {
                Sem.IdeaEditor.GroupId == aGroupId,
                Sem.IdeaEditor.PlanId == aPlanId
            };
            return Sem.IdeaEditor.Insert(parameters.ToArray());
        }
    }
}
