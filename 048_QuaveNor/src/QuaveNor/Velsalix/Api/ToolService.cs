/*
 * Calls tool-style API operations and defines the request and response shapes they exchange. Each
 * public method wraps the auth header, plus any request object, in a PostData envelope. It builds
 * the endpoint address with BuildUrl from a service name and an operation name, and passes both to
 * the shared VelsalixRequest.Request. That call returns a typed Result. The nested classes are
 * plain serializable containers whose property names stand for the fields sent or received, and
 * the response classes hold arrays of item records.
 */
using System;
using Prilarix.Common;
using System.Web;
using ICSharpCode.SharpZipLib.GZip;

namespace QuaveNor.Velsalix.Api
{
    /// <summary>
    /// 工具类服务
    /// </summary>
    public class ToolService : serviceBaisc
    {

        #region API 接口列表与通讯

        #region 1.获取落地页列表
        /// <summary>
        /// 获取落地页列表
        /// </summary>
        /// <param name="header">accesstoken</param>        
        /// <returns></returns>
        public Result<sitePageResponse> sitePage(AuthHeader header)
        {
            // The landing-page list takes no parameters, so the envelope holds only the header and
            // uses object as its body type.
            PostData<object> dats = new PostData<object>(header);
            // The address uses the "ITemplateService" service name, not "IToolService", even
            // though this method sits in ToolService; the 3 and false arguments are passed to
            // Request unchanged.
            return ApiClient.VelsalixRequest.Request<sitePageResponse, object>(header, this.BuildUrl("ITemplateService", "sitePage"), dats, 3, false);
        }

        /// <summary>
        /// 落地页
        /// </summary>
        [Serializable]
        public class sitePageResponse
        {
            /// <summary>
            /// 
            /// </summary>
            public SitePageItem[] sitePages { get; set; }

        }

        /// <summary>
        /// One landing page: unlike TemplateImage, createTime here is a string, and modifyTime is
        /// also a string, so any date handling must follow each class's own property type.
        /// </summary>
        [Serializable]
        public class SitePageItem
        {
            /// <summary>
            /// 
            /// </summary>
            public string createTime { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string modifyTime { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 静态模式/模板
            /// </summary>
            public int pageType { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string pageTypeDesc { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string previewUrl { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string url { get; set; }
        }

        #endregion

        #region 3.获取推广创意的图片列表
        /// <summary>
        /// 获取推广创意的图片列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public Result<listIdeaImgaesResponse> listIdeaImages(AuthHeader header, listIdeaImagesRequest reqData)
        {
            // The caller's request object becomes the envelope body, so any field left unset is
            // sent with its default value, such as 0 for order, pageNo and pageSize.
            PostData<listIdeaImagesRequest> dats = new PostData<listIdeaImagesRequest>(header, reqData);
            // Goes to the "IToolService" operation "listIdeaImages"; the response type name is
            // written listIdeaImgaesResponse and must be used with that spelling.
            return ApiClient.VelsalixRequest.Request<listIdeaImgaesResponse, listIdeaImagesRequest>(header, this.BuildUrl("IToolService", "listIdeaImages"), dats, 3, false);
        }


        /// <summary>
        /// 获取推广创意的图片列表
        /// </summary>
        [Serializable]
        public class listIdeaImagesRequest
        {
            /// <summary>
            /// 
            /// </summary>
            public int creativeTemplateId { get; set; }
            /// <summary>
            /// 0:按最新创建时间，默认/1:按热点次数
            /// </summary>
            public int order { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int pageNo { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int pageSize { get; set; }
            /// <summary>
            /// 图片字段key
            /// </summary>
            public string picFieldKey { get; set; }
        }

        /// <summary>
        /// 获取推广创意的图片列表
        /// </summary>
        [Serializable]
        public class listIdeaImgaesResponse
        {
            /// <summary>
            /// 
            /// </summary>
            public TemplateImage[] images { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int pageNo { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int pageSize { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int totalCount { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int totalPage { get; set; }
        }

        /// <summary>
        /// One image entry from listIdeaImages: createTime and userId are long values, hotRadio is
        /// a decimal, and styleTypes is an int array, so a reply that uses other JSON types for
        /// these fields would not map onto these properties as-is.
        /// </summary>
        [Serializable]
        public class TemplateImage
        {
            /// <summary>
            /// 
            /// </summary>
            public int auditState { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public long createTime { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int height { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string hot { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public decimal hotRadio { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string refuseReason { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int[] styleTypes { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public string url { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public long userId { get; set; }
            /// <summary>
            /// 
            /// </summary>
            public int width { get; set; }
        }
        #endregion

        #endregion
    }
}
