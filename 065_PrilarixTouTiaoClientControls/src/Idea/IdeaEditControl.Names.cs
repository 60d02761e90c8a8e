// IdeaEditControl's names that no part holds, written from its calls: the screen's log (StaticConfig's
// system logger, the client's TouTiao log) and IdeaControl's GetPlanIds, which finds the edited creative's
// plan in the account's local creative list and hands the account and plan on to SetAccount.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client.Controls.Idea
{
    using TouTiao = Prilarix.Data.V3.TouTiao;

    public partial class IdeaEditControl
    {
        private static class StaticConfig
        {
            internal static log4net.ILog SystemLogger => Prilarix.TouTiao.Log.Logger;
        }

        internal void GetPlanIds(List<QuaveNor.Ellanix.V4.Account.AccItem> accounts, long ideaId)
        {
            if (accounts == null || accounts.Count <= 0) return;
            long accountId = MyConvert.ToLong(accounts[0].Aid, 0);
            var command = TouTiao.IdeaList.Select(TouTiao.IdeaList.PlanId);
            command.WhereBuilder = TouTiao.IdeaList.IdeaId == ideaId;
            var rows = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read().ToList();
            SetAccount(accounts, rows.Count == 0 ? 0L : MyConvert.ToLong(rows[0][TouTiao.IdeaList.PlanId], 0));
        }
    }
}
