// The members 029 BKeyword.Paste (keyword add, restore, paste and move) calls and no file held,
// written from those callers on the built SEM tables: its hidden column lists and row helpers, the
// keyword enums it casts stored values to, and the update form of BKeywordEditor.
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// The local tag of a material, numbered as ETagType since it is written to the same Tag columns: a
    /// new keyword is an add, a deleted one a delete.
    /// </summary>
    public enum ELocalTag
    {
        Add = ETagType.Add,
        Newkeyword = Add,
        Del = ETagType.Delete
    }
}

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary> The level a keyword list row hangs under, numbered as ELocalMateriayType's Plan and Group. </summary>
    public enum EKeywordListType
    {
        Plan = ELocalMateriayType.Plan,
        Group = ELocalMateriayType.Group
    }

    /// <summary> A keyword's state as its Pause and Tag columns store it; Normal is no change (0, as ETagType.Default). </summary>
    public enum EKeywordState
    {
        Normal = 0
    }

    /// <summary> The stored keyword enums BKeyword.Paste's move reads its cells as (it names no member). </summary>
    public enum EMatchType
    {
    }

    public enum EKeywordPriceType
    {
    }

    public enum ELocalPromoteTag
    {
    }
}

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The database proxy BKeyword.Paste's in-place move stamps a keyword by: the day, offset by the given days. </summary>
    public class DBProxy
    {
        public static DBProxy Instance { get; } = new DBProxy();

        public System.DateTime GetTaday(int aDays) => System.DateTime.Today.AddDays(aDays);
    }

    /// <summary> The batch BKeyword.UrlParam's parameter edits flush their updates at. </summary>
    internal static class DBManager
    {
        // No file shows the value: a choice, the 10000 commands the other Bll batches flush at.
        internal const int PackageCount = 10000;
    }

    public partial class BKeywordEditor
    {
        /// <summary> The update of a keyword's values (its SqlParameters are the values). </summary>
        public static Command UpdateKeywordPara(params Parameter[] aParameters) => Sem.KeywordEditor.Update(aParameters);
    }

    public partial class BKeyword
    {
        /// <summary> The list and keyword-table columns a restored keyword's list row and URL check read (by name). </summary>
        private static readonly List<SqlColumn> Iqw0RNE2p1 = new List<SqlColumn>
        {
            Sem.KeywordList.KeywordId, Sem.KeywordList.Keyword, Sem.KeywordList.GroupId, Sem.KeywordList.PlanId,
            Sem.KeywordList.AccountId, Sem.KeywordList.CampaignId, Sem.Keyword.PcDestinationUrl, Sem.Keyword.MobileDestinationUrl
        };

        /// <summary> The keys an edited keyword's row is read by besides the edited columns. </summary>
        private static readonly List<SqlColumn> _keywordParentColumns = new List<SqlColumn> { Sem.KeywordEditor.KeywordId, Sem.KeywordList.GroupId, Sem.KeywordList.PlanId };

        /// <summary> The edited column's value, converted to the column's type (BTag.AddPara). </summary>
        private static void qCW0x47SCS(Column aColumn, object aValue, ParameterArray aParameters) => BTag.AddPara(aColumn, aValue, ref aParameters);

        /// <summary> The source keyword of a move is tagged deleted where it was, and counted. </summary>
        private static void IncreaseTagDel(DataReaderItem aItem, DBIndex aIndex, ref int aCount, List<Command> aCommands)
        {
            aCommands.Add(BTag.InsertTagCommand(aItem[Sem.KeywordEditor.KeywordId], aItem[Sem.KeywordList.GroupId], aItem[Sem.KeywordList.PlanId],
                ETagType.Delete, ELocalMateriayType.Keyword, aItem[Sem.KeywordEditor.LocalStatus], aItem[Sem.KeywordEditor.RepeatTag]));
            aCount++;
        }
    }
}
