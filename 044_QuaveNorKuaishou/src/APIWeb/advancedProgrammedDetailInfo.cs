/*
 * Holds the details of a component-type creative as carried by advancedProgrammedDetailResponse.
 * These cover the template binding type, slogans and sticker styles, click and landing URLs,
 * horizontal and vertical video ids, covers, captions, app and download-page settings, and several
 * optional flags. Every member is a plain auto-property, so the class only carries data.
 * Reference-typed members start as null and the longs start as 0. The Nullable members also start
 * as null, which lets a reader tell a value that was not given apart from false or 0.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    using System;

    public partial class CreativeService
    {
        /// <summary>
        /// 组件类型详情对象
        /// </summary>
        public class advancedProgrammedDetailInfo
        {
            /// <summary>
            /// 组件模板绑定类型
            /// </summary>
            public long unitType
            {
                get;
                set;
            }

            /// <summary>
            /// 首段文案
            /// </summary>
            public object[] coverSlogans
            {
                // coverSlogans and stickerStyles are untyped object arrays, so the shape of their
                // elements is left to whoever fills or reads them.
                get;
                set;
            }

            /// <summary>
            /// 贴纸样式
            /// </summary>
            public object[] stickerStyles
            {
                get;
                set;
            }

            /// <summary>
            /// 点击页面
            /// </summary>
            public string clickUrl
            {
                get;
                set;
            }

            /// <summary>
            /// 落地页
            /// </summary>
            public string actionbarClickUrl
            {
                get;
                set;
            }

            /// <summary>
            /// 横版视频id
            /// </summary>
            public long[] horizontalPhotoIds
            {
                // Video ids are split by orientation into two arrays, and nothing here ties their
                // lengths to each other or to covers or captions.
                get;
                set;
            }

            /// <summary>
            /// 竖版视频id
            /// </summary>
            public long[] verticalPhotoIds
            {
                get;
                set;
            }

            /// <summary>
            /// 视频封面
            /// </summary>
            public Cover[] covers
            {
                get;
                set;
            }

            /// <summary>
            /// 视频文案
            /// </summary>
            public string[] captions
            {
                get;
                set;
            }

            /// <summary>
            /// 落地页类型
            /// </summary>
            public string actionBar
            {
                get;
                set;
            }

            /// <summary>
            /// 应用地址
            /// </summary>
            public string packageName
            {
                get;
                set;
            }

            /// <summary>
            /// 创意类型
            /// </summary>
            public long createSourceType
            {
                // createSourceType and downloadPageType are stored as raw longs, and no mapping to
                // named values is done here.
                get;
                set;
            }

            /// <summary>
            /// 广告下载页
            /// </summary>
            public long downloadPageType
            {
                get;
                set;
            }

            /// <summary>
            /// 下载页地址
            /// </summary>
            public string downloadPageUrl
            {
                get;
                set;
            }

            /// <summary>
            /// 下载页ID
            /// </summary>
            public string siteId
            {
                // siteId is held as a string, while the other ids in this class are longs.
                get;
                set;
            }

            /// <summary>
            /// 创意出品动态类型
            /// </summary>
            public System.Nullable<int> creativeCategory
            {
                // Being a nullable int, creativeCategory can be null to mean no category was
                // supplied, which stays distinct from 0.
                get;
                set;
            }

            /// <summary>
            /// 创意标签
            /// </summary>
            public string creativeTag
            {
                get;
                set;
            }

            /// <summary>
            /// 是否开启智能封面
            /// </summary>
            public System.Nullable<bool> smartCover
            {
                // smartCover, assetMining and autoCreatePhoto are nullable bools with three
                // states: true, false, and null for unset.
                get;
                set;
            }

            /// <summary>
            /// 素材挖掘
            /// </summary>
            public System.Nullable<bool> assetMining
            {
                get;
                set;
            }

            /// <summary>
            /// 是否自动创作作品
            /// </summary>
            public System.Nullable<bool> autoCreatePhoto
            {
                get;
                set;
            }

            /// <summary>
            /// 自动创作的photoId
            /// </summary>
            public object autoCreatePhotoIds
            {
                // Typed only as object, so the photo ids can come in any shape and must be cast by
                // whoever reads them.
                get;
                set;
            }

        }
    } 
}
