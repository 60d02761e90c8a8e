/*
 * Declares the data shapes used to talk to an app-center service: app categories, app entries,
 * goods with price tiers, detail rows and product launch settings. It also declares two methods
 * that look up targets by tag. Each method builds a request object and passes it, with an
 * operation name and the logon access token, to the inherited Request method, which returns a
 * Result wrapping a list. The shapes are plain settable properties marked Serializable, and the
 * file uses Newtonsoft.Json, so fields travel under their property names, including the
 * leading-underscore _objid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Prilarix.Data;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Ellanix;
using ICSharpCode.SharpZipLib.Zip;
 
namespace QuaveNor.Ellanix.Business
{
    internal partial class AppCenterApi : ApiServiceBase
    {
        [Serializable]
        public partial class ModTargetByTagRequest
        {
            public ModTargetByTagRequest.ModType Type { get; set; }

            /// <summary>
            /// Holds one tag id, while Tagids and Tags hold several ids or tag names in the same
            /// request.
            /// </summary>
            public long Tagid { get; set; }

            public long[] Tagids { get; set; }

            public string[] Tags { get; set; }
        }

        [Serializable]
        public class TargetItemResponse
        {
            public long Targetid { get; set; }

            public string ParentName { get; set; }

            public string TargetName { get; set; }

            public int Order { get; set; }
        }

        [Serializable]
        public class ResAppCategory
        {
            /// <summary>
            /// The underscore name is kept as is, so default Json.NET mapping reads and writes a
            /// member literally called _objid.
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

            public AppCenterApi.EAppAction AppAction { get; set; }

            public AppCenterApi.ResProductInfo ProductInfo { get; set; }

            public AppCenterApi.EAppModule Module { get; set; }

            public string WebUrl { get; set; }

            public List<AppCenterApi.GoodsItem> Goods { get; set; }


            public bool Test { get; set; }

            public string Category { get; set; }

            /// <summary>
            /// Index is a double here and in ResProductInfo, but an int in ResAppCategory,
            /// ResAppGuess and ResAppRecommend.
            /// </summary>
            public double Index { get; set; }
        }

        [Serializable]
        public class GoodsItem
        {
            public long _objid { get; set; }

            /// <summary>
            /// Read-only mirror of _objid. Having no setter, Json.NET never fills it when reading,
            /// so it always equals whatever _objid received.
            /// </summary>
            public long Objid
            {
                get
                {
                    return this._objid;
                }
            }

            public string GoodsName { get; set; }

            /// <summary>
            /// Each entry is one priced option for these goods. GoodsDetail carries the display
            /// text that goes with them.
            /// </summary>
            public List<AppCenterApi.AmountsItem> Amounts { get; set; }

            public long Goodsid { get; set; }

            public long Proid { get; set; }

            public long Platform { get; set; }

            public string Version { get; set; }

            public List<long> PerIds { get; set; }

            public AppCenterApi.ResGoodsDetail GoodsDetail { get; set; }
        }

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

            public List<AppCenterApi.ResGoodsDetailItem> Items { get; set; }

            public byte[] LogoByte { get; set; }
        }

        [Serializable]
        public class ResGoodsDetailItem
        {
            public string Desc { get; set; }

            public bool Status { get; set; }

            /// <summary>
            /// Picks the display text from Status. With Desc "X", Status true gives "X" and Status
            /// false gives "不支持X". A null Desc formats as empty, so false then gives just the
            /// prefix.
            /// </summary>
            public string ToolTip
            {
                get
                {
                    if (this.Status)
                    {
                        return string.Format("{0}", (object)this.Desc);
                    }
                    return string.Format("不支持{0}", (object)this.Desc);
                }
            }
        }

        [Serializable]
        public class ResAppRecommend
        {
            public long _objid { get; set; }

            public AppCenterApi.ResAppInfo App { get; set; }

            public string Img_250 { get; set; }

            public string Desc { get; set; }

            public int Index { get; set; }
        }

        [Serializable]
        public class ResProductInfo
        {
            /// <summary>
            /// AllowGuest starts true, so a payload that omits it still permits guests once
            /// Json.NET builds the object through this constructor. The other bool flags keep their
            /// default of false.
            /// </summary>
            public ResProductInfo()
            {
                this.AllowGuest = true;
            }

            public EProduct Proid { get; set; }

            public string ExeName { get; set; }

            public AppCenterApi.EBootType BootType { get; set; }

            public AppCenterApi.EMultiTabMode MultiTabMode { get; set; }

            public bool AutoInstall { get; set; }

            public bool AutoUpdate { get; set; }

            public bool AllowGuest { get; set; }

            public string DownloadUrl { get; set; }

            public bool DefaultAcc { get; set; }

            public string Category { get; set; }

            public double Index { get; set; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppCenterApi()
        {
        }

        /// <summary>
        /// Sends the request object as is under the operation name "ModTargetByTag" with the logon
        /// access token. The reply is typed as TargetItemResponse rows whatever T is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AppCenterApi.TargetItemResponse>> ModTargetByTag<T>(AppCenterApi.ModTargetByTagRequest request)
        {
            return this.Request<List<AppCenterApi.TargetItemResponse>>("ModTargetByTag", request, EAMToken.LogonAccessToken, 0, true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<T>> GetTargetByTag<T>(long tagId, params string[] tags)
        {
            
            // Builds an anonymous object with only Tagid and Tags, so serialization sends just
            // those two members. For example, GetTargetByTag<X>(5, "a", "b") sends Tagid 5 and
            // Tags ["a","b"]. A call with no tags sends an empty array.
            var request = new
            {
                Tagid = tagId,
                Tags = tags
            };
            
            // Unlike ModTargetByTag, the caller chooses the element type T that each returned row
            // is deserialized into. The other arguments match those of ModTargetByTag.
            return this.Request<List<T>>("GetTargetByTag", request, EAMToken.LogonAccessToken, 0, true);
        }
    }
}
