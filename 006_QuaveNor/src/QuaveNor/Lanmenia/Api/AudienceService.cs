/*
 * Wraps the audience package endpoints as synchronous calls that each take an AuthHeader and
 * return a Result of one of the nested response classes. Every public method starts the same way:
 * it calls header.Copy(), sets Source to null on the object returned, and resolves its ApiHref
 * path through BuildAlternateUrl. The two upload methods build a multipart HttpUpload, with the
 * PostHeader serialized into a "header" field, and send it through UploadFile. The other methods
 * wrap their argument in a nested request class inside a PostData and send it through
 * PostWithRetry, always with the trailing arguments 3, false, true, 0. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.IO;
using WebApiClient;

namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// 人群组包相关API
    /// </summary>
    public class AudienceService : serviceBaisc
    {
        /// <summary>
        /// The paths of the audience calls (spelled from their names).
        /// </summary>
        static class ApiHref
        {
            /// <summary>
            /// Paths are relative, and BuildAlternateUrl turns each into a full address. Each of
            /// these fourteen constants is used by exactly one public method below, so renaming or
            /// editing a path changes only that one call.
            /// </summary>
            internal const string audienceAddPackageUrl = "/api/audience/addPackage";
            internal const string audienceDeletePackageUrl = "/api/audience/deletePackage";
            internal const string audienceGetAllPackageIdUrl = "/api/audience/getAllPackageId";
            internal const string audienceGetAllPackageUrl = "/api/audience/getAllPackage";
            internal const string audienceGetDedicatedRecommendedCrowdGroupListUrl = "/api/audience/getDedicatedRecommendedCrowdGroupList";
            internal const string audienceGetDedicatedRecommendedCrowdListUrl = "/api/audience/getDedicatedRecommendedCrowdList";
            internal const string audienceGetPackageByPackageIdrUrl = "/api/audience/getPackageByPackageIdr";
            internal const string audienceGetSelectionRecommendedCrowdGroupListUrl = "/api/audience/getSelectionRecommendedCrowdGroupList";
            internal const string audienceGetSelectionRecommendedCrowdListUrl = "/api/audience/getSelectionRecommendedCrowdList";
            internal const string audiencePushPackageUrl = "/api/audience/pushPackage";
            internal const string audienceQueryPackageUrl = "/api/audience/queryPackage";
            internal const string audienceUpdatePackageUrl = "/api/audience/updatePackage";
            internal const string audienceUploadKeywordsFileUrl = "/api/audience/uploadKeywordsFile";
            internal const string audienceUploadNumberFileUrl = "/api/audience/uploadNumberFile";
        }

        /// <summary>
        /// The full address of an audience call, with no suffix.
        /// </summary>
        string BuildAlternateUrl(string path)
        {
            // Every public method resolves its address here, so all audience calls share the same
            // empty suffix given as BuildUrl's second argument. Changing that argument here
            // changes the address of every call in the class at once.
            return BuildUrl(path, "");
        }

        /// <summary>
        /// 上传号码文件
        /// </summary>
        /// <param name="header"></param>
        /// <param name="codeType">
        /// 号码类型
        /// 1-微信openId，2-IMEI_MD5，
        /// 3-IMEI明文，4-IMEI32位MD5，
        /// 5-IDFA_MD5，6-IDFA明文，
        /// 7-IDFA32位MD5，8-OAID_MD5，
        /// 9-OAID明文，10-OAID32位MD5，
        /// 11-手机号明文，12-手机号SHA256，
        /// 13-mac明文，14-mac32位ID5，
        /// 15-UID，16-KID，17-cookie
        /// </param>
        /// <param name="file">待上传文件的绝对文件名称，文件原始名称不可更改</param>
        /// <returns></returns>
        public Result<UploadFileResponse> uploadNumberFile(AuthHeader header, int codeType, string file)
        {
            // Source is set to null on the object that Copy() returns. That same object, not the
            // caller's reference, is what both UploadFile and BuildNumberFileUpload receive, so
            // the PostHeader serialized into the form is built from a header whose Source is null.
            header = header.Copy();
            header.Source = null;
            // C# evaluates the arguments left to right, so the address and the form are both built
            // before UploadFile is entered. A file that does not exist is therefore not reported
            // at this point; the form simply lacks its file field.
            return WebApiClient.HuichuanApi.UploadFile<UploadFileResponse>(header, this.BuildAlternateUrl(ApiHref.audienceUploadNumberFileUrl), BuildNumberFileUpload(header, codeType, file));
        }
        /// <summary>
        /// 构建号码文件上传数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="codeType"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        private HttpUpload BuildNumberFileUpload(AuthHeader header, int codeType, string file)
        {
            PostHeader postHeader = new PostHeader(header);
            HttpUpload upload = new HttpUpload();
            // The authentication data travels as a single text field named "header", not as
            // separate form fields. It holds the PostHeader passed through
            // MyJson.SerializeObjectIgnoreNull with an empty string as the second argument.
            upload.SetFieldValue("header", Prilarix.Common.MyJson.SerializeObjectIgnoreNull(postHeader, ""));
            // codeType is sent as decimal text with no range check, so any int reaches the server
            // unchanged. For example, 12 becomes the field value "12", and an undocumented value
            // such as 99 is sent as "99".
            upload.SetFieldValue("codeType", codeType.ToString());
            // When the path does not exist, no file field is added and no exception is thrown
            // here. The form then goes out carrying only header and codeType.
            if (File.Exists(file))
            {
                // This three-argument overload adds the path as a file part with the fixed content
                // type application/octet-stream, whatever the file's extension is.
                upload.SetFieldValue("file", file, "application/octet-stream");
            }
            return upload;
        }
        /// <summary>
        /// 上传限制条件文件
        /// </summary>
        /// <param name="header"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public Result<UploadFileResponse> uploadKeywordsFile(AuthHeader header, string file)
        {
            // Uses the same header handling as uploadNumberFile: Source is cleared on the copy
            // before it reaches both UploadFile and the form builder. The form differs only in
            // having no codeType field.
            header = header.Copy();
            header.Source = null;
            return WebApiClient.HuichuanApi.UploadFile<UploadFileResponse>(header, this.BuildAlternateUrl(ApiHref.audienceUploadKeywordsFileUrl), BuildKeywordsFileUpload(header, file));
        }
        /// <summary>
        /// 构建限制条件文件上传数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        private HttpUpload BuildKeywordsFileUpload(AuthHeader header, string file)
        {
            // The PostHeader is built from the header whose Source the caller has already cleared,
            // and it is serialized the same way as in BuildNumberFileUpload.
            PostHeader postHeader = new PostHeader(header);
            HttpUpload upload = new HttpUpload();
            upload.SetFieldValue("header", Prilarix.Common.MyJson.SerializeObjectIgnoreNull(postHeader, ""));
            // As in BuildNumberFileUpload, a path that does not exist leaves the form holding only
            // the header field.
            if (File.Exists(file))
            {
                upload.SetFieldValue("file", file, "application/octet-stream");
            }
            return upload;
        }
        /// <summary>
        /// 增加组包
        /// </summary>
        /// <param name="header"></param>
        /// <param name="edit"></param>
        /// <returns></returns>
        public Result<AddPackageRsponse> addPackage(AuthHeader header, AudienceAddOrUpdateParameter edit)
        {
            // Source is cleared on the copied header before it is used for both the request header
            // and the PostData. The same step opens every method that follows.
            header = header.Copy();
            header.Source = null;
            // edit is nested under the audienceAddOrUpdateParameter property, so the posted body
            // places the package fields one level down. Its configuration travels as the
            // confContent string, not as an object.
            AddOrUpdatePackageRequest addPackageRequest = new AddOrUpdatePackageRequest() { audienceAddOrUpdateParameter = edit };
            // The new package's id comes back in AddPackageRsponse.audiencePackageId. Nothing here
            // checks edit.packageId, and setting it does not turn this call into an update,
            // because the endpoint stays addPackage.
            return WebApiClient.HuichuanApi.PostWithRetry<AddPackageRsponse, AddOrUpdatePackageRequest>(header, this.BuildAlternateUrl(ApiHref.audienceAddPackageUrl), new PostData<AddOrUpdatePackageRequest>(header, addPackageRequest), 3, false, true, 0);
        }
        /// <summary>
        /// 修改组包
        /// </summary>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Result<OperPackageResponse> updatePackage(AuthHeader header, AudienceAddOrUpdateParameter data)
        {
            header = header.Copy();
            header.Source = null;
            // This uses the same wrapper class as addPackage; only the endpoint and the response
            // type differ. Nothing here checks that data.packageId has a value before the post is
            // sent.
            AddOrUpdatePackageRequest updatePackageRequest = new AddOrUpdatePackageRequest() { audienceAddOrUpdateParameter = data };
            return WebApiClient.HuichuanApi.PostWithRetry<OperPackageResponse, AddOrUpdatePackageRequest>(header, BuildAlternateUrl(ApiHref.audienceUpdatePackageUrl), new PostData<AddOrUpdatePackageRequest>(header, updatePackageRequest), 3, false, true, 0);
        }
        /// <summary>
        /// 删除人群组包
        /// </summary>
        /// <param name="header"></param>
        /// <param name="packageIds"></param>
        /// <returns></returns>
        public Result<OperPackageResponse> deletePackage(AuthHeader header, Int64[] packageIds)
        {
            header = header.Copy();
            header.Source = null;
            // The array is passed through as given: null, empty or duplicate ids are not caught or
            // removed here. Here the PackageIdArrayParameter itself is the body, whereas
            // getPackageByPackageId and pushPackage nest it one level deeper inside a request
            // class.
            PackageIdArrayParameter packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds };
            return WebApiClient.HuichuanApi.PostWithRetry<OperPackageResponse, PackageIdArrayParameter>(header, BuildAlternateUrl(ApiHref.audienceDeletePackageUrl), new PostData<PackageIdArrayParameter>(header, packageIdArrayParameter), 3, false, true, 0);
        }
        /// <summary>
        /// 根据组包id查询组包详情
        /// </summary>
        /// <param name="header"></param>
        /// <param name="packageIds"></param>
        /// <returns></returns>
        public Result<GetPackageResponse> getPackageByPackageId(AuthHeader header, Int64[] packageIds)
        {
            header = header.Copy();
            header.Source = null;
            // PackageIdArrayParameter is nested under packageIdArrayParameter, so this body is one
            // level deeper than the one deletePackage sends for the same ids.
            GetPackageByPackageIdRequest request = new GetPackageByPackageIdRequest() { packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds } };
            // The result uses GetPackageResponse, the same class that getAllPackage and
            // queryPackage return, so all three calls can be read with the same code.
            return WebApiClient.HuichuanApi.PostWithRetry<GetPackageResponse, GetPackageByPackageIdRequest>(header, BuildAlternateUrl(ApiHref.audienceGetPackageByPackageIdrUrl), new PostData<GetPackageByPackageIdRequest>(header, request), 3, false, true, 0);

        }
        /// <summary>
        /// 查询全部组包详情
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<GetPackageResponse> getAllPackage(AuthHeader header)
        {
            header = header.Copy();
            header.Source = null;
            // There is no request parameter here. PostData is built with a null body of type
            // object, so only the header travels. getAllPackageId,
            // getSelectionRecommendedCrowdGroupList and getDedicatedRecommendedCrowdGroupList post
            // in exactly the same way.
            return WebApiClient.HuichuanApi.PostWithRetry<GetPackageResponse, object>(header, BuildAlternateUrl(ApiHref.audienceGetAllPackageUrl), new PostData<object>(header, null), 3, false, true, 0);
        }
        /// <summary>
        /// 查询账户的全部组包id
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<GetAllPackageIdResponse> getAllPackageId(AuthHeader header)
        {
            header = header.Copy();
            header.Source = null;
            // Only the ids come back, in GetAllPackageIdResponse.audiencePackageIds. That Int64
            // array has the same type that getPackageByPackageId, pushPackage and deletePackage
            // take, so it can be passed to them directly.
            return WebApiClient.HuichuanApi.PostWithRetry<GetAllPackageIdResponse, object>(header, this.BuildAlternateUrl(ApiHref.audienceGetAllPackageIdUrl), new PostData<object>(header, null), 3, false, true, 0);
        }
        /// <summary>
        /// 查询人群列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Result<GetPackageResponse> queryPackage(AuthHeader header, AudiencesQueryParameter data)
        {
            header = header.Copy();
            header.Source = null;
            // Most filters in AudiencesQueryParameter are non-nullable ints, so any filter the
            // caller never sets holds 0. For packageStatus, 0 is also the documented code for a
            // valid package, so an unset status holds the same value as an explicit request for
            // status 0.
            QueryPackageRequest queryRequest = new QueryPackageRequest() { audiencesQueryParameter = data };
            // Results arrive as audienceVOList in GetPackageResponse. The page returned is chosen
            // only by data.pageNo; this method neither loops over pages nor sets pageNo itself.
            return WebApiClient.HuichuanApi.PostWithRetry<GetPackageResponse, QueryPackageRequest>(header, this.BuildAlternateUrl(ApiHref.audienceQueryPackageUrl), new PostData<QueryPackageRequest>(header, queryRequest), 3, false, true, 0);
        }
        /// <summary>
        /// 推送组包
        /// </summary>
        /// <param name="header"></param>
        /// <param name="packageIds"></param>
        /// <returns></returns>
        public Result<OperPackageResponse> pushPackage(AuthHeader header, Int64[] packageIds)
        {
            header = header.Copy();
            header.Source = null;
            // Nests the ids through PushPackageRequest, matching the body shape of
            // getPackageByPackageId rather than the flatter one of deletePackage.
            PushPackageRequest request = new PushPackageRequest() { packageIdArrayParameter = new PackageIdArrayParameter() { packageIds = packageIds } };
            // Returns OperPackageResponse, as updatePackage and deletePackage do, so success is
            // read from its status field.
            return WebApiClient.HuichuanApi.PostWithRetry<OperPackageResponse, PushPackageRequest>(header, BuildAlternateUrl(ApiHref.audiencePushPackageUrl), new PostData<PushPackageRequest>(header, request), 3, false, true, 0);
        }
        /// <summary>
        /// 获取精选专项定向包二级级联数据
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<GetSelectionRecommendedCrowdGroupListResponse> getSelectionRecommendedCrowdGroupList(AuthHeader header)
        {
            header = header.Copy();
            header.Source = null;
            // The answer is a three-level tree: each RecommendedCrowdGroupLevel1VO holds
            // GroupLevel2 entries, and each GroupLevel2 holds GroupLevel3 entries. The Int32
            // groupId of a GroupLevel3 widens to the Int64 groupId that
            // getSelectionRecommendedCrowdList takes.
            return WebApiClient.HuichuanApi.PostWithRetry<GetSelectionRecommendedCrowdGroupListResponse, object>(header, BuildAlternateUrl(ApiHref.audienceGetSelectionRecommendedCrowdGroupListUrl), new PostData<object>(header, null), 3, false, true, 0);
        }
        /// <summary>
        /// 获取精选专项定向包列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="groupId">精选专项定向包二级组ID</param>
        /// <returns></returns>
        public Result<GetSelectionRecommendedCrowdListRsponse> getSelectionRecommendedCrowdList(AuthHeader header, Int64 groupId)
        {
            header = header.Copy();
            header.Source = null;
            // The request stores groupId as Int64, although the group classes return their ids as
            // Int32. Any id read from them therefore fits without a cast.
            GetSelectionRecommendedCrowdListRequest request = new GetSelectionRecommendedCrowdListRequest { groupId = groupId };
            return WebApiClient.HuichuanApi.PostWithRetry<GetSelectionRecommendedCrowdListRsponse, GetSelectionRecommendedCrowdListRequest>(header, this.BuildAlternateUrl(ApiHref.audienceGetSelectionRecommendedCrowdListUrl), new PostData<GetSelectionRecommendedCrowdListRequest>(header, request), 3, false, true, 0);
        }
        /// <summary>
        /// 获取专属定向包二级级联数据
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<GetDedicatedRecommendedCrowdGroupListRsponse> getDedicatedRecommendedCrowdGroupList(AuthHeader header)
        {
            header = header.Copy();
            header.Source = null;
            // The answer is a flat array of DedicatedRecommendedCrowdGroupVO rather than the
            // three-level tree of the selection variant. Each entry's Int32 groupId can be passed
            // to getDedicatedRecommendedCrowdList.
            return WebApiClient.HuichuanApi.PostWithRetry<GetDedicatedRecommendedCrowdGroupListRsponse, object>(header, BuildAlternateUrl(ApiHref.audienceGetDedicatedRecommendedCrowdGroupListUrl), new PostData<object>(header, null), 3, false, true, 0);
        }
        /// <summary>
        /// 获取专属定向包列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public Result<GetDedicatedRecommendedCrowdListRsponse> getDedicatedRecommendedCrowdList(AuthHeader header, Int64 groupId)
        {
            header = header.Copy();
            header.Source = null;
            // This reuses GetSelectionRecommendedCrowdListRequest, so the body has the same single
            // groupId field as the selection call. Only the endpoint and the response type differ.
            GetSelectionRecommendedCrowdListRequest request = new GetSelectionRecommendedCrowdListRequest() { groupId = groupId };
            // GetDedicatedRecommendedCrowdListRsponse holds the same kind of crowdList of
            // RecommendedCrowdVO as the selection response, so the two results can be handled by
            // the same code.
            return WebApiClient.HuichuanApi.PostWithRetry<GetDedicatedRecommendedCrowdListRsponse, GetSelectionRecommendedCrowdListRequest>(header, this.BuildAlternateUrl(ApiHref.audienceGetDedicatedRecommendedCrowdListUrl), new PostData<GetSelectionRecommendedCrowdListRequest>(header, request), 3, false, true, 0);
        }


        /// <summary>
        /// 查询人群包参数
        /// </summary>
        public class AudiencesQueryParameter
        {

            /// <summary>
            /// 模糊查询，组包名称查询
            /// </summary>
            public string query { get; set; }

            /// <summary>
            /// 组包类型，传类型代码即可
            /// 1-LBA偏好标签组包，2-LBA自定义行为组包
            /// 3-测试组包，4-测试组包1，
            /// 5-测试组包2,6-测试组包3，
            /// 7-LBA分析组包3，8-BCTC分析组包（1.6），
            /// 9-BCTC分析组包（2.2），10-BCTC分析组包（2.3），
            /// 12-LBA分析组包（2.4），14-DMP组包（2.4），
            /// 15-数据分析组包（2.4），16-人群拆分组包（2.4），
            /// 17-应用商店推广组包》普通广告，
            /// 18-应用商店推广组包》搜索广告，
            /// 19-LBA分析组包（2.4），20-LBA分析组包（2.6），
            /// 22-行业爬虫组包（3.2），23-自助创建（3.3）
            /// </summary>
            public int packageCustomType { get; set; }

            /// <summary>
            /// 组包来源
            /// 1-系统推荐，2-自定义，
            /// 3-应用商店加速器，4-行业爬虫，
            /// 5-场景快投
            /// </summary>
            public int packageSource { get; set; }

            /// <summary>
            /// 组包支持的操作
            /// 1-增删改，2-删改，3-增改
            /// </summary>
            public int operationSupport { get; set; }

            /// <summary>
            /// 组包类别
            /// </summary>
            public string groupName { get; set; }

            /// <summary>
            /// 创建日期大于等于
            /// </summary>
            public int createDateStart { get; set; }

            /// <summary>
            ///  创建日期小于等于
            /// </summary>
            public int createDateEnd { get; set; }

            /// <summary>
            /// 过期日期大于等于
            /// </summary>
            public int expireDateStart { get; set; }

            /// <summary>
            /// 过期日期小于等于
            /// </summary>
            public int expireDateEnd { get; set; }

            /// <summary>
            /// 组包状态：0-有效，1-审核中，
            /// 2-审核失败，3-融合中，
            /// 4-融合失败，5-空
            /// </summary>
            public int packageStatus { get; set; }

            /// <summary>
            /// 'push状态 p:正常；0：正在推送；-1推送异常'
            /// </summary>
            public int pushStatus { get; set; }

            /// <summary>
            /// 覆盖度查询
            /// 0-[0,10w),1-[10,30w),
            /// 2-[30,50w),3-[50,100w),
            /// 4-[100,200w),5-[200,500w),
            /// 6-[500,1000w),7-[1000,1500w),
            /// 8-[1500,2500w),9-2500w以上
            /// </summary>
            public int[] coverage { get; set; }

            /// <summary>
            /// 排序名称
            /// createTime-创建时间，
            /// expireTime-过期时间，
            /// coverage-覆盖人群
            /// </summary>
            public string sortName { get; set; }

            /// <summary>
            /// 排序类型
            /// </summary>
            public SortType sortType { get; set; }

            /// <summary>
            /// 查询页码
            /// </summary>
            public int pageNo { get; set; }


        }

        /// <summary>
        /// Body wrapper used only by queryPackage. It nests the filters under
        /// audiencesQueryParameter.
        /// </summary>
        public class QueryPackageRequest
        {
            public AudiencesQueryParameter audiencesQueryParameter { get; set; }
        }



        /// <summary>
        /// Parameters shared by addPackage and updatePackage. The configuration is set through
        /// ConfContent but can only be read back as the serialized confContent string.
        /// </summary>
        public class AudienceAddOrUpdateParameter
        {
            /// <summary>
            /// 组包ID（修改时必传）
            /// </summary>
            public Nullable<Int64> packageId { get; set; }

            /// <summary>
            /// 组包类型，传类型代码即可
            /// 1-LBA偏好标签组包
            /// 2-LBA自定义行为组包
            /// 3-测试组包
            /// 4-测试组包1
            /// 5-测试组包2
            /// 6-测试组包3
            /// 7-LBA分析组包3
            /// 8-BCTC分析组包（1.6）
            /// 9-BCTC分析组包（2.2）
            /// 10-BCTC分析组包（2.3）
            /// 12-LBA分析组包（2.4）
            /// 14-DMP组包（2.4），
            /// 15-数据分析组包（2.4）
            /// 16-人群拆分组包（2.4）
            /// 17-应用商店推广组包》普通广告
            /// 18-应用商店推广组包》搜索广告
            /// 19-LBA分析组包（2.4），
            /// 20-LBA分析组包（2.6），
            /// 22-行业爬虫组包（3.2），23-自助创建（3.3）
            /// </summary>
            public Nullable<Int32> packageType { get; set; }

            /// <summary>
            /// 组包名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 组包分组
            /// </summary>
            public string groupName { get; set; }

            /// <summary>
            /// 组包标签
            /// </summary>
            public string tags { get; set; }

            /// <summary>
            /// 组包配置信息
            /// </summary>
            public ConfContent ConfContent { private get; set; }

            /// <summary>
            /// ConfContent has a private getter, so this string is the only public way to read the
            /// configuration. It has no setter and is computed again on every read from
            /// MyJson.SerializeObjectIgnoreNull, so changes made to ConfContent show up the next
            /// time it is read.
            /// </summary>
            public string confContent { get { return Prilarix.Common.MyJson.SerializeObjectIgnoreNull(this.ConfContent, null); } }

        }

        /// <summary>
        /// Body wrapper used only by getPackageByPackageId. It adds one level of nesting around the
        /// id array.
        /// </summary>
        public class GetPackageByPackageIdRequest
        {
            public PackageIdArrayParameter packageIdArrayParameter { get; set; }
        }

        /// <summary>
        /// Body wrapper used only by pushPackage. It has the same shape as
        /// GetPackageByPackageIdRequest.
        /// </summary>
        public class PushPackageRequest
        {
            public PackageIdArrayParameter packageIdArrayParameter { get; set; }
        }

        /// <summary>
        /// Sent as the whole body by deletePackage, and nested inside GetPackageByPackageIdRequest
        /// and PushPackageRequest by the other two id-based calls.
        /// </summary>
        public class PackageIdArrayParameter
        {
            public Int64[] packageIds { get; set; }
        }

        /// <summary>
        /// Holds the result of either upload. It has string fields with the same names as
        /// ConfContent.fileName and ConfContent.fileToken, so their values can be copied straight
        /// across when building a package.
        /// </summary>
        public class UploadFileVO
        {
            /// <summary>
            /// 文件名称
            /// </summary>
            public string fileName { get; set; }

            public string fileToken { get; set; }

        }

        /// <summary>
        /// Response type of both uploadNumberFile and uploadKeywordsFile.
        /// </summary>
        public class UploadFileResponse
        {
            public UploadFileVO uploadFile { get; set; }
        }

        /// <summary>
        /// Describes one package as listed in GetPackageResponse.audienceVOList. It nests further
        /// arrays of AudienceVO for the lookalike, combination and targeting lists, so the same
        /// class is used at every level. Almost every field is nullable, so a field the response
        /// leaves out reads as null rather than 0 or false.
        /// </summary>
        public class AudienceVO
        {
            /// <summary>
            /// 主键
            /// </summary>
            public Nullable<Int64> id { get; set; }

            /// <summary>
            /// 包名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 组包类型
            /// 1-LBA偏好标签组包，2-LBA自定义行为组包，
            /// 3-测试组包，4-测试组包1,5-测试组包2,
            /// 6-测试组包3，7-LBA分析组包3，
            /// 8-BCTC分析组包（1.6），9-BCTC分析组包（2.2），
            /// 10-BCTC分析组包（2.3），12-LBA分析组包（2.4），
            /// 14-DMP组包（2.4），15-数据分析组包（2.4），
            /// 16-人群拆分组包（2.4），17-应用商店推广组包》普通广告，
            /// 18-应用商店推广组包》搜索广告，19-LBA分析组包（2.4），
            /// 20-LBA分析组包（2.6），22-行业爬虫组包（3.2），23-自助创建（3.3）
            /// </summary>
            public Nullable<Int32> packageType { get; set; }

            /// <summary>
            /// 组包类别
            /// </summary>
            public Nullable<Int32> packageCustomType { get; set; }

            /// <summary>
            /// 组包来源
            /// 1-系统推荐，2-自定义，3-应用商店加速器，4-行业爬虫，5-场景快投
            /// </summary>
            public Nullable<Int32> packageSource { get; set; }

            /// <summary>
            /// 组包分组
            /// </summary>
            public string groupName { get; set; }

            /// <summary>
            /// 组包创建时间
            /// </summary>
            public Nullable<Int64> createTime { get; set; }

            /// <summary>
            /// 组包数据修改时间
            /// </summary>
            public Nullable<Int64> modifyTime { get; set; }

            /// <summary>
            /// 组包查询截止时间
            /// </summary>
            public Nullable<Int64> expireTime { get; set; }

            /// <summary>
            /// 组包可投放时间
            /// </summary>
            public Nullable<Int64> pushTime { get; set; }

            /// <summary>
            /// 组包状态
            /// 0-有效，1-审核中，2-审核失败，3-融合中，4-融合失败，5-空
            /// </summary>
            public Nullable<Int32> packageStatus { get; set; }

            /// <summary>
            /// push状态
            /// p:正常；0：正在推送；-1推送异常
            /// </summary>
            public Nullable<Int32> pushStatus { get; set; }

            /// <summary>
            /// 上传号码数量
            /// </summary>
            public Nullable<Int32> uploadSize { get; set; }

            /// <summary>
            /// 有效号码数量
            /// </summary>
            public Nullable<Int32> audienceSize { get; set; }

            /// <summary>
            /// 组包覆盖
            /// </summary>
            public Nullable<Int32> coverageSize { get; set; }

            /// <summary>
            /// 组包标签
            /// </summary>
            public string tags { get; set; }

            /// <summary>
            /// 最近投放单关联情况（加速器无此字段）
            /// 1-有关联投放组包（无权限查询），
            /// 0-无关联投放组包
            /// </summary>
            public Nullable<Int32> withCampaign { get; set; }

            /// <summary>
            /// 相似人群包列表
            /// </summary>
            public AudienceVO[] lookAlikeAudienceVOList { get; set; }

            /// <summary>
            /// 智能融合人群包列表
            /// </summary>
            public AudienceVO[] combinationAudienceVOList { get; set; }

            /// <summary>
            /// 是否可投放
            /// </summary>
            public Nullable<Boolean> canPush { get; set; }

            /// <summary>
            /// 是否可扩展相似人群
            /// </summary>
            public Nullable<Boolean> canLookAlike { get; set; }

            /// <summary>
            /// 是否可复制
            /// </summary>
            public Nullable<Boolean> canCopy { get; set; }

            /// <summary>
            /// 是否可删除
            /// </summary>
            public Nullable<Boolean> canDelete { get; set; }

            /// <summary>
            /// 是否可融合组包
            /// </summary>
            public Nullable<Boolean> canCombine { get; set; }

            /// <summary>
            /// 是否有关联投放单
            /// </summary>
            public string withSchedule { get; set; }

            /// <summary>
            /// 组包全部配置信息（和创建组包时一致
            /// 可用以复制组包）（新增）
            /// </summary>
            public string confContent { get; set; }

            /// <summary>
            /// 允许投放的广告账户列表
            /// </summary>
            public AudienceVO[] targetingAudienceVOList { get; set; }

            /// <summary>
            /// Unlike the other lists in this class, this one holds bare Int64 ids, not AudienceVO
            /// objects.
            /// </summary>
            public Int64[] shareTargetAccountIdList { get; set; }

            /// <summary>
            /// 是否可共享（新增）
            /// </summary>
            public Nullable<Boolean> canShare { get; set; }

            /// <summary>
            /// 是否有数据看板
            /// </summary>
            public Nullable<Boolean> hasDataReport { get; set; }

            /// <summary>
            /// 有效号码数量（ios）
            /// </summary>
            public Nullable<Int32> iosCoverageSize { get; set; }

            /// <summary>
            /// 有效号码数量（安卓）
            /// </summary>
            public Nullable<Int32> androidCoverageSize { get; set; }

            /// <summary>
            /// 自助创建人
            /// </summary>
            public string creator { get; set; }

            /// <summary>
            /// 自助创建人角色
            /// </summary>
            public string creatorRole { get; set; }

            /// <summary>
            /// 自主创建人群失败原因
            /// </summary>
            public string computeErrorCause { get; set; }
        }

        /// <summary>
        /// Reaches the server only through AudienceAddOrUpdateParameter.confContent, serialized as
        /// a string rather than posted as a nested object. Most of its fields are nullable or
        /// reference types, so fields left unset hold null.
        /// </summary>
        public class ConfContent
        {
            /// <summary>
            /// 配置版本号
            /// 至少3.3才支持传自主创建数据
            /// </summary>
            public Nullable<Int32> version { get; set; }

            /// <summary>
            /// 号码类型（1-明文微信openid）
            /// </summary>
            public Nullable<Int32> codeType { get; set; }

            /// <summary>
            /// 上传文件源文件名（自助创建）
            /// </summary>
            public string fileName { get; set; }

            /// <summary>
            /// 湖川临时路径，源uploadFiles下
            /// 111/1111.txt
            /// </summary>
            public string fileToken { get; set; }

            /// <summary>
            /// 去除非法后的总上传量（自助创建）
            /// </summary>
            public Nullable<Int32> uploadSize { get; set; }

            /// <summary>
            /// LBA广告主广告计划（废弃）
            /// </summary>
            public Int64[] campaignIds { get; set; }

            /// <summary>
            /// 基于动作类型：1-点击曝光行为，
            /// 2-微信移动互联广告数据，
            /// 3-利未耳分析数据，
            /// 4-AppStore加速器，
            /// 5-基于访问时间
            /// </summary>
            public Nullable<Int32> behavior { get; set; }

            /// <summary>
            /// 基于访问时间范围：1-明确时间范围，2-时间范围+时间区间
            /// </summary>
            public Nullable<Int32> timeRange { get; set; }

            /// <summary>
            /// LBA开始时间
            /// </summary>
            public Nullable<Int32> start { get; set; }

            /// <summary>
            /// LBA截止时间
            /// </summary>
            public Nullable<Int32> end { get; set; }

            /// <summary>
            /// 关键词逻辑关系（or，and）
            /// </summary>
            public string @operator { get; set; }

            /// <summary>
            /// 窗口值（为测试加速器）
            /// </summary>
            public Nullable<Int32> value { get; set; }

            /// <summary>
            /// 行业ID列表（为测试加速器）
            /// </summary>
            public Int32[] industryIds { get; set; }

            /// <summary>
            /// 热度阈值（为测试加速器）
            /// </summary>
            public Nullable<Int32> precision { get; set; }

            /// <summary>
            /// 配置条件（数组中数组为且关系，
            /// 数组顺序固定，无返回时留占
            /// 位，返回空）（废弃）
            /// </summary>
            public Int32[][] includeList { get; set; }

            /// <summary>
            /// 配置排除条件（同上）（废弃）
            /// </summary>
            public Int32[][] excludeList { get; set; }

            /// <summary>
            /// 行业ID（废弃）（新增）
            /// </summary>
            public Nullable<Int32> seedId { get; set; }

            /// <summary>
            /// 行业类型：0：APP下载人群包
            /// 1：官网访问人群包，2：小游戏
            /// </summary>
            public Nullable<Int32> seedType { get; set; }

            /// <summary>
            /// 种子配置（废弃）（新增）
            /// </summary>
            public string seedConf { get; set; }

            /// <summary>
            /// 定向配置按照是否定向过滤
            /// </summary>
            public TargetConf targetConf { get; set; }

            /// <summary>
            /// 定向之后号码数量（自助创建）
            /// </summary>
            public Nullable<Int32> audienceSize { get; set; }

            /// <summary>
            /// 推荐人群包ID列表（废弃）
            /// </summary>
            public Int32[] recommendedCrowdIds { get; set; }

            /// <summary>
            /// 组包合并类型0-创建，1-增量
            /// </summary>
            public Nullable<Int32> addType { get; set; }

            /// <summary>
            /// 关键词匹配范围-创建人群包，
            /// inscope限制关键词定向范围，
            /// outscope排除关键词定向范围
            /// </summary>
            public string matchType { get; set; }

            /// <summary>
            /// 关键词查询有效期-创建人群包
            /// </summary>
            public string keywordTimeDelta { get; set; }
        }

        /// <summary>
        /// Held in ConfContent.targetConf. deviceType is a string even though its codes are
        /// numbers, so the codes are passed as text such as "1". includeSeed is a plain Boolean, so
        /// it holds false unless it is set.
        /// </summary>
        public class TargetConf
        {
            /// <summary>
            /// 设备类型。0-苹果，1-安卓，2-全部
            /// </summary>
            public string deviceType { get; set; }

            /// <summary>
            /// 保留种子参数（true，false）
            /// </summary>
            public Boolean includeSeed { get; set; }
        }

        /// <summary>
        /// Item type of the crowdList in both the selection and the dedicated list responses. All
        /// three of its fields are non-nullable, unlike the fields of AudienceVO.
        /// </summary>
        public class RecommendedCrowdVO
        {
            /// <summary>
            /// 主键
            /// </summary>
            public Int32 id { get; set; }

            /// <summary>
            /// 组包展示名称
            /// </summary>
            public string showText { get; set; }

            /// <summary>
            /// 覆盖人数
            /// </summary>
            public Int32 coverage { get; set; }
        }


        /// <summary>
        /// Top level of the tree returned by getSelectionRecommendedCrowdGroupList; its
        /// groupLevel2List holds the next level down.
        /// </summary>
        public class RecommendedCrowdGroupLevel1VO
        {
            /// <summary>
            /// 精选专项定向包一级组名称
            /// </summary>
            public string name1 { get; set; }

            public GroupLevel2[] groupLevel2List { get; set; }
        }

        /// <summary>
        /// Entry type of the flat array returned by getDedicatedRecommendedCrowdGroupList.
        /// </summary>
        public class DedicatedRecommendedCrowdGroupVO
        {
            /// <summary>
            /// 专属定向包二级组ID（获取专属定向包列表时作为参数）
            /// </summary>
            public Int32 groupId { get; set; }

            /// <summary>
            /// 专属定向包组名称
            /// </summary>
            public string name { get; set; }
        }

        /// <summary>
        /// Middle level of the selection tree. It sits between RecommendedCrowdGroupLevel1VO and
        /// GroupLevel3.
        /// </summary>
        public class GroupLevel2
        {
            /// <summary>
            /// 二级组名称
            /// </summary>
            public string name2 { get; set; }

            public GroupLevel3[] groupLevel3List { get; set; }
        }

        /// <summary>
        /// Lowest level of the selection tree, and the only level of that tree that carries a
        /// groupId.
        /// </summary>
        public class GroupLevel3
        {
            /// <summary>
            /// 专属定向包二级组ID（获取专属定向包列表时作为参数）
            /// </summary>
            public Int32 groupId { get; set; }

            /// <summary>
            /// 附加组名称
            /// </summary>
            public string name3 { get; set; }
        }

        /// <summary>
        /// Declares no members; its only use here is as the type of
        /// AudiencesQueryParameter.sortType.
        /// </summary>
        public class SortType
        {
        }

        /// <summary>
        /// Body wrapper shared by addPackage and updatePackage, so both calls post the same shape.
        /// </summary>
        public class AddOrUpdatePackageRequest
        {
            public AudienceAddOrUpdateParameter audienceAddOrUpdateParameter { get; set; }
        }

        /// <summary>
        /// Response type of addPackage only. audiencePackageId is a non-nullable Int64.
        /// </summary>
        public class AddPackageRsponse
        {
            /// <summary>
            /// 组包ID
            /// </summary>
            public Int64 audiencePackageId { get; set; }
        }

        /// <summary>
        /// Returned by updatePackage, deletePackage and pushPackage, so all three report success
        /// through this single status field.
        /// </summary>
        public class OperPackageResponse
        {
            /// <summary>
            /// 操作执行是否成功
            /// </summary>
            public Boolean status { get; set; }
        }

        /// <summary>
        /// Shared by getPackageByPackageId, getAllPackage and queryPackage.
        /// </summary>
        public class GetPackageResponse
        {
            public AudienceVO[] audienceVOList { get; set; }
        }

        /// <summary>
        /// Response type of getAllPackageId. It carries only ids, with no package details.
        /// </summary>
        public class GetAllPackageIdResponse
        {
            public Int64[] audiencePackageIds { get; set; }
        }


        /// <summary>
        /// Response of getSelectionRecommendedCrowdGroupList. It holds the top level of the
        /// three-level tree.
        /// </summary>
        public class GetSelectionRecommendedCrowdGroupListResponse
        {
            public RecommendedCrowdGroupLevel1VO[] selectionGroupList { get; set; }
        }

        /// <summary>
        /// 获取专属定向包列表
        /// </summary>
        public class GetSelectionRecommendedCrowdListRequest
        {
            /// <summary>
            /// 精选专项定向包二级组ID
            /// </summary>
            public Int64 groupId { get; set; }
        }

        /// <summary>
        /// Response of getSelectionRecommendedCrowdList. It has the same shape as
        /// GetDedicatedRecommendedCrowdListRsponse.
        /// </summary>
        public class GetSelectionRecommendedCrowdListRsponse
        {
            public RecommendedCrowdVO[] crowdList { get; set; }
        }

        /// <summary>
        /// Response of getDedicatedRecommendedCrowdGroupList. It holds a flat list rather than a
        /// tree.
        /// </summary>
        public class GetDedicatedRecommendedCrowdGroupListRsponse
        {
            public DedicatedRecommendedCrowdGroupVO[] dedicatedGroupList { get; set; }
        }

        /// <summary>
        /// Response of getDedicatedRecommendedCrowdList. Its crowdList has the same item type as
        /// the selection response.
        /// </summary>
        public class GetDedicatedRecommendedCrowdListRsponse
        {
            public RecommendedCrowdVO[] crowdList { get; set; }
        }

    }
}
