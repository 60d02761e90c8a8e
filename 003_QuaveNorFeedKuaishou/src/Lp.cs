/*
 * Lists Kuaishou landing pages and hands them to subscribers. The static ListPage resolves the
 * account's auth, runs the request through the shared singleton, and then raises ListPageEvent
 * with any pages it got back. The instance ListPage posts the paging request and maps the SDK
 * response into PageInfo and CompsInfo. Delete makes no request here; it only raises DeleteEvent
 * with the ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Feed.Kuaishou.Model;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 落地页管理
    /// </summary>
    public class Lp: BasicApi
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static Lp Instance = new Lp();

        #region 落地页列表

        /// <summary>
        /// 当列表数据获取到时
        /// </summary>
        public static event DataRoutedEventHandler<PageInfo> ListPageEvent;
        /// <summary>
        /// 当删除落地页时
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListPage(Auth auth, params PageInfo[] datas)
        {
            // A null or empty batch returns 0 without raising the event.
            if(datas == null || datas.Length == 0)
            {
                return 0;
            }
            // With no subscribers the result is 0. With several subscribers, the value comes from
            // the last handler invoked, as with any multicast delegate.
            return ListPageEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static ReturnArray<PageInfo> ListPage(long accountId, int page, int pageSize = 200)
        {
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.快手, accountId);
            var result = Instance.ListPage(Auth.GetAuth(Prilarix.Common.EPlatform.快手, accountId), page, pageSize);
            if (result.Datas != null)
            {
                // The Datas array is passed straight through as the params array. An empty array
                // reaches the guard above and returns 0.
                ListPage(auth, result.Datas);
            }

            // The caller gets the full result, whatever the event handlers returned.
            return result;
        }
        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        internal ReturnArray<PageInfo> ListPage(Auth auth, int page = 1, int pageSize = 200)
        {
            // A null response or null details gives null Datas. Null comps stay null. Any props
            // that are not a CompsProps become null through the as cast.
            return ResultArray(
                auth,
                () => SDK.Kuaishou.Lp.Page.List.Post(auth, new SDK.Kuaishou.Lp.Page.List.Model()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize
                }),
                data => data == null || data.details == null ? null :
                    data.details.Select(o => new PageInfo()
                    {
                        Id = o.id,
                        Name = o.name,
                        Comps = o.comps == null ? null : o.comps.Select(comp => new CompsInfo()
                        {
                            Id = comp.id,
                            Type = comp.type,
                            Name = comp.name,
                            Props = comp.props as CompsProps
                        })
                        .ToArray(),
                        Url = o.url,
                        BizType = o.biz_type,
                        CreateTime = Prilarix.Common.MyConvert.ToNullableDateTime(o.create_time),
                        UpdateTime = Prilarix.Common.MyConvert.ToNullableDateTime(o.update_time)
                    })
                    .ToArray());
        }

        #endregion

        #region 删除落地页

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Delete(Auth auth, params long[] datas)
        {
            // Unlike ListPage, an empty array still raises DeleteEvent. Only null stops it here.
            if (datas == null)
            {
                return 0;
            }
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        #endregion
    }
}
