/*
 * Wraps four remote custom media-plate calls (get, add, delete and update) as methods on a service
 * class derived from serviceBaisc, together with the serializable request and response classes
 * they send and receive. Each method follows the same three steps. It builds a PostData typed to
 * its request class from the caller's AuthHeader, puts its array argument into that request's
 * body, and posts data.Data() to a URL built from the PathTable entry chosen by an EPathType
 * value. The reply is returned as a Result of the matching response class. None of the methods
 * writes any field of the service, and each builds its payload fresh on every call.
 */
using System;
using log4net;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed.Api
{   
        /// <summary> 自定义媒体板块相关接口</summary>
        public class CustomMPService : serviceBaisc
        {
            /// <summary>
            /// 获取自定义媒体板块的API接口。
            /// </summary>
            /// <see url='https://dev.baidu.com/doc/FC/index.html#/FC/main/%E6%8E%A5%E5%8F%A3%E4%BD%BF%E7%94%A8/%E5%88%9B%E6%84%8FPLUS/%E8%87%AA%E5%AE%9A%E4%B9%89%E5%AA%92%E4%BD%93%E6%9D%BF%E5%9D%97%E7%9B%B8%E5%85%B3/getCustomMP' />
            /// <param name="header">鉴权信息</param>
            /// <param name="mpids">自定义媒体板块ID</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Result<getCustomMPResponset> getCustomMP(AuthHeader header, long[] mpids)
            {
                // The type argument decides which request class the body holds, so it must be the
                // class whose property is set on the next line.
                var data = new PostData<getCustomMPRequest>(header);
                // The setter only assigns the backing field, so the caller's array is kept by
                // reference, not copied. A null or empty array is passed on unchecked, and the
                // remote side decides what it means.
                data.body.mpids = mpids;
                // The two empty strings fill BuildUrl's last two arguments. Across the four
                // methods only the path entry changes, looked up by casting the EPathType member
                // to int. Every method passes the same EResultType.portListResult.
                return Url.Post<getCustomMPResponset>(BuildUrl(PathTable.Get((int)EPathType.CustomMPGet), string.Empty, string.Empty), data.Data(), EResultType.portListResult);

            }


            /// <summary>
            /// 批量创建创作+自定义媒体板块的API服务
            /// </summary>
            /// <see url='https://dev.baidu.com/doc/FC/index.html#/FC/main/%E6%8E%A5%E5%8F%A3%E4%BD%BF%E7%94%A8/%E5%88%9B%E6%84%8FPLUS/%E8%87%AA%E5%AE%9A%E4%B9%89%E5%AA%92%E4%BD%93%E6%9D%BF%E5%9D%97%E7%9B%B8%E5%85%B3/addCustomMP' />
            /// <param name="header">鉴权信息</param>
            /// <param name="customMPs">自定义媒体板块的实体。</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Result<addCustomMPResponse> addCustomMP(AuthHeader header, CustomMPsType[] customMPs)
            {
                // Same pattern as getCustomMP, but the body is an addCustomMPRequest, whose only
                // property is the customMPs array.
                var data = new PostData<addCustomMPRequest>(header);
                // Each CustomMPsType entry describes one plate to create. Per the flowType doc, an
                // unset int flowType (0) or any other invalid value falls back to 1, the classic
                // single-column style.
                data.body.customMPs = customMPs;
                // Only EPathType.CustomMPAdd ties this call to the add endpoint. The reply is
                // typed as a single addCustomMPResponse holding one mpid.
                return Url.Post<addCustomMPResponse>(BuildUrl(PathTable.Get((int)EPathType.CustomMPAdd), string.Empty, string.Empty), data.Data(), EResultType.portListResult);
            }

            /// <summary>
            /// 删除自定义媒体板块
            /// </summary>
            /// <see url='https://dev.baidu.com/doc/FC/index.html#/FC/main/%E6%8E%A5%E5%8F%A3%E4%BD%BF%E7%94%A8/%E5%88%9B%E6%84%8FPLUS/%E8%87%AA%E5%AE%9A%E4%B9%89%E5%AA%92%E4%BD%93%E6%9D%BF%E5%9D%97%E7%9B%B8%E5%85%B3/deleteCustomMP' />
            /// <param name="header">鉴权信息</param>
            /// <param name="mpids">自定义媒体板块ID</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Result<deleteCustomMPResponse> deleteCustomMP(AuthHeader header, long[] mpids)
            {
                // The body is a deleteCustomMPRequest, a separate class with the same long-array
                // shape as getCustomMPRequest.
                var data = new PostData<deleteCustomMPRequest>(header);
                // IDs are forwarded by reference with no null, empty or duplicate check. For
                // example, { 5, 5 } is sent as two entries.
                data.body.mpids = mpids;
                // The path is picked only by the enum value, so passing the wrong EPathType member
                // would still compile and post the delete body to another endpoint.
                return Url.Post<deleteCustomMPResponse>(BuildUrl(PathTable.Get((int)EPathType.CustomMPDelete), string.Empty, string.Empty), data.Data(), EResultType.portListResult);
            }

            /// <summary>
            /// 更新自定义媒体板块
            /// </summary>
            /// <see url='https://dev.baidu.com/doc/FC/index.html#/FC/main/%E6%8E%A5%E5%8F%A3%E4%BD%BF%E7%94%A8/%E5%88%9B%E6%84%8FPLUS/%E8%87%AA%E5%AE%9A%E4%B9%89%E5%AA%92%E4%BD%93%E6%9D%BF%E5%9D%97%E7%9B%B8%E5%85%B3/updateCustomMP' />
            /// <param name="header">鉴权信息</param>
            /// <param name="updateCustomMP">自定义媒体板块的实体。</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Result<updateCustomMPResponse> updateCustomMP(AuthHeader header, UpdateCustomMPsType[] updateCustomMP)
            {
                // The body is an updateCustomMPRequest, whose customMPs property holds
                // UpdateCustomMPsType entries rather than CustomMPsType.
                var data = new PostData<updateCustomMPRequest>(header);
                // Each entry carries its own mpid to say which plate to edit, plus mpName and
                // mediaids. There is no mpType or flowType, so this call never sends a plate type
                // or flow style.
                data.body.customMPs = updateCustomMP;
                // The enum member is spelled CustomMpUpdate, with a lowercase p, unlike the other
                // three, and must be used as declared.
                return Url.Post<updateCustomMPResponse>(BuildUrl(PathTable.Get((int)EPathType.CustomMpUpdate), string.Empty, string.Empty), data.Data(), EResultType.portListResult);
            }



            /// <inheritdoc/>
            [Serializable]
            public class getCustomMPRequest
            {
            /// <summary>
            /// Backing field read and written directly by the mpids property.
            /// </summary>
            private long[] jn;
            /// <summary>
            /// 自定义媒体板块ID
            /// </summary>
            public long[] mpids { [MethodImpl(MethodImplOptions.NoInlining)] get { return jn; } [MethodImpl(MethodImplOptions.NoInlining)] set { jn = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class getCustomMPResponset
            {
            /// <summary>
            /// jo through ju back, in declaration order, mpid, mpName, mpType, mediaids,
            /// mediaIdCount, adgroupFeedIds and flowType.
            /// </summary>
            private long jo;
            private string jp;
            private int jq;
            private long[] jr;
            /// <summary>
            /// mediaIdCount is stored apart from mediaids, and nothing here keeps it equal to
            /// mediaids.Length.
            /// </summary>
            private int js;
            /// <summary>
            /// adgroupFeedIds appears only in this response class. No request in this class sends
            /// ad group IDs.
            /// </summary>
            private long[] jt;
            private int ju;
            /// <summary>
            /// 自定义媒体板块ID
            /// </summary>
            public long mpid { [MethodImpl(MethodImplOptions.NoInlining)] get { return jo; } [MethodImpl(MethodImplOptions.NoInlining)] set { jo = value; } }
            /// <summary>
            /// 自定义媒体板块名称
            /// </summary>
            public string mpName { [MethodImpl(MethodImplOptions.NoInlining)] get { return jp; } [MethodImpl(MethodImplOptions.NoInlining)] set { jp = value; } }
            /// <summary>
            /// <Para>自定义媒体板块类型: 这里可选1: 信息流, 4: 视频, 15:颜值, 7:段子, 12:游戏, 标准广告位共15条。               如果无法理解标准广告位含义可以查看 http://help.baidu.com/question?prod_en=ad&amp;class=945&amp;id=3151</Para>
            /// </summary>
            public int mpType { [MethodImpl(MethodImplOptions.NoInlining)] get { return jq; } [MethodImpl(MethodImplOptions.NoInlining)] set { jq = value; } }
            /// <summary>
            /// <Para>相关媒体ID列表: 请参见标准媒体星火ID对照表 http://help.baidu.com/question?prod_en=ad&amp;class=945&amp;id=3151 如果您只需要一个列表点击标准媒体列表下载 http://clkd.baidu.com/clickrd/miPCRHzOpPW00I00000Lpsu0000wILFoN000wILFNW000</Para>
            /// </summary>
            public long[] mediaids { [MethodImpl(MethodImplOptions.NoInlining)] get { return jr; } [MethodImpl(MethodImplOptions.NoInlining)] set { jr = value; } }
            /// <summary>
            /// mediaIdCount
            /// </summary>
            public int mediaIdCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return js; } [MethodImpl(MethodImplOptions.NoInlining)] set { js = value; } }
            /// <summary>
            /// 广告组的ID列表
            /// </summary>
            public long[] adgroupFeedIds { [MethodImpl(MethodImplOptions.NoInlining)] get { return jt; } [MethodImpl(MethodImplOptions.NoInlining)] set { jt = value; } }
            /// <summary>
            /// flowType
            /// </summary>
            public int flowType { [MethodImpl(MethodImplOptions.NoInlining)] get { return ju; } [MethodImpl(MethodImplOptions.NoInlining)] set { ju = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class addCustomMPRequest
            {
            /// <summary>
            /// Backing field for customMPs, the array of plates sent in one add call.
            /// </summary>
            private CustomMPsType[] jv;
            /// <summary>
            /// 自定义媒体板块的实体。
            /// </summary>
            public CustomMPsType[] customMPs { [MethodImpl(MethodImplOptions.NoInlining)] get { return jv; } [MethodImpl(MethodImplOptions.NoInlining)] set { jv = value; } }
        }

            /// <summary>
            /// 自定义媒体板块内所包含的媒体板块的实体
            /// </summary>
            [Serializable]
            public class CustomMPsType
            {
            /// <summary>
            /// jw, jx, jy and jz back mpName, mpType, mediaids and flowType. Because jx and jz are
            /// ints, they default to 0 when a caller leaves mpType or flowType unset.
            /// </summary>
            private string jw;
            private int jx;
            private long[] jy;
            private int jz;
            /// <summary>
            /// 自定义媒体板块名称
            /// </summary>
            public string mpName { [MethodImpl(MethodImplOptions.NoInlining)] get { return jw; } [MethodImpl(MethodImplOptions.NoInlining)] set { jw = value; } }
            /// <summary>
            /// <Para>自定义媒体板块类型，支持如下类型:               具体请参考：https://fc.baidu.com/static/jsdoc/data-DeliverType.js.html 标准广告位共20条，这里挑选常用推广位类型。</Para>
            /// </summary>
            public int mpType { [MethodImpl(MethodImplOptions.NoInlining)] get { return jx; } [MethodImpl(MethodImplOptions.NoInlining)] set { jx = value; } }
            /// <summary>
            /// 相关媒体 ID 列表
            /// </summary>
            public long[] mediaids { [MethodImpl(MethodImplOptions.NoInlining)] get { return jy; } [MethodImpl(MethodImplOptions.NoInlining)] set { jy = value; } }
            /// <summary>
            /// 自定义媒体板块流量类型：&lt;br&gt;1-&gt;经典单列样式；&lt;br&gt;5-&gt;经典双列样式；&lt;br&gt;6-&gt;经典三列样式；&lt;br&gt;3-&gt;大图单列；&lt;br&gt;9-&gt;组图3图；&lt;br&gt;10-&gt;组图3图；&lt;br&gt;8-&gt;摇一摇；&lt;br&gt;11-&gt;信息流视频样式1-1&lt;br&gt;不填或填写其它不合法的数值，默认流量类型为：1-&gt;经典单列样式
            /// </summary>
            public int flowType { [MethodImpl(MethodImplOptions.NoInlining)] get { return jz; } [MethodImpl(MethodImplOptions.NoInlining)] set { jz = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class addCustomMPResponse
            {
            /// <summary>
            /// Backing field for mpid. It is 0 until the response is filled.
            /// </summary>
            private long ka;
            /// <summary>
            /// 自定义媒体板块ID
            /// </summary>
            public long mpid { [MethodImpl(MethodImplOptions.NoInlining)] get { return ka; } [MethodImpl(MethodImplOptions.NoInlining)] set { ka = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class deleteCustomMPRequest
            {
            /// <summary>
            /// Backing field for mpids, the IDs sent for deletion.
            /// </summary>
            private long[] kb;
            /// <summary>
            /// 自定义媒体板块ID
            /// </summary>
            public long[] mpids { [MethodImpl(MethodImplOptions.NoInlining)] get { return kb; } [MethodImpl(MethodImplOptions.NoInlining)] set { kb = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class deleteCustomMPResponse
            {
            /// <summary>
            /// Backing field for the single mpid returned in the delete reply.
            /// </summary>
            private long kc;
            /// <summary>
            /// 自定义媒体板块ID
            /// </summary>
            public long mpid { [MethodImpl(MethodImplOptions.NoInlining)] get { return kc; } [MethodImpl(MethodImplOptions.NoInlining)] set { kc = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class updateCustomMPRequest
            {
            /// <summary>
            /// Backing field for customMPs in the update body.
            /// </summary>
            private UpdateCustomMPsType[] kd;
            /// <summary>
            /// 自定义媒体板块的实体。
            /// </summary>
            public UpdateCustomMPsType[] customMPs { [MethodImpl(MethodImplOptions.NoInlining)] get { return kd; } [MethodImpl(MethodImplOptions.NoInlining)] set { kd = value; } }
        }

            /// <summary>
            /// 自定义媒体板块内所包含的媒体板块的实体
            /// </summary>
            [Serializable]
            public class UpdateCustomMPsType
            {
                /// <summary>
                /// 需要编辑的自定义媒体版块ID
                /// </summary>
                public long mpid { [MethodImpl(MethodImplOptions.NoInlining)] get { return ke; } [MethodImpl(MethodImplOptions.NoInlining)] set { ke = value; } }
            /// <summary>
            /// These fields are declared after the mpid property that reads ke. C# resolves members
            /// across the whole class, so this order has no effect.
            /// </summary>
            private long ke;
            /// <summary>
            /// Per the mpName doc, a plate that is already being promoted cannot be renamed, and
            /// names must be unique within the user's module. Nothing here checks either rule.
            /// </summary>
            private string kf;
            /// <summary>
            /// Per the mediaids doc, a plate holds at most 5000 media IDs, and media cannot change
            /// when mpType is 0. This class has no mpType and counts nothing, so neither limit is
            /// enforced here.
            /// </summary>
            private long[] kg;
            /// <summary>
            /// <Para>要更新的自定义媒体板块的名称：   * 已在推广的媒体板块（即被报价的媒体板块）不能修改名称   * 用户模块内不可重名</Para>
            /// </summary>
            public string mpName { [MethodImpl(MethodImplOptions.NoInlining)] get { return kf; } [MethodImpl(MethodImplOptions.NoInlining)] set { kf = value; } }
            /// <summary>
            /// <Para>要更新的媒体板块内包含的媒体ID列表，如要修改需确保板块中的媒体ID不会被其他媒体板块所包含，媒体ID需要是当前用户可见的媒体ID 请参见标准媒体星火ID对照表 http://help.baidu.com/question?prod_en=ad&amp;class=945&amp;id=3151 目前星火支持广告的自定义媒体板块中的媒体有数量限制，每个板块不能超过5000个媒体（因推广位类型的不同，实际限制的数量可 能有所差异）。  注:当mpType = 0时,不能修改板块下媒体</Para>
            /// </summary>
            public long[] mediaids { [MethodImpl(MethodImplOptions.NoInlining)] get { return kg; } [MethodImpl(MethodImplOptions.NoInlining)] set { kg = value; } }
        }
            /// <inheritdoc/>
            [Serializable]
            public class updateCustomMPResponse
            {
            /// <summary>
            /// kh through kk back mpid, mpName, mpType and mediaids of the edited plate. Unlike
            /// getCustomMPResponset, there are no mediaIdCount, adgroupFeedIds or flowType fields.
            /// </summary>
            private long kh;
            private string ki;
            /// <summary>
            /// mpType is returned here even though UpdateCustomMPsType cannot send it, so it
            /// reflects the plate's existing type.
            /// </summary>
            private int kj;
            /// <summary>
            /// Backing field for the plate's media ID list as returned after the update.
            /// </summary>
            private long[] kk;
            /// <summary>
            /// 自定义媒体板块ID
            /// </summary>
            public long mpid { [MethodImpl(MethodImplOptions.NoInlining)] get { return kh; } [MethodImpl(MethodImplOptions.NoInlining)] set { kh = value; } }
            /// <summary>
            /// 自定义媒体板块名称
            /// </summary>
            public string mpName { [MethodImpl(MethodImplOptions.NoInlining)] get { return ki; } [MethodImpl(MethodImplOptions.NoInlining)] set { ki = value; } }
            /// <summary>
            /// <Para>自定义媒体板块类型 &lt;br&gt;1: 信息流 &lt;br&gt;7: 段子 &lt;br&gt;4: 视频 &lt;br&gt;12: 游戏 &lt;br&gt;15: 颜值 &lt;br&gt;标准广告位共15条。 如果无法理解标准广告位含义可以查看 http://help.baidu.com/question?prod_en=ad&amp;class=945&amp;id=3151</Para>
            /// </summary>
            public int mpType { [MethodImpl(MethodImplOptions.NoInlining)] get { return kj; } [MethodImpl(MethodImplOptions.NoInlining)] set { kj = value; } }
            /// <summary>
            /// <Para>相关媒体ID列表 &lt;br&gt;请参见标准媒体星火ID对照表 http://help.baidu.com/question?prod_en=ad&amp;class=945&amp;id=3151 &lt;br&gt;如果您只需要一个列表点击标准媒体列表下载 http://clkd.baidu.com/clickrd/miPCRHzOpPW00I00000Lpsu0000wILFoN000wILFNW000</Para>
            /// </summary>
            public long[] mediaids { [MethodImpl(MethodImplOptions.NoInlining)] get { return kk; } [MethodImpl(MethodImplOptions.NoInlining)] set { kk = value; } }
        }
    }
}
