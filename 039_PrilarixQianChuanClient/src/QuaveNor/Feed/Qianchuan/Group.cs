// QianChuan SDK group calls (QuaveNor.Feed.Qianchuan.Group), which no part holds: written from the
// client's callers, with only the members they call. Add, list, edit and status are calls to the ad
// platform's web API: each posts its request to Config.ApiHost through Tools.Request. The events are the ones the data layer (023 DataManager)
// hooks; they are raised with what a successful call returns.
using System;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Group
    {
        public static event Func<Auth, GroupInfo[], int> ListEvent;

        public static event Func<Auth, GroupInfo[], int> EditEvent;

        public static event Func<Auth, long[], int> DeleteEvent;

        /// <summary>
        /// 新建广告组 (creates groups; the caller lists them after)
        /// </summary>
        public static ReturnArray<GroupInfo> Add(long accountId, params GroupEdit[] groups)
        {
            return Tools.Request<GroupInfo>(accountId, "qianchuan/group/add/", new { AccountId = accountId, Groups = groups });
        }

        /// <summary>
        /// 广告组列表 (groups by filter); with store set, the groups are stored through ListEvent.
        /// </summary>
        public static ReturnArray<GroupInfo> List(long accountId, GroupList request, bool store = true)
        {
            var ret = Tools.Request<GroupInfo>(accountId, "qianchuan/group/list/", request);
            return store ? Tools.Store(ret, accountId, ListEvent) : ret;
        }

        /// <summary>
        /// 广告组列表 (all the account's groups, ids and names only; not stored)
        /// </summary>
        public static ReturnArray<GroupSimpleInfo> SimpleList(long accountId, GroupList request)
        {
            return Tools.Request<GroupSimpleInfo>(accountId, "qianchuan/group/simple_list/", request);
        }

        /// <summary>
        /// 修改广告组 (edits groups); the edited groups are stored through EditEvent.
        /// </summary>
        public static ReturnArray<GroupInfo> Edit(long accountId, GroupEdit[] groups)
        {
            return Tools.Store(Tools.Request<GroupInfo>(accountId, "qianchuan/group/edit/", new { AccountId = accountId, Groups = groups }), accountId, EditEvent);
        }

        /// <summary>
        /// 启停广告组 (enables, disables or deletes groups; deleted ids go to DeleteEvent)
        /// </summary>
        public static ReturnArray<GroupInfo> EditPaused(long accountId, EGroupStatus status, long[] groupIds)
        {
            var ret = Tools.Request<GroupInfo>(accountId, "qianchuan/group/edit_paused/", new { AccountId = accountId, OptStatus = status, GroupIds = groupIds });
            if (status == EGroupStatus.DELETE && ret.Status == EStatus.Success && groupIds != null && groupIds.Length > 0 && DeleteEvent != null)
            {
                DeleteEvent(Auth.GetAuth(EPlatform.Qianchuan, accountId, DataOperation.Write, 0), groupIds);
                return ret;
            }
            return Tools.Store(ret, accountId, EditEvent);
        }
    }
}
