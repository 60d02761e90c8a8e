/*
 * Wraps each tool endpoint in one synchronous method that takes the caller's AuthHeader and a
 * request object and returns the Result from HttpApiClient.SendJsonRequest unchanged. Every method
 * first resolves the endpoint address with getUrl from its own ServiceCode value. Every method
 * whose name ends in get, and the report, curve, suggest, read, preview, validate, keyword,
 * id2word, search, list, info and top author calls, first turn the request into req_dict with a
 * Build...Query helper and send only that. Create, update, delete, callback, upload, save and
 * operate calls send the request object itself. Apart from getUrl, the methods touch no shared
 * state, and several endpoints read their replies into the same response type.
 */
using System.Collections.Generic;
using ApiClient;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具类接口
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// Sends req itself as the payload, with no builder step. The reply is read as
        /// ToolsInterestTagsCreateRsp, and the update call right after reuses that same type, so
        /// changing it affects both endpoints.
        /// </summary>
        public Result<ToolsService.ToolsInterestTagsCreateRsp> tools_interest_tags_create(AuthHeader header, ToolsService.ToolsInterestTagsCreateReq req)
        {
            // getUrl turns the ServiceCode into the address the call goes to. When a method is
            // copied to add an endpoint, this code must be changed along with the types, or the
            // new method quietly calls the old endpoint.
            string url = getUrl(ServiceCode.Tool_ToolsInterestTagsCreate) ;

            // The trailing 3 and false are passed unchanged by every call in this class. Giving
            // one endpoint different values would make it behave unlike all the others.
            Result<ToolsService.ToolsInterestTagsCreateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsInterestTagsCreateRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Takes its own update request type but reads the reply as ToolsInterestTagsCreateRsp. A
        /// field added to that type for one of the two endpoints therefore shows up on both.
        /// </summary>
        public Result<ToolsService.ToolsInterestTagsCreateRsp> tools_interest_tags_update(AuthHeader header, ToolsService.ToolsInterestTagsUpdateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestTagsUpdate) ;

            Result<ToolsService.ToolsInterestTagsCreateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsInterestTagsCreateRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// The reply is bound only to object, so no typed reply class is involved. Callers get
        /// whatever SendJsonRequest yields for object and must interpret it themselves.
        /// </summary>
        public Result<object> tools_interest_tags_delete(AuthHeader header, ToolsService.ToolsInterestTagsDeleteReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestTagsDelete) ;

            Result<object> rst = HttpApiClient.SendJsonRequest<object>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Unlike the write calls, this one does not send req. BuildUnionFlowPackageQuery converts
        /// it into req_dict, so a field added to ToolsUnionFlowPackageGetReq reaches the server
        /// only if that builder carries it over.
        /// </summary>
        public Result<ToolsService.ToolsUnionFlowPackageGetRsp> tools_union_flow_package_get(AuthHeader header, ToolsService.ToolsUnionFlowPackageGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsUnionFlowPackageGet) ;

            var req_dict = BuildUnionFlowPackageQuery(req);
            // req_dict, not req, is the payload. The generic argument decides how the reply is
            // read, and it must match the Result type in the method signature for this to compile.
            Result<ToolsService.ToolsUnionFlowPackageGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsUnionFlowPackageGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The report call uses its own builder, BuildUnionFlowPackageReportQuery, rather than the
        /// one used by the get call. The two request types are converted independently, so a shared
        /// field must be handled in both builders.
        /// </summary>
        public Result<ToolsService.ToolsUnionFlowPackageReportRsp> tools_union_flow_package_report(AuthHeader header, ToolsService.ToolsUnionFlowPackageReportReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsUnionFlowPackageReport) ;

            var req_dict = BuildUnionFlowPackageReportQuery(req);
            Result<ToolsService.ToolsUnionFlowPackageReportRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsUnionFlowPackageReportRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Create, update and delete for union flow packages all pass req directly and all read the
        /// reply as ToolsUnionFlowPackageCurrencyRsp. That one type serves all three write calls.
        /// </summary>
        public Result<ToolsService.ToolsUnionFlowPackageCurrencyRsp> tools_union_flow_package_create(AuthHeader header, ToolsService.ToolsUnionFlowPackageCreateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsUnionFlowPackageCreate) ;

            Result<ToolsService.ToolsUnionFlowPackageCurrencyRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsUnionFlowPackageCurrencyRsp>(header, url, req, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsUnionFlowPackageCurrencyRsp> tools_union_flow_package_update(AuthHeader header, ToolsService.ToolsUnionFlowPackageUpdateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsUnionFlowPackageUpdate) ;

            Result<ToolsService.ToolsUnionFlowPackageCurrencyRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsUnionFlowPackageCurrencyRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Delete here returns the same typed reply as create and update. The interest tag delete
        /// above differs: it returns Result&lt;object&gt;, so the two deletes are handled
        /// differently by callers.
        /// </summary>
        public Result<ToolsService.ToolsUnionFlowPackageCurrencyRsp> tools_union_flow_package_delete(AuthHeader header, ToolsService.ToolsUnionFlowPackageDeleteReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsUnionFlowPackageDelete) ;

            Result<ToolsService.ToolsUnionFlowPackageCurrencyRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsUnionFlowPackageCurrencyRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Diagnosis get and diagnosis curve each have their own builder and reply type. Both send
        /// the converted value rather than req.
        /// </summary>
        public Result<ToolsService.ToolsDiagnosisAdGetRsp> tools_diagnosis_ad_get(AuthHeader header, ToolsService.ToolsDiagnosisAdGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsDiagnosisAdGet) ;

            // BuildDiagnosisAdQuery is the only place where ToolsDiagnosisAdGetReq is shaped for
            // sending. Whatever it leaves out of req_dict is never sent.
            var req_dict = BuildDiagnosisAdQuery(req);
            Result<ToolsService.ToolsDiagnosisAdGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsDiagnosisAdGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsDiagnosisAdCurveRsp> tools_diagnosis_ad_curve(AuthHeader header, ToolsService.ToolsDiagnosisAdCurveReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsDiagnosisAdCurve) ;

            // The curve call uses BuildDiagnosisAdCurveQuery, not the diagnosis get builder, even
            // though both endpoints concern the same diagnosis area.
            var req_dict = BuildDiagnosisAdCurveQuery(req);
            Result<ToolsService.ToolsDiagnosisAdCurveRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsDiagnosisAdCurveRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The clue callback sends req as is and binds the reply only to object. The interest tag
        /// delete and the site update do the same, so these three give callers no typed reply.
        /// </summary>
        public Result<object> tools_clue_callback(AuthHeader header, ToolsService.ToolsClueCallbackReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsClueCallback) ;

            Result<object> rst = HttpApiClient.SendJsonRequest<object>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Clue lookup converts ToolsClueGetReq through BuildClueQuery before sending. The callback
        /// above and this lookup share no payload path.
        /// </summary>
        public Result<ToolsService.ToolsClueGetRsp> tools_clue_get(AuthHeader header, ToolsService.ToolsClueGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsClueGet) ;

            var req_dict = BuildClueQuery(req);
            Result<ToolsService.ToolsClueGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsClueGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Ad quality lookup follows the builder pattern. Its reply type is not shared with any
        /// other method here.
        /// </summary>
        public Result<ToolsService.ToolsAdQualityGetRsp> tools_ad_quality_get(AuthHeader header, ToolsService.ToolsAdQualityGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAdQualityGet) ;

            var req_dict = BuildAdQualityGetQuery(req);
            Result<ToolsService.ToolsAdQualityGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAdQualityGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The bid suggestion request is converted by BuildBidSuggestQuery, and its reply is read
        /// as ToolsBidSuggestRsp.
        /// </summary>
        public Result<ToolsService.ToolsBidSuggestRsp> tools_bid_suggest(AuthHeader header, ToolsService.ToolsBidSuggestReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsBidSuggest) ;

            var req_dict = BuildBidSuggestQuery(req);
            Result<ToolsService.ToolsBidSuggestRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsBidSuggestRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The site calls split by direction. Get, read and preview go through their own builders,
        /// while create, update and update_status below send their request objects directly.
        /// </summary>
        public Result<ToolsService.ToolsSiteGetRsp> tools_site_get(AuthHeader header, ToolsService.ToolsSiteGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsSiteGet) ;

            var req_dict = BuildSiteGetQuery(req);
            Result<ToolsService.ToolsSiteGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsSiteGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsSiteReadRsp> tools_site_read(AuthHeader header, ToolsService.ToolsSiteReadReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsSiteRead) ;

            var req_dict = BuildSiteReadQuery(req);
            // Read uses BuildSiteReadQuery, a separate conversion from the get and preview calls
            // on either side. A shared field must be handled in each of the three builders.
            Result<ToolsService.ToolsSiteReadRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsSiteReadRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsSitePreviewRsp> tools_site_preview(AuthHeader header, ToolsService.ToolsSitePreviewReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsSitePreview) ;

            var req_dict = BuildSitePreviewQuery(req);
            Result<ToolsService.ToolsSitePreviewRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsSitePreviewRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Create returns a typed ToolsSiteCreateRsp, but tools_site_update right after it returns
        /// Result&lt;object&gt;. Only the create path gives callers a typed reply.
        /// </summary>
        public Result<ToolsService.ToolsSiteCreateRsp> tools_site_create(AuthHeader header, ToolsService.ToolsSiteCreateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsSiteCreate) ;

            Result<ToolsService.ToolsSiteCreateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsSiteCreateRsp>(header, url, req, 3, false);

            return rst;
        }
        public Result<object> tools_site_update(AuthHeader header, ToolsService.ToolsSiteUpdateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsSiteUpdate) ;

            Result<object> rst = HttpApiClient.SendJsonRequest<object>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Status update sends req directly and, unlike the plain site update, reads its reply into
        /// ToolsSiteUpdateStatusRsp.
        /// </summary>
        public Result<ToolsService.ToolsSiteUpdateStatusRsp> tools_site_update_status(AuthHeader header, ToolsService.ToolsSiteUpdateStatusReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsSiteUpdateStatus) ;

            Result<ToolsService.ToolsSiteUpdateStatusRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsSiteUpdateStatusRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Clue form get and clue form detail each convert their request with their own builder
        /// before sending.
        /// </summary>
        public Result<ToolsService.ToolsClueFormGetRsp> tools_clue_form_get(AuthHeader header, ToolsService.ToolsClueFormGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsClueFormGet) ;

            var req_dict = BuildClueFormGetQuery(req);
            Result<ToolsService.ToolsClueFormGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsClueFormGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsClueFormDetailRsp> tools_clue_form_detail(AuthHeader header, ToolsService.ToolsClueFormDetailReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsClueFormDetail) ;

            var req_dict = BuildClueFormDetailQuery(req);
            Result<ToolsService.ToolsClueFormDetailRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsClueFormDetailRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The smart phone lookup goes through BuildClueSmartPhoneGetQuery. Like the other
        /// converted calls, it sends req_dict and not req.
        /// </summary>
        public Result<ToolsService.ToolsClueSmartPhoneGetRsp> tools_clue_smart_phone_get(AuthHeader header, ToolsService.ToolsClueSmartPhoneGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsClueSmartPhoneGet) ;

            var req_dict = BuildClueSmartPhoneGetQuery(req);
            Result<ToolsService.ToolsClueSmartPhoneGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsClueSmartPhoneGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Landing group get is converted through a builder, while the landing group create, status
        /// update and update that follow all send req directly.
        /// </summary>
        public Result<ToolsService.ToolsLandingGroupGetRsp> tools_landing_group_get(AuthHeader header, ToolsService.ToolsLandingGroupGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsLandingGroupGet) ;

            var req_dict = BuildLandingGroupGetQuery(req);
            Result<ToolsService.ToolsLandingGroupGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsLandingGroupGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsLandingGroupCreateRsp> tools_landing_group_create(AuthHeader header, ToolsService.ToolsLandingGroupCreateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsLandingGroupCreate) ;

            Result<ToolsService.ToolsLandingGroupCreateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsLandingGroupCreateRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// The reply is bound to Dictionary&lt;string, string&gt; rather than to a reply class.
        /// Callers read it by string key, and no compile-time check ties those keys to any type.
        /// </summary>
        public Result<Dictionary<string, string>> tools_landing_group_site_opt_status_update(AuthHeader header, ToolsService.ToolsLandingGroupSiteOptStatusUpdateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsLandingGroupSiteOptStatusUpdate) ;

            Result<Dictionary<string, string>> rst = HttpApiClient.SendJsonRequest<Dictionary<string, string>>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Update reuses ToolsLandingGroupCreateRsp as its reply type, the same sharing the
        /// interest tag update has with its create call.
        /// </summary>
        public Result<ToolsService.ToolsLandingGroupCreateRsp> tools_landing_group_update(AuthHeader header, ToolsService.ToolsLandingGroupUpdateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsLandingGroupUpdate) ;

            Result<ToolsService.ToolsLandingGroupCreateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsLandingGroupCreateRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// The playable list lookup converts its request with BuildPlayableListQuery.
        /// </summary>
        public Result<ToolsService.ToolsPlayableListGetRsp> tools_playable_list_get(AuthHeader header, ToolsService.ToolsPlayableListGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsPlayableListGet) ;

            var req_dict = BuildPlayableListQuery(req);
            Result<ToolsService.ToolsPlayableListGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsPlayableListGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsPlayableUploadRsp> tools_playable_upload(AuthHeader header, ToolsService.ToolsPlayableUploadReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsPlayableUpload) ;

            Result<ToolsService.ToolsPlayableUploadRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsPlayableUploadRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Validate goes through BuildPlayableValidateQuery, while upload and save on either side
        /// send req as is. The three playable calls therefore do not share one payload path.
        /// </summary>
        public Result<ToolsService.ToolsPlayableValidateRsp> tools_playable_validate(AuthHeader header, ToolsService.ToolsPlayableValidateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsPlayableValidate) ;

            var req_dict = BuildPlayableValidateQuery(req);
            Result<ToolsService.ToolsPlayableValidateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsPlayableValidateRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Save passes req directly and reads the reply into ToolsPlayableSaveRsp.
        /// </summary>
        public Result<ToolsService.ToolsPlayableSaveRsp> tools_playable_save(AuthHeader header, ToolsService.ToolsPlayableSaveReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsPlayableSave) ;

            Result<ToolsService.ToolsPlayableSaveRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsPlayableSaveRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Comment get and comment reply get each have a separate builder, BuildCommentQuery and
        /// BuildCommentReplyQuery. The operate call after them sends req directly.
        /// </summary>
        public Result<ToolsService.ToolsCommentGetRsp> tools_comment_get(AuthHeader header, ToolsService.ToolsCommentGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsCommentGet) ;

            var req_dict = BuildCommentQuery(req);
            Result<ToolsService.ToolsCommentGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsCommentGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsCommentReplyGetRsp> tools_comment_reply_get(AuthHeader header, ToolsService.ToolsCommentReplyGetReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsCommentReplyGet) ;

            var req_dict = BuildCommentReplyQuery(req);
            Result<ToolsService.ToolsCommentReplyGetRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsCommentReplyGetRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsCommentOperateRsp> tools_comment_operate(AuthHeader header, ToolsService.ToolsCommentOperateReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsCommentOperate) ;

            Result<ToolsService.ToolsCommentOperateRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsCommentOperateRsp>(header, url, req, 3, false);

            return rst;
        }
        /// <summary>
        /// Both category calls read the reply as a bare List&lt;ToolsInterestActionCategoryRsp&gt;
        /// rather than a reply class. The request names are easy to mix up: this interest call
        /// takes ToolsInterestActionInterestCategoryReq, while the action call below takes
        /// ToolsInterestActionCategoryReq.
        /// </summary>
        public Result<List<ToolsService.ToolsInterestActionCategoryRsp>> tools_interest_action_interest_category(AuthHeader header, ToolsService.ToolsInterestActionInterestCategoryReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestActionInterestCategory) ;

            var req_dict = BuildInterestActionCategoryQuery(req);
            Result<List<ToolsService.ToolsInterestActionCategoryRsp>> rst = HttpApiClient.SendJsonRequest<List<ToolsService.ToolsInterestActionCategoryRsp>>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<List<ToolsService.ToolsInterestActionCategoryRsp>> tools_interest_action_action_category(AuthHeader header, ToolsService.ToolsInterestActionCategoryReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestActionActionCategory) ;

            // BuildActionCategoryQuery is the builder overload for ToolsInterestActionCategoryReq.
            // Passing the other category request type here would pick a different overload, or
            // fail to compile.
            var req_dict = BuildActionCategoryQuery(req);
            Result<List<ToolsService.ToolsInterestActionCategoryRsp>> rst = HttpApiClient.SendJsonRequest<List<ToolsService.ToolsInterestActionCategoryRsp>>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The interest keyword and action keyword calls each have their own builder and their own
        /// reply type.
        /// </summary>
        public Result<ToolsService.ToolsInterestActionInterestKeywordRsp> tools_interest_action_interest_keyword(AuthHeader header, ToolsService.ToolsInterestActionInterestKeywordReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestActionInterestKeyword) ;

            var req_dict = BuildInterestKeywordQuery(req);
            Result<ToolsService.ToolsInterestActionInterestKeywordRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsInterestActionInterestKeywordRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsInterestActionActionKeywordRsp> tools_interest_action_action_keyword(AuthHeader header, ToolsService.ToolsInterestActionActionKeywordReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestActionActionKeyword) ;

            var req_dict = BuildActionKeywordQuery(req);
            Result<ToolsService.ToolsInterestActionActionKeywordRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsInterestActionActionKeywordRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The id2word endpoint converts its request through BuildActionIdToWordQuery. The builder
        /// name differs from the method and type names, so search by the builder's name when
        /// tracing how this request is shaped.
        /// </summary>
        public Result<ToolsService.ToolsInterestActionId2wordRsp> tools_interest_action_id2word(AuthHeader header, ToolsService.ToolsInterestActionId2wordReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestActionId2word) ;

            var req_dict = BuildActionIdToWordQuery(req);
            Result<ToolsService.ToolsInterestActionId2wordRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsInterestActionId2wordRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The keyword suggestion call follows the builder pattern and reads its reply into
        /// ToolsInterestActionKeywordSuggestRsp.
        /// </summary>
        public Result<ToolsService.ToolsInterestActionKeywordSuggestRsp> tools_interest_action_keyword_suggest(AuthHeader header, ToolsService.ToolsInterestActionKeywordSuggestReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsInterestActionKeywordSuggest) ;

            var req_dict = BuildKeywordSuggestQuery(req);
            Result<ToolsService.ToolsInterestActionKeywordSuggestRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsInterestActionKeywordSuggestRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The method is named store search, but its ServiceCode, request, reply and builder all
        /// use the StorbrilaVia name. Trace this endpoint by that name.
        /// </summary>
        public Result<ToolsService.ToolsAdvertiserStorbrilaViaRsp> tools_advertiser_store_search(AuthHeader header, ToolsService.ToolsAdvertiserStorbrilaViaReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAdvertiserStorbrilaVia) ;

            var req_dict = BuildAdvertiserStorbrilaViaQuery(req);
            Result<ToolsService.ToolsAdvertiserStorbrilaViaRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAdvertiserStorbrilaViaRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The pack variant and store search both use BuildAdvertiserStorbrilaViaQuery, the
        /// overload for their own request type.
        /// </summary>
        public Result<ToolsService.ToolsAdvertiserStorbrilaViaPackRsp> tools_advertiser_store_search_pack(AuthHeader header, ToolsService.ToolsAdvertiserStorbrilaViaPackReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAdvertiserStorbrilaViaPack) ;

            // The call shares its builder name with the store search above. The compiler picks the
            // overload from the type of req, so changing the request type changes which conversion
            // runs.
            var req_dict = BuildAdvertiserStorbrilaViaQuery(req);
            Result<ToolsService.ToolsAdvertiserStorbrilaViaPackRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAdvertiserStorbrilaViaPackRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        public Result<ToolsService.ToolsAdvertiserGoodsListRsp> tools_advertiser_goods_list(AuthHeader header, ToolsService.ToolsAdvertiserGoodsListReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAdvertiserGoodsList) ;

            // The goods list request is converted by BuildAdvertiserGoodsListQuery before sending.
            var req_dict = BuildAdvertiserGoodsListQuery(req);
            Result<ToolsService.ToolsAdvertiserGoodsListRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAdvertiserGoodsListRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Returns a bare List&lt;ToolsIesAccountSearchItem&gt; rather than a reply class. The
        /// reply is read directly as a list of items, with no wrapper object.
        /// </summary>
        public Result<List<ToolsService.ToolsIesAccountSearchItem>> tools_ies_account_search(AuthHeader header, ToolsService.ToolsIesAccountSearchReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsIesAccountSearch) ;

            var req_dict = BuildIesAccountSearchQuery(req);
            Result<List<ToolsService.ToolsIesAccountSearchItem>> rst = HttpApiClient.SendJsonRequest<List<ToolsService.ToolsIesAccountSearchItem>>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Similar author search, author info and category top author all read the reply as
        /// ToolsAwemeSimilarAuthorSearchRsp. A change to that type touches all three endpoints.
        /// </summary>
        public Result<ToolsService.ToolsAwemeSimilarAuthorSearchRsp> tools_aweme_similar_author_search(AuthHeader header, ToolsService.ToolsAwemeSimilarAuthorSearchReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAwemeSimilarAuthorSearch) ;

            var req_dict = BuildSimilarAuthorSearchQuery(req);
            Result<ToolsService.ToolsAwemeSimilarAuthorSearchRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAwemeSimilarAuthorSearchRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// Author info uses its own request type and builder, BuildAuthorInfoQuery, but shares the
        /// similar author search reply type.
        /// </summary>
        public Result<ToolsService.ToolsAwemeSimilarAuthorSearchRsp> tools_aweme_author_info(AuthHeader header, ToolsService.ToolsAwemeAuthorInfoReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAwemeAuthorInfo) ;

            var req_dict = BuildAuthorInfoQuery(req);
            Result<ToolsService.ToolsAwemeSimilarAuthorSearchRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAwemeSimilarAuthorSearchRsp>(header, url, req_dict, 3, false);

            return rst;
        }
        /// <summary>
        /// The request type is spelled ToolSawemeCategoryTopAuthorReq, with capitalization unlike
        /// the other request types, and it must be referenced by that exact name.
        /// </summary>
        public Result<ToolsService.ToolsAwemeSimilarAuthorSearchRsp> tools_aweme_category_top_author(AuthHeader header, ToolsService.ToolSawemeCategoryTopAuthorReq req)
        {
            string url = getUrl(ServiceCode.Tool_ToolsAwemeCategoryTopAuthor) ;

            var req_dict = BuildAwemeCategoryTopAuthorQuery(req);
            // As in every method here, the Result comes back without inspection and nothing is
            // caught. Any failure that SendJsonRequest reports or throws, and anything thrown by
            // getUrl or the builder, reaches the caller unchanged.
            Result<ToolsService.ToolsAwemeSimilarAuthorSearchRsp> rst = HttpApiClient.SendJsonRequest<ToolsService.ToolsAwemeSimilarAuthorSearchRsp>(header, url, req_dict, 3, false);

            return rst;
        }
    }
}
