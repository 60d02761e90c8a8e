// The hidden members BIdea.UrlParam calls and no file held: written from their callers. The
// columns every creative edit reads first (the id and the local status it rewrites), the command
// that reads them with the edited columns for the selected creatives, and the lock of the shared
// progress count (a key as in ReportKeys.cs).
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        private static readonly List<SqlColumn> _ideaBaseColumns = new List<SqlColumn> { Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.LocalStatus };

        internal static readonly string oN10vRqwl1 = nameof(oN10vRqwl1);

        private static Command Ej3j7MstNQ(List<SqlColumn> aColumns, long accId, GetExSelectedModel aModel)
        {
            Command command = Sem.IdeaEditor.Select(GetAllColumns(aColumns).ToArray());
            command.WhereBuilder = BTag.GetExWhere(accId, Sem.IdeaEditor.IdeaId, aModel);
            return command;
        }

        /// <summary> BIdea.UpdateEditor's read of the selected creatives for a one-column edit: the given columns, with the
        /// creative's list row joined for its group and plan ids. </summary>
        private static Command GetExCommand(List<SqlColumn> aColumns, long accId, GetExSelectedModel aModel)
        {
            Command command = Sem.IdeaEditor.Select(aColumns.ToArray());
            command.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaEditor.IdeaId, Sem.IdeaList.IdeaId));
            command.WhereBuilder = BTag.GetExWhere(accId, Sem.IdeaEditor.IdeaId, aModel);
            return command;
        }
    }
}
