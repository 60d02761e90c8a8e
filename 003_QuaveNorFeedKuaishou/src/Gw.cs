/*
 * Fetches the Kuaishou landing-page groups for an account, converts them to PageGroupInfo records,
 * and passes them to subscribers of a static event. The static ListPageGroup gets read access for
 * the account and calls the instance version through a shared instance. That version posts a paged
 * group-list request and maps the response. Any non-null results are then raised through
 * ListPageGroupEvent. Delete routes ids to DeleteEvent in the same way.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Gw;
using GroupList = QuaveNor.Kuaishou.Gw.Group.List;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Kuaishou
{
    public class Gw : BasicApi
    {
        /// <summary>
        /// Shared instance that lets the static entry point call the instance request method.
        /// </summary>
        static Gw kuaiShou = new Gw();
        /// <summary>
        /// 获取主页列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static ReturnArray<PageGroupInfo> ListPageGroup( long accountId, int page, int pageSize = 200)
        {
            var auth = Auth.GetAuth(EPlatform.KuaiShou, accountId, DataOperation.Read);
            var ret = kuaiShou.ListPageGroup(Auth.GetAuth(EPlatform.KuaiShou, accountId, DataOperation.Read),page, pageSize);
            if (ret.Datas != null)
            {
                // Hands the fetched groups, with the same read auth, to event listeners; skipped
                // when the request returned no data array.
                Gw.ListPageGroup(auth, ret.Datas);
            }
            return ret;
        }

        internal ReturnArray<PageGroupInfo> ListPageGroup(Auth o, int p =1, int pageSize = 200)
        {
            return ResultArray(o, () => GroupList.Post(o, new GroupList.Model()
            {
                advertiser_id = o.AccountId,
                page = p,
                page_size = pageSize
            }), (g) =>
            {
                // A missing response or details list maps to null rather than an empty array.
                if (g == null || g.details == null)
                {
                    return null;
                }
                return g.details.Select(detail => new PageGroupInfo()
                {
                    GroupId = detail.group_id,
                    GroupName = detail.group_name,
                    Status = detail.status,
                    GroupSource = detail.group_source,
                    UpdateTime = detail.update_time,
                    PageList = detail.page_list == null ? null : detail.page_list.Select(item => new PageGroupItem() { 
                        OutPageId = item.out_page_id,
                        PageName = item.page_name,
                        PageSource = item.page_source,
                        AuditStatus = item.audit_status,
                        Enable = item.enable,
                        Url = item.url
                    }).ToArray()
                }).ToArray();
            });
        }

        /// <summary>
        /// 主页落地表监听
        /// </summary>
        public static event DataRoutedEventHandler<PageGroupInfo> ListPageGroupEvent;
        public static int ListPageGroup(Auth auth, params PageGroupInfo[] datas)
        {
            // Null or empty input returns 0 without raising the event.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            // Returns the subscriber's result, or 0 when nobody is subscribed.
            return ListPageGroupEvent?.Invoke(auth, datas) ?? 0;
        }


        public static event DataRoutedEventHandler<string> DeleteEvent;
        public static int Delete(Auth auth, params string[] datas)
        {
            // Only null is rejected here; an empty array still raises DeleteEvent.
            if (datas == null)
            {
                return 0;
            }
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
