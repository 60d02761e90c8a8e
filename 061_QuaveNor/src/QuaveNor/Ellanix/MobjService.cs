/*
 * Fetches tagged target and app lists from a remote service and defines the serializable shapes
 * for apps, products, goods packages and their pricing. Both query methods pass a route string, a
 * payload and EAMToken.LogonAccessToken to Request and return its Result unchanged, with no local
 * caching, validation or state between calls. The data classes nest: a category holds app infos,
 * an app info holds product info and goods, and a goods item holds amounts plus a detail with
 * per-feature items.
 */
using Prilarix.Common;
using log4net;
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    public class MobjService : ServiceBase
    {
        #region 应用
        /// <summary>
        /// Serialized as the body of QueryTargetsByTag. It carries a single id, an id array and a
        /// tag-name array side by side, with Type sent alongside them.
        /// </summary>
        [Serializable]
        public class ModTargetByTagRequest
        {
            public TagType Type { get; set; }
            public long Tagid { get; set; }
            public long[] Tagids { get; set; }
            public string[] Tags { get; set; }
            /// <summary>
            /// Members start at 1, so default(TagType) is 0, which matches no named member; a
            /// request built without setting Type sends 0.
            /// </summary>
            public enum TagType
            {
                Model = 1,
                Object = 2,
                Tag = 3
            }
        }

        /// <summary>
        /// Element type of the list that QueryTargetsByTag returns.
        /// </summary>
        [Serializable]
        public class TargetItemResponse
        {
            public long Targetid { get; set; }
            public string ParentName { get; set; }
            public string TargetName { get; set; }
            public int Order { get; set; }
        }

        /// <summary>
        /// 获取产品/应用的分类
        /// </summary>
        /// <returns></returns>
        internal Result<List<TargetItemResponse>> QueryTargetsByTag(
            ModTargetByTagRequest request)
        {
            // The request object goes to Request as-is, with no null check, so a null request is
            // passed straight through.
            return Request<List<TargetItemResponse>>("mod/target/bytag", request, EAMToken.LogonAccessToken);
        }
        #endregion
        /// <summary>
        /// 应用类型分类
        /// </summary>
        [Serializable]
        public class ResAppCategory
        {
            /// <summary>
            /// Same underscore-prefixed id name as in ResAppInfo, GoodsItem and ResAppRecommend.
            /// </summary>
            public long _objid { get; set; }
            public string Tag { get; set; }
            public string Name { get; set; }
            public string Img_24 { get; set; }
            public string Img_Selected_24 { get; set; }
            public int Index { get; set; }
            public List<ResAppInfo> AppList { get; set; }
        }

        [Serializable]
        public class ResAppGuess
        {
            public ResAppInfo App { get; set; }
            public int Index { get; set; }
        }


        /// <summary>
        /// 应用信息
        /// </summary>
        [Serializable]
        public class ResAppInfo
        {
            public long _objid { get; set; }
            public List<EPlatform> Platform { get; set; }
            public string FullName { get; set; }
            public string NickName { get; set; }
            public string Desc { get; set; }
            public string Img_Icon { get; set; }
            public string Img_16 { get; set; }
            public string Img_60 { get; set; }
            public string Img_70 { get; set; }
            public string Img_230 { get; set; }
            public EAppAction AppAction { get; set; }
            public ResProductInfo ProductInfo { get; set; }
            public EAppModule Module { get; set; }
            public string WebUrl { get; set; }
            public List<GoodsItem> Goods { get; set; }
            /// <summary>
            /// 是否要获取台体列表
            /// </summary>
            public bool Test { get; set; }
            public string Category { get; set; }
            public double Index { get; set; }
        }

        public enum EAppAction
        {
            App,
            Module,
            Web,
            Pay
        }

        public enum EAppModule
        {
            None,
            Platform_HomePage,
            Platform_Account,
            Platform_Report,
            Platform_NewPage,
            Platform_Workbench,
        }

        /// <summary>
        /// 套餐
        /// </summary>
        [Serializable]
        public class GoodsItem
        {
            public long _objid { get; set; }
            /// <summary>
            /// Read-only alias with no backing field of its own. Only _objid has a setter, so
            /// filling _objid also changes what Objid returns.
            /// </summary>
            public long Objid => _objid;
            public string GoodsName { get; set; }
            public List<AmountsItem> Amounts { get; set; }
            public long Goodsid { get; set; }
            public long Proid { get; set; }
            public long Platform { get; set; }
            public string Version { get; set; }
            public List<long> PerIds { get; set; }
            public ResGoodsDetail GoodsDetail { get; set; }

        }
        /// <summary>
        /// 套餐消费数额
        /// </summary>
        [Serializable]
        public class AmountsItem
        {
            public long Id { get; set; }
            public string ATitle { get; set; }
            public decimal Amount { get; set; }
            public decimal PayAmount { get; set; }
            public int Unit { get; set; }
            public string UnitDes { get; set; }
            public string GLabel { get; set; }
            public string GDes { get; set; }
        }
        [Serializable]
        public class ResGoodsDetail
        {
            public string Logo { get; set; }
            public string Title { get; set; }
            public string TitleColor { get; set; }
            public List<ResGoodsDetailItem> Items { get; set; }
            /// <summary>
            /// Nothing in this class fills LogoByte from Logo; both are independent settable
            /// properties.
            /// </summary>
            public byte[] LogoByte { get; set; }
        }
        [Serializable]
        public class ResGoodsDetailItem
        {
            public string Desc { get; set; }
            public bool Status { get; set; }
            /// <summary>
            /// Computed on every read rather than stored. Status true picks ELanguage.APP直接支持此功能 as
            /// the format string and false picks ELanguage.开启本功能需要标开头, with Desc passed as the
            /// first format argument in both cases. For example, a Desc of "导出" with Status false
            /// goes into the second format. A null Desc is formatted as an empty string.
            /// </summary>
            public string ToolTip
            {
                get
                {
                    if (Status)
                        return string.Format(ELanguage.APP直接支持此功能, Desc);
                    else
                        return string.Format(ELanguage.开启本功能需要标开头, Desc);
                }
            }
        }
        /// <summary>
        /// 推荐应用
        /// </summary>
        [Serializable]
        public class ResAppRecommend
        {
            public long _objid { get; set; }
            public ResAppInfo App { get; set; }
            public string Img_250 { get; set; }
            public string Desc { get; set; }
            public int Index { get; set; }
        }
        /// <summary>
        /// 应用产品
        /// </summary>
        [Serializable]
        public class ResProductInfo
        {
            /// <summary>
            /// An instance created through this constructor starts with AllowGuest true. Every
            /// other property keeps its type default: false, zero or null.
            /// </summary>
            public ResProductInfo()
            {
                AllowGuest = true;
            }

            public EProduct Proid { get; set; }
            public string ExeName { get; set; }
            public EBootType BootType { get; set; }
            public EMultiTabMode MultiTabMode { get; set; }
            public bool AutoInstall { get; set; }
            public bool AutoUpdate { get; set; }
            public bool AllowGuest { get; set; }
            public string DownloadUrl { get; set; }
            public bool DefaultAcc { get; set; }
            /// <summary>
            /// 单应用分类 为原优先级
            /// </summary>
            public string Category { get; set; }
            public double Index { get; set; }
        }
        public enum EBootType
        {
            Inner,
            External
        }

        public enum EMultiTabMode
        {
            None,
            Account,
            App
        }

        /// <summary>
        /// All is -1, below Other at 0, so default(EProductCategory) is Other, not All.
        /// </summary>
        public enum EProductCategory
        {
            /// <summary>
            /// 全部产品(自用)
            /// </summary>
            All=-1,
            Other = 0,
            Edit = 1,
            Bid = 2,
            Report = 3
        }
        /// <summary>
        /// 根据关联查询指定标签下的应用（按推荐排序 有排序上限
        /// </summary>
        /// <param name="objid"></param>
        /// <param name="tags">标签名</param>
        /// <returns></returns>
        internal Result<List<T>> FindAppsByTags<T>(long objid, params string[] tags)
        {
            // The anonymous payload is serialized with property names objid and tags. Because tags
            // is params, a call with no tag arguments sends an empty array rather than null. The
            // caller chooses T, and the response is read as List<T> with no constraint on T, so T
            // must match the shape the route returns, for example ResAppInfo.
            return Request<List<T>>("mod/app/hotbytag", new { objid, tags }, EAMToken.LogonAccessToken);
        }


    }


}
