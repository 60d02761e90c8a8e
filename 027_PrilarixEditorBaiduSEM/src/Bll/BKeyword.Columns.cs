using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The members of BKeyword that its batch edits (BKeyword.Dedupe, .WordEdit, .UrlEdit, .UrlParam) share and no piece
    /// holds; written from those callers.
    /// </summary>
    public partial class BKeyword
    {
        // mAllColumn and ImportColumn: moved here word for word from BKeyword.cs (SogouAccountImport reads them).
        public static List<SqlColumn> mAllColumn = new List<SqlColumn>
        {
            KeywordEditor.Keyword,
            KeywordEditor.KeywordId,
            KeywordLibrary.Pind,
            KeywordLibrary.IeIndex,
            KeywordEditor.Price,
            KeywordEditor.PriceType,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.MatchType,
            KeywordEditor.Status,
            KeywordEditor.Pause,
            KeywordEditor.RepeatTag,
            KeywordEditor.LocalStatus,
            KeywordEditor.Repeat,
            KeywordEditor.MiniProgramUrl,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.LeftPriceGuide,
            KeywordEditor.MPriceGuide,
            KeywordEditor.MatchType,
            KeywordEditor.PriceType,
            KeywordEditor.Tag,
            GroupEditor.MaxPrice,
            KeywordEditor.PhraseType,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.PhraseType,
            KeywordEditor.MaxPrice,
            KeywordEditor.CreativeId
        };

        public static List<SqlColumn> ImportColumn = new List<SqlColumn>
        {
            KeywordList.Id,
            KeywordEditor.KeywordId,
            KeywordEditor.LocalStatus,
            KeywordEditor.LocalBindStatus,
            KeywordEditor.PhraseType,
            KeywordEditor.LeftPriceGuide,
            KeywordEditor.MPriceGuide,
            KeywordEditor.Mark,
            KeywordEditor.Keyword,
            KeywordEditor.MatchType,
            KeywordEditor.Price,
            KeywordEditor.PriceType,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.MiniProgramUrl,
            KeywordEditor.Status,
            KeywordEditor.Tag,
            KeywordEditor.Repeat,
            KeywordEditor.RepeatTag,
            KeywordList.GroupId,
            KeywordList.PlanId,
            KeywordEditor.Remark,
            KeywordEditor.MaxPrice,
            KeywordEditor.Tabs
        };

        /// <summary>
        /// The lock of the batch edits' progress count (BTag.Report in BKeyword.WordEdit, .UrlEdit).
        /// </summary>
        private static readonly object ProgressLock = new object();

        /// <summary>
        /// The lock of the progress count that AddParameter (BKeyword.UrlParam) raises for accounts
        /// outside the conversion system.
        /// </summary>
        private static readonly object ProgressTotalLock = new object();

        /// <summary>
        /// The columns a batch edit reads besides its own: id, plan and group, tag, local status and
        /// repeat marks (the rows' tag commands and the changed-plan lists need them).
        /// </summary>
        private static readonly List<SqlColumn> _keywordBaseColumns = new List<SqlColumn>
        {
            Sem.KeywordEditor.KeywordId,
            Sem.KeywordEditor.PlanId,
            Sem.KeywordEditor.GroupId,
            Sem.KeywordEditor.Tag,
            Sem.KeywordEditor.LocalStatus,
            Sem.KeywordEditor.RepeatTag,
            Sem.KeywordEditor.Repeat
        };

        /// <summary>
        /// Selects aColumns and the shared columns of the keywords of aAccId that aSelected covers,
        /// joined with the keyword list (its plan, group and parent ids).
        /// </summary>
        // The plan and group of each keyword that the de-duplication reads with mAllColumn (BKeyword.Dedupe).
        private static readonly List<SqlColumn> swgp053rnW = new List<SqlColumn>
        {
            Sem.KeywordList.PlanId,
            Sem.KeywordList.GroupId
        };

        /// <summary>
        /// The update of one keyword's edited column (BKeyword.UpdataEditor): the value as the
        /// column's type takes it (BTag.AddPara), the status a pause edit sets, and the update tag.
        /// </summary>
        private static Command UpdateMaterialsInfobyIDs(DataReaderItem aItem, object aValue, Column aColumn, int? aStatus, long aGroupId, long aPlanId)
        {
            var array = new ParameterArray();
            BTag.AddPara(aColumn, aValue, ref array);
            if (aStatus != null)
            {
                array.Add(Sem.KeywordEditor.Status, aStatus);
            }
            array.Add(Sem.KeywordEditor.Tag, (int)ETagType.Upd);
            return Sem.KeywordEditor.Update(array, Sem.KeywordEditor.KeywordId == aItem[Sem.KeywordEditor.KeywordId]);
        }

        /// <summary>
        /// The select list of BKeyword.WordEdit's word edits: the edited columns followed by the fields each
        /// row is read for (id, status, tag, local status, plan and campaign, the texts and URLs).
        /// </summary>
        private static List<SqlColumn> GetColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> columns = new List<SqlColumn>(aColumns);
            foreach (SqlColumn column in new SqlColumn[] { KeywordEditor.Id, KeywordEditor.Status, KeywordEditor.Tag, KeywordEditor.LocalStatus, KeywordEditor.PlanId, KeywordEditor.CampaignId, KeywordEditor.Keyword, KeywordEditor.PcDestinationUrl, KeywordEditor.MobileDestinationUrl, KeywordEditor.MiniProgramUrl })
            {
                if (!columns.Any(c => c.Name == column.Name)) columns.Add(column);
            }
            return columns;
        }

        private static Command SelectKeywords(List<SqlColumn> aColumns, long aAccId, GetExSelectedModel aSelected)
        {
            List<SqlColumn> columns = new List<SqlColumn>(aColumns);
            foreach (SqlColumn column in _keywordBaseColumns)
            {
                if (!columns.Contains(column))
                {
                    columns.Add(column);
                }
            }
            columns.Add(Sem.KeywordList.PlanId);
            columns.Add(Sem.KeywordList.GroupId);
            columns.Add(Sem.KeywordList.ParentId);
            Command command = BKeywordEditor.GetJoinCommand(columns);
            command.WhereBuilder = BTag.GetExWhere(aAccId, Sem.KeywordEditor.KeywordId, aSelected);
            return command;
        }

        /// <summary>
        /// The keyword of group aGroupId whose repeat hash is aRepeat (null when there is none), in
        /// BGroup.GetSameGroup's form; SogouAccountImport checks by it whether a copied keyword exists.
        /// </summary>
        internal static DataReaderItem? CheckKeywordExist(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns = null)
        {
            List<SqlColumn> cols = new List<SqlColumn>() { Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.LocalStatus, Sem.KeywordEditor.Tag };
            if (aColumns != null)
            {
                cols.AddRange(aColumns);
            }
            Command cmd = Sem.KeywordEditor.Select(cols.ToArray());
            cmd.WhereBuilder = Sem.KeywordEditor.Repeat == aRepeat;
            cmd.WhereBuilder.And(Sem.KeywordList.GroupId == aGroupId);
            cmd.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
            DataReader dr = cmd.ExecuteDataReader(aIndex);
            if (dr == null || dr.Count == 0) return null;
            return dr.Read().First();
        }
    }
}
