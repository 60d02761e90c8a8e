/*
 * Wraps ad-platform HTTP endpoints for files, tools, DPA, async tasks, audience packages,
 * conversions, creative words and interest tags, with one method per endpoint and each method
 * making a single call into HttpApiClient. Each method joins a fixed path to a base address field:
 * apiUrlFile for the file and advertiser image paths, and apiUrlTools for the rest. It then picks
 * a payload and returns the typed Result unchanged. Three uploads go through UploadFile with a
 * Build...Upload payload, and all other calls go through SendJsonRequest with the same trailing
 * arguments 3 and false. Get and select calls convert the request through a Build or get helper
 * first, while most create, update, delete, bind and push calls pass the request object itself.
 * Apart from the two base address fields and the header each caller supplies, no shared state is
 * read or written.
 */
using Prilarix.Common;
using ApiClient;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// Every public method here carries NoInlining, so the JIT keeps each wrapper as its own
        /// frame in stack traces instead of folding it into its caller; removing it does not change
        /// the request that is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ImageInfo> file_image_advertiser(AuthHeader header, FileImageAdvertiserReq req)
        {
            // BuildFileImageAdvertiserUpload turns the request into upload content, which is sent
            // through UploadFile rather than SendJsonRequest. The path starts with /advertiser
            // rather than /file but still uses apiUrlFile, so with a base B the address is
            // B/advertiser/image/v1/.
            return HttpApiClient.UploadFile<ImageInfo>(header, apiUrlFile + "/advertiser/image/v1/", BuildFileImageAdvertiserUpload(req));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ImageInfo> file_image_ad(AuthHeader header, FileImageAdReq req)
        {
            // Same upload flow as file_image_advertiser but under /file/image/ad/v1/. Both decode
            // into ImageInfo, the same type file_image_ad_get returns.
            return HttpApiClient.UploadFile<ImageInfo>(header, apiUrlFile + "/file/image/ad/v1/", BuildFileImageAdUpload(req));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<VideoInfo> file_video_ad(AuthHeader header, FileVideoAdReq req)
        {
            // Video counterpart of the image uploads: BuildFileVideoAdUpload builds the content,
            // and the reply decodes into VideoInfo, the type file_video_ad_get also returns.
            return HttpApiClient.UploadFile<VideoInfo>(header, apiUrlFile + "/file/video/ad/v1/", BuildFileVideoAdUpload(req));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ImageInfo> file_image_ad_get(AuthHeader header, FileImageAdGetReq req)
        {
            // SendJsonRequest gets the same trailing arguments, 3 and false, in every method
            // below, so changing them in one wrapper makes it behave unlike the rest. The request
            // is first converted by BuildFileImageAdGetQuery, and only what that builder produces
            // is sent.
            return HttpApiClient.SendJsonRequest<ImageInfo>(header, apiUrlFile + "/file/image/ad/get/", BuildFileImageAdGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<VideoInfo> file_video_ad_get(AuthHeader header, FileVideoAdGetReq req)
        {
            // Takes FileVideoAdGetReq, the same type file_video_delete accepts. Here it goes
            // through BuildFileVideoAdGetQuery, whereas file_video_delete sends the object as it
            // is, so one instance can put different payloads on the wire for the two calls.
            return HttpApiClient.SendJsonRequest<VideoInfo>(header, apiUrlFile + "/file/video/ad/get/", BuildFileVideoAdGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<FileImageGetRsp> file_image_get(AuthHeader header, FileImageGetReq req)
        {
            // Returns FileImageGetRsp rather than ImageInfo, so this call and file_image_ad_get
            // hand callers different result types even though both read images under apiUrlFile.
            return HttpApiClient.SendJsonRequest<FileImageGetRsp>(header, apiUrlFile + "/file/image/get/", BuildFileImageGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<FileVideoGetRsp> file_video_get(AuthHeader header, FileVideoGetReq req)
        {
            // Video twin of file_image_get: it uses the same base field and the same
            // /file/.../get/ path shape, with BuildFileVideoGetQuery shaping the payload.
            return HttpApiClient.SendJsonRequest<FileVideoGetRsp>(header, apiUrlFile + "/file/video/get/", BuildFileVideoGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsVideoGetRsp> tools_video_cover_suggest(AuthHeader header, ToolsVideoGetReq req)
        {
            // First call on apiUrlTools. The address is that field plus
            // /tools/video/cover/suggest/, so if the two base fields differ, this goes to a
            // different prefix than the file calls do.
            return HttpApiClient.SendJsonRequest<ToolsVideoGetRsp>(header, apiUrlTools + "/tools/video/cover/suggest/", BuildToolsVideoGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<FileMaterialRsp> file_material_bind(AuthHeader header, FileMaterialReq req)
        {
            // Passes req itself as the payload with no builder step, so whatever FileMaterialReq
            // serializes is sent, and adding a member to that type changes this request directly.
            return HttpApiClient.SendJsonRequest<FileMaterialRsp>(header, apiUrlFile + "/file/material/bind/", req, 3, false);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<FileVideoDelete> file_video_delete(AuthHeader header, FileVideoAdGetReq req)
        {
            // Sends FileVideoAdGetReq unconverted and decodes into FileVideoDelete. See
            // file_video_ad_get for the same request type handled through a builder.
            return HttpApiClient.SendJsonRequest<FileVideoDelete>(header, apiUrlFile + "/file/video/delete/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<FileVideoUpdateRsp> file_video_update(AuthHeader header, FileVideoUpdateReq req)
        {
            // Sends FileVideoUpdateReq unconverted and decodes into FileVideoUpdateRsp, with no
            // builder step, like delete.
            return HttpApiClient.SendJsonRequest<FileVideoUpdateRsp>(header, apiUrlFile + "/file/video/update/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaVideoRsp> dpa_video_get(AuthHeader header, DpaVideoReq req)
        {
            // The dpa paths have no trailing slash, unlike most paths here. The string is joined
            // as written, so with base B the address is B/dpa/video/get, and adding or dropping a
            // slash changes the address actually requested.
            return HttpApiClient.SendJsonRequest<DpaVideoRsp>(header, apiUrlTools + "/dpa/video/get", BuildDpaVideoQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaDetailRsp> dpa_detail_get(AuthHeader header, DpaDetailReq req)
        {
            // Same shape as dpa_video_get: BuildDpaDetailQuery shapes the payload, and the path
            // has no slash after get.
            return HttpApiClient.SendJsonRequest<DpaDetailRsp>(header, apiUrlTools + "/dpa/detail/get", BuildDpaDetailQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaProductAvailablesRsp> dpa_product_availables(AuthHeader header, DpaProductAvailablesReq req)
        {
            // The path ends in /availables/get, a segment the method name leaves out, so match
            // this wrapper to its endpoint by the path string rather than the name.
            return HttpApiClient.SendJsonRequest<DpaProductAvailablesRsp>(header, apiUrlTools + "/dpa/product/availables/get", BuildDpaProductAvailablesQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaBehaviourAvailablesRsp> dpa_behaviour_availables(AuthHeader header, DpaBehaviourAvailablesReq req)
        {
            // Mirrors dpa_product_availables for behaviour entries, with its own request type and
            // builder and again no trailing slash.
            return HttpApiClient.SendJsonRequest<DpaBehaviourAvailablesRsp>(header, apiUrlTools + "/dpa/behaviour/availables/get", BuildDpaBehaviourAvailablesQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaMetaGetRsp> dpa_meta_get(AuthHeader header, DpaMetaGetReq req)
        {
            // dpa_meta_get, dpa_category_get, dpa_dict_get and dpa_template_get share one pattern:
            // a builder per request type, a slash-free /dpa/.../get path on apiUrlTools, and a
            // response type of their own.
            return HttpApiClient.SendJsonRequest<DpaMetaGetRsp>(header, apiUrlTools + "/dpa/meta/get", BuildDpaMetaQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaCategoryGetRsp> dpa_category_get(AuthHeader header, DpaCategoryGetReq req)
        {
            // The category lookup is shaped by BuildDpaCategoryQuery and decoded into
            // DpaCategoryGetRsp.
            return HttpApiClient.SendJsonRequest<DpaCategoryGetRsp>(header, apiUrlTools + "/dpa/category/get", BuildDpaCategoryQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaDictGetRsp> dpa_dict_get(AuthHeader header, DpaDictGetReq req)
        {
            // The dictionary lookup is shaped by BuildDpaDictQuery and decoded into DpaDictGetRsp.
            return HttpApiClient.SendJsonRequest<DpaDictGetRsp>(header, apiUrlTools + "/dpa/dict/get", BuildDpaDictQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<DpaTemplateGetRsp> dpa_template_get(AuthHeader header, DpaTemplateGetReq req)
        {
            // The template lookup is shaped by BuildDpaTemplateQuery and decoded into
            // DpaTemplateGetRsp.
            return HttpApiClient.SendJsonRequest<DpaTemplateGetRsp>(header, apiUrlTools + "/dpa/template/get", BuildDpaTemplateQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AsyncTaskCreateRsp> async_task_create(AuthHeader header, AsyncTaskCreateReq req)
        {
            // Like the dpa paths, the async task paths end without a slash. Creation sends
            // AsyncTaskCreateReq unconverted, while get and download convert their requests
            // through builders first.
            return HttpApiClient.SendJsonRequest<AsyncTaskCreateRsp>(header, apiUrlTools + "/tools/async_task/create", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AsyncTaskGetRsp> async_task_get(AuthHeader header, AsyncTaskGetReq req)
        {
            // The task lookup is shaped by BuildAsyncTaskGetQuery and decoded into
            // AsyncTaskGetRsp.
            return HttpApiClient.SendJsonRequest<AsyncTaskGetRsp>(header, apiUrlTools + "/tools/async_task/get", BuildAsyncTaskGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> async_task_download(AuthHeader header, AsyncTaskDownloadReq req)
        {
            // Decodes into Result<object>, so no typed shape is applied to the download reply, and
            // callers must inspect the object themselves.
            return HttpApiClient.SendJsonRequest<object>(header, apiUrlTools + "/tools/async_task/download", BuildAsyncTaskDownloadQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AudiencePackageGetRsp> audience_package_get(AuthHeader header, AudiencePackageGetReq req)
        {
            // The audience package paths end with a slash, and the get call converts its request
            // through BuildAudiencePackageGetQuery.
            return HttpApiClient.SendJsonRequest<AudiencePackageGetRsp>(header, apiUrlTools + "/audience/package/get/", BuildAudiencePackageGetQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AudiencePackageCurrencyRsp> audience_package_create(AuthHeader header, AudiencePackageCreateReq req)
        {
            // Create and update build their payloads with get...Param helpers instead of
            // Build...Query. All five audience package calls decode into
            // AudiencePackageCurrencyRsp, so the result type alone does not tell them apart.
            return HttpApiClient.SendJsonRequest<AudiencePackageCurrencyRsp>(header, apiUrlTools + "/audience/package/create/", getAudiencePackageCreateParam(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AudiencePackageCurrencyRsp> audience_package_update(AuthHeader header, AudiencePackageUpdateReq req)
        {
            // Update mirrors create, using its own parameter helper,
            // getAudiencePackageUpdateParam.
            return HttpApiClient.SendJsonRequest<AudiencePackageCurrencyRsp>(header, apiUrlTools + "/audience/package/update/", getAudiencePackageUpdateParam(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AudiencePackageCurrencyRsp> audience_package_delete(AuthHeader header, AudiencePackageDeleteReq req)
        {
            // Delete, bind and unbind pass their request objects unconverted.
            return HttpApiClient.SendJsonRequest<AudiencePackageCurrencyRsp>(header, apiUrlTools + "/audience/package/delete/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AudiencePackageCurrencyRsp> audience_package_ad_bind(AuthHeader header, AudiencePackageAdBindReq req)
        {
            // Bind and unbind post to sibling paths under /audience/package/ad/, each with its own
            // request type.
            return HttpApiClient.SendJsonRequest<AudiencePackageCurrencyRsp>(header, apiUrlTools + "/audience/package/ad/bind/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<AudiencePackageCurrencyRsp> audience_package_ad_unbind(AuthHeader header, AudiencePackageAdUnBindReq req)
        {
            return HttpApiClient.SendJsonRequest<AudiencePackageCurrencyRsp>(header, apiUrlTools + "/audience/package/ad/unbind/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsPicToVideoTaskCreateRsp> tools_pic_to_video_task_create(AuthHeader header, ToolsPicToVideoTaskCreateReq req)
        {
            // Task creation converts its request through getToolsPicToVideoTaskCreateparam rather
            // than sending req directly, unlike most create calls here.
            return HttpApiClient.SendJsonRequest<ToolsPicToVideoTaskCreateRsp>(header, apiUrlTools + "/tools/pic_to_video/task/create/", getToolsPicToVideoTaskCreateparam(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsPicToVideoMusicGetRsp> tools_pic_to_video_music_get(AuthHeader header, ToolsPicToVideoMusicGetReq req)
        {
            // The music lookup is shaped by BuildPicToVideoMusicQuery and decoded into
            // ToolsPicToVideoMusicGetRsp.
            return HttpApiClient.SendJsonRequest<ToolsPicToVideoMusicGetRsp>(header, apiUrlTools + "/tools/pic_to_video/music/get/", BuildPicToVideoMusicQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsPicToVideoStatusGetRsp> tools_pic_to_video_status_get(AuthHeader header, ToolsPicToVideoStatusGetReq req)
        {
            // The status lookup is shaped by BuildPicToVideoStatusQuery and decoded into
            // ToolsPicToVideoStatusGetRsp.
            return HttpApiClient.SendJsonRequest<ToolsPicToVideoStatusGetRsp>(header, apiUrlTools + "/tools/pic_to_video/status/get/", BuildPicToVideoStatusQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdvConvertSelectRsp> tools_adv_convert_select(AuthHeader header, ToolsAdvConvertSelectReq req)
        {
            // Sits under /tools/adv/, a separate path from the /tools/ad/convert/ group below, and
            // has its own request type and builder.
            return HttpApiClient.SendJsonRequest<ToolsAdvConvertSelectRsp>(header, apiUrlTools + "/tools/adv/convert/select/", BuildAdvConvertSelectQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdConvertReadRsp> tools_ad_convert_read(AuthHeader header, ToolsAdConvertReadReq req)
        {
            // The read call uses BuildAdConvertReadQuery and its own request type, unlike select
            // and query, which share one type.
            return HttpApiClient.SendJsonRequest<ToolsAdConvertReadRsp>(header, apiUrlTools + "/tools/ad/convert/read/", BuildAdConvertReadQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdConvertSelectRsp> tools_ad_convert_select(AuthHeader header, ToolsAdConvertSelectReq req)
        {
            // Select, query and optimized_target_get all take ToolsAdConvertSelectReq. Select and
            // query share BuildAdConvertSelectQuery, so for one request they send the same payload
            // to two paths and differ only in response type.
            return HttpApiClient.SendJsonRequest<ToolsAdConvertSelectRsp>(header, apiUrlTools + "/tools/ad/convert/select/", BuildAdConvertSelectQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdConvertQueryRsp> tools_ad_convert_query(AuthHeader header, ToolsAdConvertSelectReq req)
        {
            // Same payload as tools_ad_convert_select, with the response decoded as
            // ToolsAdConvertQueryRsp instead.
            return HttpApiClient.SendJsonRequest<ToolsAdConvertQueryRsp>(header, apiUrlTools + "/tools/ad/convert/query/", BuildAdConvertSelectQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsOptimizedTargetQueryRsp> tools_ad_convert_optimized_target_get(AuthHeader header, ToolsAdConvertSelectReq req)
        {
            // Uses BuildAdConvertSelectWithPurposeQuery instead, so for the same request object
            // this payload can differ from the one select and query send.
            return HttpApiClient.SendJsonRequest<ToolsOptimizedTargetQueryRsp>(header, apiUrlTools + "/tools/ad/convert/optimized_target/get/", BuildAdConvertSelectWithPurposeQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdConvertCreateRsp> tools_ad_convert_create(AuthHeader header, ToolsAdConvertCreateReq req)
        {
            // Creation sends ToolsAdConvertCreateReq unconverted and decodes into
            // ToolsAdConvertCreateRsp.
            return HttpApiClient.SendJsonRequest<ToolsAdConvertCreateRsp>(header, apiUrlTools + "/tools/ad/convert/create/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> tools_ad_convert_update(AuthHeader header, ToolsAdConvertUpdateReq req)
        {
            // Update and update-status post to separate paths with different request types.
            // Status changes go through update-status, and both return an untyped result.
            return HttpApiClient.SendJsonRequest<object>(header, apiUrlTools + "/tools/ad/convert/update/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> tools_ad_convert_update_status(AuthHeader header, ToolsAdConvertUpdateStatusReq req)
        {
            // Status endpoint, separate from tools_ad_convert_update. Only the fields of
            // ToolsAdConvertUpdateStatusReq are sent.
            return HttpApiClient.SendJsonRequest<object>(header, apiUrlTools + "/tools/ad/convert/update/status/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdConvertPushRsp> tools_ad_convert_push(AuthHeader header, ToolsAdConvertPushReq req)
        {
            // Push sends its request unconverted and returns a typed ToolsAdConvertPushRsp, unlike
            // update and update-status.
            return HttpApiClient.SendJsonRequest<ToolsAdConvertPushRsp>(header, apiUrlTools + "/tools/ad/convert/push/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsAdConvertDeepbidReadRsp> tools_ad_convert_deepbid(AuthHeader header, ToolsAdConvertDeepbidReadReq req)
        {
            // The path ends in /deepbid/read/, a segment the method name leaves out, and the
            // payload comes from BuildAdConvertDeepbidReadQuery.
            return HttpApiClient.SendJsonRequest<ToolsAdConvertDeepbidReadRsp>(header, apiUrlTools + "/tools/ad/convert/deepbid/read/", BuildAdConvertDeepbidReadQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> tools_ad_convert_track_url_update(AuthHeader header, ToolsAdConvertTrackUrlReq req)
        {
            // Sends the request unconverted and returns Result<object>, like the two update calls
            // above.
            return HttpApiClient.SendJsonRequest<object>(header, apiUrlTools + "/tools/ad/convert/track_url/update/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsCreativeWordSelectRsp> tools_creative_word_select(AuthHeader header, ToolsCreativeWordSelectReq req)
        {
            // The select call converts its request through BuildCreativeWordSelectQuery, while the
            // other three creative word calls do not.
            return HttpApiClient.SendJsonRequest<ToolsCreativeWordSelectRsp>(header, apiUrlTools + "/tools/creative/word/select/", BuildCreativeWordSelectQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsCreativeWordCurrencyRsp> tools_creative_word_create(AuthHeader header, ToolsCreativeWordCreateReq req)
        {
            // Create, delete and update all decode into ToolsCreativeWordCurrencyRsp and pass
            // their requests unconverted.
            return HttpApiClient.SendJsonRequest<ToolsCreativeWordCurrencyRsp>(header, apiUrlTools + "/tools/creative/word/create/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsCreativeWordCurrencyRsp> tools_creative_word_delete(AuthHeader header, ToolsCreativeWordDeleteReq req)
        {
            // Same result type as create, so callers tell delete apart only by which method they
            // called.
            return HttpApiClient.SendJsonRequest<ToolsCreativeWordCurrencyRsp>(header, apiUrlTools + "/tools/creative/word/delete/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsCreativeWordCurrencyRsp> tools_creative_word_update(AuthHeader header, ToolsCreativeWordUpdateReq req)
        {
            // Update follows create and delete: the request is unconverted and decodes into
            // ToolsCreativeWordCurrencyRsp.
            return HttpApiClient.SendJsonRequest<ToolsCreativeWordCurrencyRsp>(header, apiUrlTools + "/tools/creative/word/update/", req, 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsInterestTagsSelectRsp> tools_interest_tags_select(AuthHeader header, ToolsInterestTagsSelectReq req)
        {
            // The interest tag calls each convert the request through a builder of their own
            // before sending.
            return HttpApiClient.SendJsonRequest<ToolsInterestTagsSelectRsp>(header, apiUrlTools + "/tools/interest_tags/select/", BuildInterestTagsSelectQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsInterestTagsId2wordRsp> tools_interest_tags_id2word(AuthHeader header, ToolsInterestTagsId2wordReq req)
        {
            // The builder is named BuildInterestTagsIdToWordQuery, spelled out where the path uses
            // id2word.
            return HttpApiClient.SendJsonRequest<ToolsInterestTagsId2wordRsp>(header, apiUrlTools + "/tools/interest_tags/id2word/", BuildInterestTagsIdToWordQuery(req), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<ToolsInterestTagsWord2idRsp> tools_interest_tags_word2id(AuthHeader header, ToolsInterestTagsWord2idReq req)
        {
            // The builder is named BuildInterestTagsWordToIdQuery, spelled out where the path uses
            // word2id.
            return HttpApiClient.SendJsonRequest<ToolsInterestTagsWord2idRsp>(header, apiUrlTools + "/tools/interest_tags/word2id/", BuildInterestTagsWordToIdQuery(req), 3, false);
        }
    }
}
