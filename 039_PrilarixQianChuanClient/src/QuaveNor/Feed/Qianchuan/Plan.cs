// QianChuan SDK plan calls (QuaveNor.Feed.Qianchuan.Plan), which no part holds: written from the
// client's callers, with only the members they call. Add, edit, status, budget, bid, delete and the
// creative lookup are calls to the ad platform's web API: each posts its request to Config.ApiHost
// through Tools.Request. The events are the
// ones the data layer (023 DataManager) hooks; they are raised with what a successful call returns.
using System;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Plan
    {
        public static event Func<Auth, PlanInfo[], int> ListEvent;

        public static event Func<Auth, PlanInfo[], int> EditEvent;

        public static event Func<Auth, long[], int> DeleteEvent;

        /// <summary>
        /// 新建计划 (creates a plan); the created plan is stored through ListEvent.
        /// </summary>
        public static ReturnArray<PlanInfo> Add(long accountId, PlanEdit plan)
        {
            return Tools.Store(Tools.Request<PlanInfo>(accountId, "qianchuan/plan/add/", plan), accountId, ListEvent);
        }

        /// <summary>
        /// 计划列表 (the plans of the given groups, all the account's with none given); the plans are
        /// stored through ListEvent. The QianChuan account download (008 QuaveNor.Qianchuan.Download) lists them so.
        /// </summary>
        public static ReturnArray<PlanInfo> List(long accountId, long[] groupIds)
        {
            return Tools.Store(Tools.Request<PlanInfo>(accountId, "qianchuan/plan/list/", new { AccountId = accountId, GroupIds = groupIds }), accountId, ListEvent);
        }

        /// <summary>
        /// 修改计划 (edits plans); the edited plans are stored through EditEvent.
        /// </summary>
        public static ReturnArray<PlanInfo> Edit(long accountId, PlanEdit[] plans)
        {
            return Tools.Store(Tools.Request<PlanInfo>(accountId, "qianchuan/plan/edit/", new { AccountId = accountId, Plans = plans }), accountId, EditEvent);
        }

        /// <summary>
        /// 启停计划 (pauses or starts plans)
        /// </summary>
        public static ReturnArray<PlanInfo> EditPaused(long accountId, long[] planIds, EOptStatus status)
        {
            return Tools.Store(Tools.Request<PlanInfo>(accountId, "qianchuan/plan/edit_paused/", new { AccountId = accountId, PlanIds = planIds, OptStatus = status }), accountId, EditEvent);
        }

        /// <summary>
        /// 修改预算 (plan budgets)
        /// </summary>
        public static ReturnArray<PlanInfo> UpdateBudget(long accountId, PlanBudgetEdit[] budgets)
        {
            return Tools.Store(Tools.Request<PlanInfo>(accountId, "qianchuan/plan/update_budget/", new { AccountId = accountId, Budgets = budgets }), accountId, EditEvent);
        }

        /// <summary>
        /// 修改出价 (plan bids)
        /// </summary>
        public static ReturnArray<PlanInfo> UpdateBid(long accountId, PlanBidEdit[] bids)
        {
            return Tools.Store(Tools.Request<PlanInfo>(accountId, "qianchuan/plan/update_bid/", new { AccountId = accountId, Bids = bids }), accountId, EditEvent);
        }

        /// <summary>
        /// 删除计划 (deletes plans on the platform; the deleted ids go to DeleteEvent)
        /// </summary>
        public static ReturnArray<PlanInfo> Delete(long accountId, long[] planIds)
        {
            var ret = Tools.Request<PlanInfo>(accountId, "qianchuan/plan/delete/", new { AccountId = accountId, PlanIds = planIds });
            if (ret.Status == EStatus.Success && planIds != null && planIds.Length > 0 && DeleteEvent != null)
            {
                DeleteEvent(Auth.GetAuth(EPlatform.Qianchuan, accountId, DataOperation.Write, 0), planIds);
            }
            return ret;
        }

        /// <summary>
        /// 计划创意 (the plan's creatives, stored as its ideas through Idea.AddEvent)
        /// </summary>
        public static ReturnArray<IdeaInfo> PlanIdeaInfoList(long accountId, long planId)
        {
            return Idea.Added(Tools.Request<IdeaInfo>(accountId, "qianchuan/plan/idea_list/", new { AccountId = accountId, PlanId = planId }), accountId);
        }
    }
}
