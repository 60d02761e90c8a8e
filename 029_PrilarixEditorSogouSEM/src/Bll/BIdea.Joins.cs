/*
 * Supplies the table joins for idea queries, linking each idea to its group, plan, account and
 * editor rows.
 */
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        public static JoinTable[] GetIdeaJoins(DBIndex dBIndex)
        {
            // Inner joins drop ideas missing any linked row, while left joins keep ideas that have
            // no conversion report statistics.
            return new JoinTable[]
            {
				new JoinTable(Sem.IdeaList, TableJoin.Inner, Sem.IdeaEditor),
				new JoinTable(Sem.IdeaList, TableJoin.Inner, Sem.GroupList),
				new JoinTable(Sem.GroupList, TableJoin.Inner, Sem.PlanList),
				new JoinTable(Sem.GroupList, TableJoin.Inner, Sem.GroupEditor),
				new JoinTable(Sem.PlanList, TableJoin.Inner, Sem.PlanEditor),
				new JoinTable(Sem.PlanList, TableJoin.Inner, Sem.Account),

                new JoinTable(Sem.IdeaList, TableJoin.Left, Sem.IdeaReportConvertStatis),
                new JoinTable(Sem.IdeaList, TableJoin.Left, Sem.IdeaReportConvertStatis)
            };
        }
    }
}
