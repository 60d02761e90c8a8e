// The members 029 BIdea.Paste (creative restore, paste, move) calls and no file held, written
// from those callers on the built SEM tables: the table and column names it switches on and writes to
// (TblName, TableName; the history table is Sem.HistoryIdeaList), its hidden texts (DD, answering "#"
// and the key), the hidden column lists, and the row helpers of the cut, move and copy.
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The table names BIdea.Paste writes by name. </summary>
    public static class TableName
    {
        public const string HistoryIdeaList = nameof(Sem.HistoryIdeaList);
    }

    /// <summary> The tables and column names BIdea.Paste names in their upper-case form. </summary>
    public static class TblName
    {
        /// <summary>
        /// The creative editor's column names, as BIdea.Paste's one-column edit switches on them. Where the
        /// editor table has the column, the constant is its name; the others (no column of the built
        /// table) are their own names, a choice, so that their cases match no column.
        /// </summary>
        public static class L_IDEAEDITOR
        {
            public const string AD_TITLE = "Title";
            public const string AD_DESC1 = "Description1";
            public const string AD_DESC2 = "Description2";
            public const string DISPLAYURL = "PcDisplayUrl";
            public const string PAUSEURL = "PcDestinationUrl";
            public const string MOBILEDISPLAYURL = "MobileDisplayUrl";
            public const string MOBILEPAUSEURL = "MobileDestinationUrl";
            public const string GROUPID = "GroupId";
            public const string PLANID = "PlanId";
            public const string ACC = "AccountId";
            public const string LF_STATUS = "Status";
            public const string DISPLAYDOMAIN = "DisplayDomain";
            public const string PAUSEDOMAIN = "PauseDomain";
            public const string MOBILEDISPLAYDOMAIN = "MobileDisplayDomain";
            public const string MOBILEPAUSEDOMAIN = "MobilePauseDomain";
            public const string NAME = "Name";
            public const string LF_CHANGESTATUS = "ChangeStatus";
            public const string NEWADD = "NewAdd";
            public const string EXCEPTSELECT = "ExceptSelect";
            public const string IS_AUDITING = "IsAuditing";
            public const string TYPE = "Type";
            public const string AD_ORIGINAL_STATUS = "OriginalStatus";
            public const string AD_CURRENT_STATUS = "CurrentStatus";
            public const string MOBILEADTITLE = "MobileAdTitle";
            public const string MOBILEADDESC1 = "MobileAdDesc1";
            public const string MOBILEADDECS2 = "MobileAdDesc2";
            public const string VISITORINFO = "VisitorInfo";
            public const string INSITEINFO = "InsiteInfo";
        }

        /// <summary> The creative history (Sem.HistoryIdeaList): its commands and its id column. </summary>
        public static class L_IDEAHISTORY
        {
            public static Table Command() => Sem.HistoryIdeaList;

            public static Column IDEAID => Sem.HistoryIdeaList.IdeaId;
        }
    }

    /// <summary> BIdea.Paste's hidden texts: each answers "#" and its key. </summary>
    internal static class DD
    {
        internal static string RestoreIdeaError => "#" + nameof(RestoreIdeaError);
        internal static string IdeaCopyPasteError => "#" + nameof(IdeaCopyPasteError);
        internal static string IdeaMoveError => "#" + nameof(IdeaMoveError);
        internal static string CopyProgressError => "#" + nameof(CopyProgressError);
    }

    public static class IdeaStatusExtensions
    {
        /// <summary>
        /// The list status of a restored creative from its change tag: a creative added here and never
        /// uploaded waits for review (1000, the status a new creative gets), one the server holds is
        /// effective again (300).
        /// </summary>
        public static int ConvertToModelStatus(this DataReaderValue aTag)
            => (int)aTag == (int)ETagType.Add ? (int)Common.EIdeaStatus.Tobereviewed : (int)Common.EIdeaStatus.Effective;
    }

    public partial class BIdea
    {
        /// <summary> The list and creative columns the restore copies into the history (the history's columns of those names). </summary>
        private static readonly List<SqlColumn> Y4k0Fj7bIO = new List<SqlColumn>
        {
            Sem.IdeaList.AccountId, Sem.IdeaList.IdeaId, Sem.IdeaList.GroupId, Sem.IdeaList.PlanId, Sem.IdeaList.Status,
            Sem.IdeaList.Tag, Sem.IdeaList.Title, Sem.IdeaList.Description1, Sem.IdeaList.Description2
        };

        /// <summary> The list columns the cut reads beside the creative's own. </summary>
        private static readonly List<SqlColumn> l1W0SMu5jA = new List<SqlColumn> { Sem.IdeaList.GroupId, Sem.IdeaList.PlanId };

        /// <summary> One cell as the paste text writes it (the copy's text of the cell). </summary>
        private static string GetColumnValueString(SqlColumn aColumn, DataReaderItem aRow) => GetCopyText(aColumn, aRow);

        /// <summary> Cut into the target plans' groups: the creative is copied into each, then deleted here. </summary>
        private static void CutDataRow(long aAcc, DataReaderItem aRow, Dictionary<long, List<long>> aTargetPlans)
        {
            CopyDataRowV5(aAcc, aRow, aTargetPlans, "", aAcc);
            CutDataRow(aAcc, aRow);
        }

        /// <summary> The cut creative leaves its group: it is deleted (marked deleted) in its account. </summary>
        private static void CutDataRow(long aAcc, DataReaderItem aRow)
        {
            DeleteIdea(aAcc, new List<long> { (long)aRow[Sem.IdeaEditor.IdeaId] });
        }

        /// <summary> A creative moved with its group: copied into the new group, then deleted at its source. </summary>
        private static void MoveDataRow(long aNewAcc, long aNewGroupId, long aNewPlanId, long aAcc, DataReaderItem aRow)
        {
            CopyDataRow(aAcc, aNewGroupId, (long)aRow[Sem.IdeaList.GroupId], aNewPlanId, aNewAcc, aRow);
            CutDataRow(aAcc, aRow);
        }

        /// <summary>
        /// A copy of the creative in the target account's new group and plan under a new id: its editor
        /// row, list row and add tag (in the new group, as CopyDataRowV5 tags its copies).
        /// </summary>
        private static void CopyDataRow(long aSourceAcc, long aNewGroupId, long aSourceGroupId, long aNewPlanId, long aTargetAcc, DataReaderItem aRow)
        {
            long newId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
            var editor = new List<Parameter>(BIdeaEditor.GetEditorInsertParameter(aRow, newId, "", aSourceAcc == aTargetAcc))
            {
                Sem.IdeaEditor.GroupId == aNewGroupId,
                Sem.IdeaEditor.PlanId == aNewPlanId
            };
            Operation.ExecuteNonQuery(aTargetAcc.GetTableIndex(),
                Sem.IdeaEditor.Insert(editor.ToArray()),
                BIdeaList.InsertCommand(newId, aNewGroupId, aNewPlanId, aRow[Sem.IdeaEditor.Title], aRow[Sem.IdeaEditor.Description1], aRow[Sem.IdeaEditor.Description2]),
                BTag.InsertTagCommand(newId, aNewGroupId, aNewPlanId, ETagType.Add, ELocalMateriayType.Idea, "", aRow[Sem.IdeaEditor.RepeatTag]));
        }
    }
}
