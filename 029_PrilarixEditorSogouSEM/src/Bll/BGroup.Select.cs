using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Written from BGroup.Paste/.WordEdit/.NegativeWords's callers: the base columns that every batch edit of groups reads
    /// (id, local status, status, tag, repeat tag) and the select of the selected groups of one account.
    /// </summary>
    public partial class BGroup
    {
        private static readonly SqlColumn[] _groupBaseColumns =
        {
            Sem.GroupEditor.GroupId, Sem.GroupEditor.LocalStatus, Sem.GroupEditor.Status, Sem.GroupEditor.Tag, Sem.GroupEditor.RepeatTag
        };

        /// <summary>
        /// The selected groups of the account (BTag.GetExWhere) with the base columns, the given columns
        /// and their plan id (GroupList.PlanId, through the join on the group id).
        /// </summary>
        private static Command SelectGroups(List<SqlColumn> columns, long accId, GetExSelectedModel selected)
        {
            List<SqlColumn> list = new List<SqlColumn>(_groupBaseColumns);
            foreach (SqlColumn item in columns)
            {
                if (list.Find(i => i.Name == item.Name) == null)
                {
                    list.Add(item);
                }
            }
            list.Add(Sem.GroupList.PlanId);
            Command cmd = Sem.GroupEditor.Select(list.ToArray());
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            cmd.WhereBuilder = BTag.GetExWhere(accId, Sem.GroupEditor.GroupId, selected);
            return cmd;
        }
    }
}
