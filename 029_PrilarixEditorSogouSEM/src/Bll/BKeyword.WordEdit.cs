using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Written from BKeyword.WordEditParams's callers (UpdataTabsEditor and the word edits): the select of the chosen keyword
    /// columns and the update of one keyword row by its id.
    /// </summary>
    public partial class BKeyword
    {
        /// <summary> The columns every word-edit row reads (the id first, as StrHelper.getId reads it). </summary>
        private static readonly SqlColumn[] WordEditColumns =
        {
            Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.AdGroupId, Sem.KeywordEditor.PlanId, Sem.KeywordEditor.GroupId,
            Sem.KeywordEditor.Keyword, Sem.KeywordEditor.Tag, Sem.KeywordEditor.LocalStatus
        };

        /// <summary> The rows' fixed columns first, then each chosen column whose name is not there yet. </summary>
        private static List<SqlColumn> SqlColumnConvert(List<SqlColumn> aColumns)
        {
            var columns = new List<SqlColumn>(WordEditColumns);
            foreach (SqlColumn column in aColumns)
                if (columns.Find(c => c.Name == column.Name) == null) columns.Add(column);
            return columns;
        }

        /// <summary> The select of the given columns over the keywords that the selection names in the account. </summary>
        private static Command GetSelectCommand(List<SqlColumn> aColumns, long accId, GetExSelectedModel aModel)
        {
            Command command = Sem.KeywordEditor.Select(SqlColumnConvert(aColumns).ToArray());
            command.WhereBuilder = BTag.GetExWhere(accId, Sem.KeywordEditor.KeywordId, aModel);
            return command;
        }
    }

    internal static class KeywordUpdateExtensions
    {
        /// <summary> table.UpdateAll(values): the update of the given columns (narrowed by ByKey). </summary>
        public static Command UpdateAll(this Sem.Tables.KeywordEditor aTable, ParameterArray aValues) => aTable.Update(aValues.ToArray());

        /// <summary> command.ByKey(account, id): the update of the keyword row with that id (the account picks the database). </summary>
        public static Command ByKey(this Command aCommand, long aAccountId, string aId) => aCommand.Where(Sem.KeywordEditor.KeywordId == Convert.ToInt64(aId));
    }
}
