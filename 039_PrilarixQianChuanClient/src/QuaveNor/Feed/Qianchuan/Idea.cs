// QianChuan SDK creative calls (QuaveNor.Feed.Qianchuan.Idea), which no part holds: written from the
// client's callers, with only the members they call. List and status are calls to the ad platform's web
// API: each posts its request to Config.ApiHost through Tools.Request. The events are the ones the data layer (023 DataManager) hooks; they are
// raised with what a successful call returns, and the local delete of a plan's creatives is handed to
// DeletePlanIdeaEvent.
using System;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Idea
    {
        public static event Func<Auth, IdeaInfo[], int> ListEvent;

        public static event Func<Auth, IdeaInfo[], int> EditEvent;

        public static event Func<Auth, long[], int> DeleteEvent;

        public static event Func<Auth, long[], int> DeletePlanIdeaEvent;

        public static event Func<Auth, IdeaInfo[], int> AddEvent;

        /// <summary>
        /// 创意列表 (creatives by plan or id); the creatives are stored through ListEvent with the
        /// given operation.
        /// </summary>
        public static ReturnArray<IdeaInfo> List(long accountId, IdeaList request, DataOperation operation = DataOperation.Auto)
        {
            var ret = Tools.Request<IdeaInfo>(accountId, "qianchuan/idea/list/", request);
            if (ret.Status == EStatus.Success && ret.Datas != null && ret.Datas.Length > 0 && ListEvent != null)
            {
                ListEvent(Auth.GetAuth(EPlatform.Qianchuan, accountId, operation, 0), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 创意启停 (enables or disables creatives); each answer names the creatives it changed.
        /// </summary>
        public static ReturnArray<IdeaStatusInfo> UpdateStatus(long accountId, long[] ideaIds, EIdeaOptStatus status)
        {
            return Tools.Request<IdeaStatusInfo>(accountId, "qianchuan/idea/update_status/", new { AccountId = accountId, IdeaIds = ideaIds, OptStatus = status });
        }

        /// <summary>
        /// Deletes the local creatives of the given plans; the count deleted.
        /// </summary>
        public static int DeletePlanIdea(Auth auth, long[] planIds)
        {
            if (planIds == null || DeletePlanIdeaEvent == null)
            {
                return 0;
            }
            return DeletePlanIdeaEvent(auth, planIds);
        }

        /// <summary>
        /// Stores a plan's creatives a successful call returned through AddEvent.
        /// </summary>
        internal static ReturnArray<IdeaInfo> Added(ReturnArray<IdeaInfo> ret, long accountId)
        {
            return Tools.Store(ret, accountId, AddEvent);
        }
    }
}
