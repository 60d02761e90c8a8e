/*
 * Fetches the Kuaishou landing-page list for an advertiser account one page at a time and maps
 * each entry into PageInfo with its components. The static ListPage resolves a Kuaishou Auth and
 * forwards to pageList on a shared instance. pageList sends the request through LpService and maps
 * the response via the inherited Results helper. It then stores non-empty pages through the
 * Methods store unless the auth's DataType is All.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Kuaishou.Model;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.API;

namespace QuaveNor.Kuaishou
{
    public partial class Lp : BasicApiKuaishou
    {
        #region static
        /// <summary>
        /// Singleton target of ListPage, created by the static constructor.
        /// </summary>
        static Lp mThis;
        #endregion
        #region static method
        /// <summary>
        /// 查询落地页列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PageInfo> ListPage(long accountId, int page, int pageSize = 200)
        {
            return mThis.pageList(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), page, pageSize);
        }
        #endregion
        #region variable and property
        private LpService mService;
        #endregion
        #region method
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PageInfo> pageList(Auth a, int page = 1, int pageSize = 200)
        {
            // Results receives one lambda that performs the request and one that maps the response
            // to a PageInfo array.
            var result = Results(a, (auth) =>
            {
                return mService.pageList(auth, new LpService.pageListRequest
                {
                    advertiser_id = a.AccountId,
                    page = page,
                    page_size = pageSize
                });
            }, (LpService.pageListResponse data) =>
            {
                if (data == null || data.details == null) return null;
                // An entry without components gets Comps set to null, not an empty array; a
                // component whose props is not a CompsProps gets null Props because of the as
                // cast.
                return data.details.Select(item => new PageInfo
                {
                    Id = item.id,
                    Name = item.name,
                    Comps = item.comps == null ? null : item.comps.Select(comp => new CompsInfo
                    {
                        Id = comp.id,
                        Type = comp.type,
                        Name = comp.name,
                        Props = comp.props as CompsProps
                    }).ToArray(),
                    Url = item.url,
                    BizType = item.biz_type,
                    CreateTime = MyConvert.ToNullableDateTime(item.create_time),
                    UpdateTime = MyConvert.ToNullableDateTime(item.update_time)
                }).ToArray();
            });
            // Nothing is stored for a null or zero-length page, or when DataType is All.
            if (a.DataType != EDataType.All && result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PageInfo_AddArray(a, result.Datas);
            }
            return result;
        }
        #endregion
        #region constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lp()
        {
            mService = new LpService();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lp()
        {
            // Builds the shared instance and its LpService before any static call.
            mThis = new Lp();
        }
        #endregion
    }
}
