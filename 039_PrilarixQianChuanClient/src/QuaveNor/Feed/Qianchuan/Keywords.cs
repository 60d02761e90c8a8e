// QianChuan SDK keyword calls (QuaveNor.Feed.Qianchuan.Keywords), which no part holds: written from the
// client's callers, with only the members they call. The suggestion list, the plan's keyword list and
// the edit are calls to the ad platform's web API: each posts its request to Config.ApiHost through
// Tools.Request. The events are the ones the data
// layer (023 DataManager) hooks; the plan's keywords and edits are stored through them, and the local
// deletes are handed to them.
using System;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Keywords
    {
        public static event Func<Auth, KeywordInfo[], int> ListEvent;

        public static event Func<Auth, KeywordInfo[], int> EditEvent;

        public static event Func<Auth, long[], int> DeleteEvent;

        public static event Func<Auth, long[], int> DeletePlanEvent;

        /// <summary>
        /// 搜索关键词推荐 (suggested keywords for a word, work or product; not stored)
        /// </summary>
        public static ReturnArray<KeywordInfo> List(long accountId, KeywordList request)
        {
            return Tools.Request<KeywordInfo>(accountId, "qianchuan/keywords/list/", request);
        }

        /// <summary>
        /// 计划关键词 (the plan's keywords); they are stored through ListEvent.
        /// </summary>
        public static ReturnArray<KeywordInfo> KeywordList(long accountId, KeywordList request)
        {
            return Tools.Store(Tools.Request<KeywordInfo>(accountId, "qianchuan/keywords/keyword_list/", request), accountId, ListEvent);
        }

        /// <summary>
        /// 修改关键词 (adds, edits or deletes a plan's keywords); the answer is stored through
        /// EditEvent.
        /// </summary>
        public static ReturnArray<KeywordInfo> Edit(long accountId, KeywordEdit[] keywords)
        {
            return Tools.Store(Tools.Request<KeywordInfo>(accountId, "qianchuan/keywords/edit/", new { AccountId = accountId, Keywords = keywords }), accountId, EditEvent);
        }

        /// <summary>
        /// Deletes the local keywords with the given ids; the count deleted.
        /// </summary>
        public static int Delete(Auth auth, long[] keywordIds)
        {
            if (keywordIds == null || DeleteEvent == null)
            {
                return 0;
            }
            return DeleteEvent(auth, keywordIds);
        }

        /// <summary>
        /// Deletes the local keywords of the given plans; the count deleted.
        /// </summary>
        public static int DeletePlan(Auth auth, long[] planIds)
        {
            if (planIds == null || DeletePlanEvent == null)
            {
                return 0;
            }
            return DeletePlanEvent(auth, planIds);
        }
    }
}
