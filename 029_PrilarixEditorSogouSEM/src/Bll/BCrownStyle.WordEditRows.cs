// Members of BCrownStyle that its word edits (BCrownStyle.WordEdit.cs, BCrownStyle.WordEditAll.cs) read and no piece
// holds, written from those callers.
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary>
        /// The columns the word edits' rows are read for beside mAllColumns: the five sub-chains and both picture urls,
        /// which ReadCrownStyle reads and the edited columns are among.
        /// </summary>
        private static List<SqlColumn> ExtraEditColumns = new List<SqlColumn>
        {
            Sem.CrownStyleEditor.SubChain1Name, Sem.CrownStyleEditor.SubChain1Url, Sem.CrownStyleEditor.SubChain2Name, Sem.CrownStyleEditor.SubChain2Url,
            Sem.CrownStyleEditor.SubChain3Name, Sem.CrownStyleEditor.SubChain3Url, Sem.CrownStyleEditor.SubChain4Name, Sem.CrownStyleEditor.SubChain4Url,
            Sem.CrownStyleEditor.SubChain5Name, Sem.CrownStyleEditor.SubChain5Url, Sem.CrownStyleEditor.PicOnlineUrl, Sem.CrownStyleEditor.PicUrl
        };

        /// <summary> The trace of one edited cell (WordEditCommon): its column and new text. </summary>
        private static LocalStatusModel SetModel(long aId, Column aColumn, string aValue) => new LocalStatusModel { ColumnName = aColumn.Name, Message = aValue };

        /// <summary>
        /// Whether the update takes the row's server (downloaded) value of the column: only when its parameters set that
        /// column to something other than the local default.
        /// </summary>
        private static bool IsDownSEMSource(Column aColumn, ParameterArray aParameters, string aDefault, int aDefaultValue)
            => aParameters.Any(p => p.Column?.Name == aColumn.Name && p.Values != null && p.Values.Length > 0 && p.Values[0].GetText2() != aDefault && p.Values[0].GetText2() != aDefaultValue.ToString());

        /// <summary>
        /// The sync columns that BCrownStyle's lists select beside the editor's own (MoreTable), and the account, plan
        /// and group columns (A, B, C): no V3 table holds them, so each is the named column.
        /// </summary>
        private static class MoreTable
        {
            internal const string AliasA = "A";
            /// <summary> A column's title in a copied header line (BCrownStyle.Copy): no rename table stands, so its name. </summary>
            internal static string ReName(string name) => name;
            internal static readonly Column Display = new Column(nameof(Display)), ParentId = new Column(nameof(ParentId)), IsMainId = new Column(nameof(IsMainId)),
                DisplayTag = new Column(nameof(DisplayTag)), MatchTag = new Column(nameof(MatchTag)), StatusKey = new Column(nameof(StatusKey)), Operater = new Column(nameof(Operater));
        }

        private static class A
        {
            internal static readonly Column AccountStatus = new Column(nameof(AccountStatus)), AccountPause = new Column(nameof(AccountPause)), AccountName = new Column(nameof(AccountName));
        }

        private static class B
        {
            internal static readonly Column CampaignStatus = new Column(nameof(CampaignStatus)), CampaignPause = new Column(nameof(CampaignPause)), CampaignName = new Column(nameof(CampaignName));
        }

        private static class C
        {
            internal static readonly Column GroupStatus = new Column(nameof(GroupStatus)), GroupPause = new Column(nameof(GroupPause)), GroupName = new Column(nameof(GroupName));
        }
    }
}
