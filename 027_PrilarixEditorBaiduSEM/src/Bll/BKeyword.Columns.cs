using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The members of BKeyword that its batch edits (BKeyword.2, .3, .4, .6) share and no piece
    /// holds; written from those callers.
    /// </summary>
    public partial class BKeyword
    {
        /// <summary>
        /// The lock of the batch edits' progress count (BTag.Report in BKeyword.3, .4).
        /// </summary>
        private static readonly object v3bpfSnBR7 = new object();

        /// <summary>
        /// The lock of the progress count that AddParameter (BKeyword.6) raises for accounts
        /// outside the conversion system.
        /// </summary>
        private static readonly object DCPpFvnyy8 = new object();

        /// <summary>
        /// The columns a batch edit reads besides its own: id, plan and group, tag, local status and
        /// repeat marks (the rows' tag commands and the changed-plan lists need them).
        /// </summary>
        private static readonly List<SqlColumn> rp9pj3FoWZ = new List<SqlColumn>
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
        private static Command HgXp7DlpDj(List<SqlColumn> aColumns, long aAccId, GetExSelectedModel aSelected)
        {
            List<SqlColumn> columns = new List<SqlColumn>(aColumns);
            foreach (SqlColumn column in rp9pj3FoWZ)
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
    }
}
