// The members 029 BKeyword.DeleteKeyword calls and no file held, written from that caller:
// the local-creation mark of a keyword, the queued delete of keywords in the delete-task table, the
// select-as-delete form of a command, and the progress step with a total.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The local status of a keyword only created here (never uploaded): the add tag's number (a choice, no value shown). </summary>
    internal static class ELocal
    {
        public const short Create = (short)ETagType.Add;
    }

    internal static class KeywordDeleteForms
    {
        /// <summary>
        /// The delete task of the given keywords: a row per keyword in the delete-task table with the given local
        /// status; aWhere adds its conditions to the rows the command may touch.
        /// </summary>
        public static Command AddCommand(this Sem.Tables.TaskDeleteEditor aTable, Command aSource, long aPlanId, long aGroupId,
            List<long> aKeywordIds, short aLocalStatus, Action<WhereBuilder> aWhere)
        {
            var rows = aKeywordIds.ConvertAll(id => new Parameters(new Parameter[] { aTable.KeywordId == id, aTable.LocalStatus == aLocalStatus }));
            var command = aTable.InsertOrUpdate(rows.ToArray());
            WhereBuilder where = aTable.KeywordId == aKeywordIds.ToArray();
            aWhere?.Invoke(where);
            command.WhereBuilder = where;
            return command;
        }

        /// <summary> The command read as a select (itself). </summary>
        public static Command Select(this Command aCommand) => aCommand;

        /// <summary> The delete of the rows the command selects: its main table under its where. </summary>
        public static Command AsDelete(this Command aCommand) => aCommand.GetMainTable().Delete(aCommand.WhereBuilder);

        public static Command AsCommand(this Command aCommand) => aCommand;

        /// <summary> A progress step: its text, its value and its total. </summary>
        public static void Set(this Progress aProgress, string aText, double aValue, double aTotal)
        {
            aProgress.SetTotalValue(aTotal);
            aProgress.SetValue(aValue, aText);
        }
    }
}
