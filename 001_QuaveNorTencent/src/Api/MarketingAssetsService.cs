/*
 * Wraps the marketing-asset endpoints of the Tencent advertising API: landing pages, programmatic
 * creative pages, videos and images. Each public method pairs an AuthHeader with a resource/action
 * from GetUri and hands off to an inherited call helper. Reads flatten their request into a query
 * string through the private UrlStr builders. Writes pass the request object itself to
 * CallService. The two media-add calls build a multipart HttpUpload through the UploadData
 * builders and use CallUploadService instead. The query builders start from the inherited
 * Service_name and account_id members, so their output depends on state held in serviceBaisc.
 */
using System.Collections.Generic;
using System.Web;
using System.IO;
using Newtonsoft.Json;
using Prilarix.Common;
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 程序化创意(腾讯广告)API接口
    /// </summary>
    public class MarketingAssetsService : serviceBaisc
    {
        public MarketingAssetsService() : base() { }
        /// <summary>
        /// 已经接入程序化创意的宣传页
        /// </summary>
        public Result<getPagesResponse> getPages(AuthHeader header, getPagesRequest getPagesRequest)
        {
            // Read path: the request is flattened to a query string before the call; the 3 and
            // false arguments are the same on every CallService call in this class.
            return CallService<getPagesResponse>(header, GetUri("pages", "get"), UrlStr_GetPages(getPagesRequest), 3, false);
        }
        /// <summary>
        /// 用于获取程序化创意(腾讯广告)模板
        /// </summary>
        public Result<getMelvoliaTemplateResponse> getMelvoliaTemplate(AuthHeader header, getMelvoliaTemplateRequest getMelvoliaTemplateRequest)
        {
            // Only the account and template_id go into the query, as built by
            // UrlStr_GetMelvoliaTemplate.
            return CallService<getMelvoliaTemplateResponse>(header, GetUri("pages", "get"), UrlStr_GetMelvoliaTemplate(getMelvoliaTemplateRequest), 3, false);
        }
        /// <summary>
        /// 查询程序化创意
        /// </summary>
        public Result<getMelvoliaPageListResponse> getMelvoliaPageList(AuthHeader header, getMelvoliaPageListRequest getMelvoliaPageListRequest)
        {
            return CallService<getMelvoliaPageListResponse>(header, GetUri("pages", "get"), UrlStr_GetMelvoliaPageList(getMelvoliaPageListRequest), 3, false);
        }
        /// <summary>
        /// 添加程序化创意
        /// </summary>
        public Result<addMelvoliaPageResponse> addMelvoliaPage(AuthHeader header, addMelvoliaPageRequest addMelvoliaPageRequest)
        {
            // Write calls pass the typed request object rather than a query string, leaving its
            // serialization to CallService.
            return CallService<addMelvoliaPageResponse>(header, GetUri("melvolia_page", "add"), addMelvoliaPageRequest, 3, false);
        }
        /// <summary>
        /// 添加组件页面
        /// </summary>
        public Result<addMelvoliaPageResponse> addMelvoliaPageByComponents(AuthHeader header, addMelvoliaPageByComponentsRequest addMelvoliaPageByComponentsRequest)
        {
            return CallService<addMelvoliaPageResponse>(header, GetUri("melvolia_page_by_components", "add"), addMelvoliaPageByComponentsRequest, 3, false);
        }
        /// <summary>
        /// 修改程序化创意
        /// </summary>
        public Result<updateMelvoliaPageResponse> updateMelvoliaPage(AuthHeader header, updateMelvoliaPageRequest updateMelvoliaPageRequest)
        {
            return CallService<updateMelvoliaPageResponse>(header, GetUri("melvolia_page", "update"), updateMelvoliaPageRequest, 3, false);
        }
        /// <summary>
        /// 用于删除程序化创意
        /// </summary>
        public Result<updateMelvoliaPageResponse> deleteMelvoliaPage(AuthHeader header, deleteMelvoliaPageRequest deleteMelvoliaPageRequest)
        {
            // Deletion reuses the update response type, so callers read the same result shape as
            // from updateMelvoliaPage.
            return CallService<updateMelvoliaPageResponse>(header, GetUri("melvolia_page", "delete"), deleteMelvoliaPageRequest, 3, false);
        }
        /// <summary>
        /// 视频获取
        /// </summary>
        public Result<getVideosResponse> getVideos(AuthHeader header, getVideosRequest getVideosRequest)
        {
            // The query carries a fixed field list, so every video result asks for the same 23
            // columns regardless of the request.
            return CallService<getVideosResponse>(header, GetUri("videos", "get"), UrlStr_GetVideos(getVideosRequest), 3, false);
        }
        /// <summary>
        /// 视频添加
        /// </summary>
        public Result<addVideosResponse> addVideos(AuthHeader header, addVideosRequest addVideosRequest)
        {
            // The form is fully built before the call and no exception is raised for a missing
            // local file; the request simply goes out without the file and signature fields.
            var result = CallUploadService<addVideosResponse>(header, GetUri("videos", "add"), UploadData_AddVideos(addVideosRequest));
            return result;
        }
        /// <summary>
        /// 用于修改视频
        /// </summary>
        public Result<addVideosResponse> updateVideos(AuthHeader header, updateVideosRequest updateVideosRequest)
        {
            // Unlike addVideos, no file is uploaded here: the request object goes through the
            // ordinary CallService path and the add response type is reused.
            var result = CallService<addVideosResponse>(header, GetUri("videos", "update"), updateVideosRequest, 3, false);

            return result;
        }
        /// <summary>
        /// 图片素材获取
        /// </summary>
        public Result<ImagesType_getRsponse> Images_get(AuthHeader header, ImagesType_getRequest imagesType_GetRequest)
        {
            // As with videos, the image query always appends a fixed list of 19 field names.
            var result = CallService<ImagesType_getRsponse>(header, GetUri("images", "get"), UrlStr_GetImages(imagesType_GetRequest), 3, false);
            return result;
        }
        /// <summary>
        /// 图片素材添加
        /// </summary>
        public Result<addImagesResponse> Images_add(AuthHeader header, addImagesRequest addImagesRequest)
        {
            // Same upload flow as addVideos, with the form built by UploadData_AddImages.
            var result = CallUploadService<addImagesResponse>(header, GetUri("images", "add"), UploadData_AddImages(addImagesRequest));
            return result;
        }
        /// <summary>
        /// 图片素材修改
        /// </summary>
        public Result<updateImagesResponse> Images_update(AuthHeader header, updateImagesRequest updateImagesRequest)
        {
            var result = CallService<updateImagesResponse>(header, GetUri("images", "update"), updateImagesRequest, 3, false);
            return result;
        }
        #region 辅助
        #region UploadData
        /// <summary>
        /// Builds the multipart form for a video upload, adding optional fields only when they
        /// carry a value.
        /// </summary>
        private HttpUpload UploadData_AddVideos(addVideosRequest o)
        {
            var http = new HttpUpload();
                // account_id is always written, even when it is zero.
                http.SetFieldValue("account_id", o.account_id.ToString());
            // A null template id leaves the field out entirely rather than sending an empty value.
            if (o.adcreative_template_id.HasValue)
                http.SetFieldValue("adcreative_template_id", o.adcreative_template_id.Value.ToString());
            if (!string.IsNullOrEmpty(o.description))
                http.SetFieldValue("description", o.description);
            // File.Exists also returns false for a null or empty path, so in those cases the form
            // has neither video_file nor signature.
            if (File.Exists(o.video_file))
            {
                http.SetFieldValue("video_file", o.video_file, "file");
                // The signature is computed from the same path that is attached, so it describes
                // exactly the file being sent.
                http.SetFieldValue("signature", FileManager.GetMD5HashFromFile(o.video_file));
            }
            return http;
        }
        /// <summary>
        /// Builds the multipart form for an image upload; account_id and upload_type are always
        /// present, the rest only when set.
        /// </summary>
        private HttpUpload  UploadData_AddImages(addImagesRequest o)
        {
            var http = new HttpUpload();
                http.SetFieldValue("account_id", o.account_id.ToString());
                http.SetFieldValue("upload_type", o.upload_type);
            // When bytes is set, it is sent as its ToString text.
            if (o.bytes != null)
                http.SetFieldValue("bytes", o.bytes.ToString());
            if (!string.IsNullOrEmpty(o.description))
                http.SetFieldValue("description", o.description);
            // When file is null or the path does not exist, no file or signature is attached.
            if (o.file != null && File.Exists(o.file.ToString()))
            {
                http.SetFieldValue("file", o.file, "file");
                http.SetFieldValue("signature", FileManager.GetMD5HashFromFile(o.file));
            }
            return http;
        }
        #endregion
        #region UrlStr
        /// <summary>
        /// Appends parameters to the inherited prefix and the request's account id. Example:
        /// page=2, page_size null and an empty filtering list yield
        /// prefix+id+"&amp;promoted_object_type=X&amp;page=2", with page_size and filtering
        /// omitted.
        /// </summary>
        private string UrlStr_GetPages(getPagesRequest o)
        {
            string result = Service_name + account_id + o.account_id.ToString();
                result += "&promoted_object_type=" + o.promoted_object_type;
                if (o.page.HasValue)
                    result += "&page=" + o.page.ToString();
                if (o.page_size.HasValue)
                    result += "&page_size=" + o.page_size.ToString();
                // A null or empty filtering list leaves the parameter out; otherwise the list is
                // sent as JSON produced by MyJson.
                if (o.filtering != null && o.filtering.Count > 0)
                    result += "&filtering=" + MyJson.SerializeObject(o.filtering);
            return result;
        }
        private string UrlStr_GetMelvoliaTemplate(getMelvoliaTemplateRequest o)
        {
            var result = Service_name + account_id + o.account_id.ToString();
                result += "&template_id=" + o.template_id;
            return result;
        }
        /// <summary>
        /// Only page_id, page_size and page_index are optional. The other parameters are always
        /// appended, and a null string concatenates as empty. For example, a null page_name still
        /// produces "&amp;page_name=" in the query.
        /// </summary>
        private string UrlStr_GetMelvoliaPageList(getMelvoliaPageListRequest o)
        {
            string result = Service_name + account_id + o.account_id.ToString();
            if (o.page_id.HasValue)
                result += "&page_id=" + o.page_id.ToString();
                result += "&page_service_id=" + o.page_service_id;
                result += "&page_name=" + o.page_name;
                result += "&page_type=" + o.page_type;
                result += "&page_last_modify_start_time=" + o.page_last_modify_start_time;
                result += "&page_last_modify_end_time=" + o.page_last_modify_end_time;
            if (o.page_size.HasValue)
                result += "&page_size=" + o.page_size.ToString();
            if (o.page_index.HasValue)
                result += "&page_index=" + o.page_index.ToString();
                result += "&page_publish_status=" + o.page_publish_status;
                result += "&page_status=" + o.page_status;
            return result;
        }
        private string UrlStr_GetVideos(getVideosRequest o)
        {
            string result = Service_name + account_id + o.account_id.ToString();
            if (o.page.HasValue)
                result += "&page=" + o.page.ToString();
            if (o.page_size.HasValue)
                result += "&page_size=" + o.page_size.ToString();
            if (o.filtering != null && o.filtering.Count > 0)
                result += "&filtering=" + MyJson.SerializeObject(o.filtering);

            // Enum ToString yields the member names, so this is a JSON array of those 23 names in
            // declaration order as listed here.
            result += "&fields=" + MyJson.SerializeObject(new List<string>() { videosFields.video_id.ToString(), videosFields.create_time.ToString(), videosFields.source_width.ToString(), videosFields.source_height.ToString(), videosFields.duration.ToString(), videosFields.name.ToString(), videosFields.file.ToString(), videosFields.signature.ToString(), videosFields.account_id.ToString(), videosFields.file_format.ToString(), videosFields.file_size.ToString(), videosFields.url.ToString(), videosFields.width.ToString(), videosFields.height.ToString(), videosFields.cover_image_url.ToString(), videosFields.cover_width.ToString(), videosFields.cover_height.ToString(), videosFields.audit_reason.ToString(), videosFields.audit_status.ToString(), videosFields.last_modified_time.ToString(), videosFields.video_source.ToString(), videosFields.description.ToString(), videosFields.adcreative_template_id.ToString() });
            return result;
        }
        private string UrlStr_GetImages(ImagesType_getRequest o)
        {
            string result = Service_name + account_id+o.account_id.ToString();
                if (o.page.HasValue)
                    result += "&page=" + o.page.ToString();
                if (o.page_size.HasValue)
                    result += "&page_size=" + o.page_size.ToString();
                if (o.filtering != null && o.filtering.Count > 0)
                    result += "&filtering=" + MyJson.SerializeObject(o.filtering);

                // Same pattern as the video query: a JSON array of 19 imagesFields member names,
                // always appended after the optional paging and filtering parameters.
                result += "&fields=" + MyJson.SerializeObject(new List<string>(){imagesFields.image_id.ToString(), imagesFields.account_id.ToString(), imagesFields.create_time.ToString(),
                    imagesFields.width.ToString(), imagesFields.height.ToString(), imagesFields.signature.ToString(), imagesFields.file.ToString(), imagesFields.audit_reason.ToString(), 
                    imagesFields.official_image_id.ToString(), imagesFields.audit_status.ToString(), imagesFields.used_by_marketing_assets.ToString(), imagesFields.source.ToString(),
                    imagesFields.last_modified_time.ToString(), imagesFields.official_image_url.ToString(), imagesFields.user_type.ToString(), imagesFields.url.ToString(), imagesFields.file_size.ToString(),
                    imagesFields.file_type.ToString(),imagesFields.description.ToString()
                });

            return result;
        }
        #endregion
        #endregion
    }
}
