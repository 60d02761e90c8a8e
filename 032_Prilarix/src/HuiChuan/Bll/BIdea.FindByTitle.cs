// BIdea.FindIdeaByTitle: 033 ModuleCopyIdea's check whether the target plan already holds an idea of this title,
// read from the local idea table as PlanEditorDataLoader.FindPlanByName reads plans by name.
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BIdea
    {
        // The id of the first idea in the plan with exactly this title; 0 when there is none.
        public static long FindIdeaByTitle(long accountId, long planId, string title)
        {
            Command command = IdeaList.Select(IdeaList.IdeaId);
            command.WhereBuilder = IdeaList.PlanId == planId & IdeaList.Title == title;
            DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            if (reader == null || reader.Count <= 0)
            {
                return 0;
            }
            return reader.Read().First()[IdeaList.IdeaId].ToLong(0);
        }
    }
}
