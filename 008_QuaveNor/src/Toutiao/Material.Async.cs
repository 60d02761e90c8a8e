/*
 * Wraps a set of advertising tool, targeting, audience-data and data-source HTTP endpoints as
 * async methods on the partial Material class. Every method follows the same path. It builds a new
 * Request from the shared Options, gives it a path template that still holds the literal
 * {api_version} token, attaches the parameter object and sends it, with the SendAsync type
 * argument naming the response shape. It then raises any captured exception, turns a
 * service-reported error into an ApiException, and returns null when the payload is missing.
 * Payloads are returned as-is, copied into a small model holding one or two fields, or mapped item
 * by item through an Adapter class's ToModel. The aliases at the top bind names that exist both in
 * the model namespace and as nested types of the statically imported service classes, so
 * unqualified names mean model types unless the alias says otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Adapter.AdapterMaterial;
using static QuaveNor.Toutiao.Api.DmpService;
using static QuaveNor.Toutiao.Api.ToolsService;
using QuaveNor.Toutiao.Model;
using ToolsAppSearchRsp = QuaveNor.Model.ToolsAppSearchRsp;
using ToolsIesAccountSearchItem = QuaveNor.Model.ToolsIesAccountSearchItem;
using CustomAudience = QuaveNor.Model.CustomAudience;
using DmpDataSourceReadItem = QuaveNor.Model.DmpDataSourceReadItem;
using Keywrod = QuaveNor.Model.Keywrod;
using InterestTagsWord = QuaveNor.Model.InterestTagsWord;
using ToolsAwemeInfoSearchItem = QuaveNor.Model.ToolsAwemeInfoSearchItem;
using Author = QuaveNor.Model.Author;
using Categories = QuaveNor.Model.Categories;
using ToolsAwemeMultiLevelCategoryItem = QuaveNor.Toutiao.Api.ToolsService.ToolsAwemeMultiLevelCategoryItem;
using RitItem = QuaveNor.Model.RitItem;
using DpaMetaGetItem = QuaveNor.Model.DpaMetaGetItem;
using DpaCategoryItem = QuaveNor.Model.DpaCategoryItem;
using DpaCode = QuaveNor.Model.DpaCode;
using DpaTemplateItem = QuaveNor.Model.DpaTemplateItem;

namespace QuaveNor.Toutiao
{
    public partial class Material : BasicApiToutiao
    {
        #region 素材渠道

        #region 推荐视频
        /// <summary>
        /// 推荐视频 - 获取视频创意列表
        /// https://open.oceanengine.com/labels/7/docs/1698613458309128
        /// </summary>
        /// <returns></returns>
        public async Task<DownloadItem[]> AppAdvertiserPackageVideolistGetAsync(AppAdvertiserPackageVideoListGetParam param)
        {
            // Each call builds its own Request from the shared Options, so calls share no
            // per-request state and need no particular order. SetUrlTemplate receives a path in
            // which {api_version} is still a literal token, SetParamter attaches param, and the
            // type argument of SendAsync, here ToolsAdvertiserPackageGetRsp, decides what
            // ApiResponse.data is deserialized into.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/advertiser/package/videolist/get/")
                .SetParamter(param)
                .SendAsync<ToolsAdvertiserPackageGetRsp>();
            // A failure captured while sending is checked first and thrown unchanged. A caller
            // therefore sees that exception rather than an ApiException, and ApiResponse is not
            // read at all on this path.
            if (retobj.Exception != null)
                throw retobj.Exception;
            // IsError marks a reply that the service itself rejected. Its code, message and
            // request_id are copied into ApiException so a caller can match on the service's own
            // error code and quote the request id when tracing the call.
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // A missing data object and a missing list both return null rather than an empty
            // array, so callers must test for null. A list that is present but empty still goes on
            // to the adapter.
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.list == null)
                return null;

            // Here the whole data object is handed to a single AdapterAdvertiserPackage, not each
            // entry, and the list inside its ToModel result holds the converted items.
            var adp = new AdapterAdvertiserPackage(retobj.ApiResponse.data);
            // ToArray builds a new array from the converted list. An empty list therefore yields a
            // zero-length array, which callers can tell apart from the null returned above.
            return adp.ToModel().list.ToArray();
        }

        /// <summary>
        /// 抖音账号推荐 - 获取应用搜索结果
        /// https://open.oceanengine.com/labels/7/docs/1698954544118788
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsAppSearchRsp[]> ToolsAppSearchAsync(ToolsAppSearchParam param)
        {
            // SendAsync names Api.ToolsService.ToolsAppSearchRsp in full because the bare name
            // ToolsAppSearchRsp is aliased at the top to the model type this method returns. The
            // payload is a bare list with no wrapper object around it.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/app/search/")
                .SetParamter(param)
                .SendAsync<List<Api.ToolsService.ToolsAppSearchRsp>>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // Only a null list counts as no result here. An empty list passes through the loop
            // zero times and returns an empty array.
            if (retobj.ApiResponse.data == null)
                return null;
            // Each service item gets its own AdapterAppSearch and is converted in turn, so the
            // order is kept. For example, three items in the reply give an array of three models
            // at the same positions.
            var AdapterToolsAppSearchs = new List<ToolsAppSearchRsp>();
            foreach (var ToolAppSearch in retobj.ApiResponse.data)
            {
                AdapterToolsAppSearchs.Add(new AdapterAppSearch(ToolAppSearch).ToModel());
            }
            return AdapterToolsAppSearchs.ToArray();
        }
        /// <summary>
        /// 程序化创意 - 获取素材推荐创意列表
        /// https://open.oceanengine.com/labels/7/docs/1698611161548820
        /// </summary>
        /// <returns></returns>
        public async Task<PackageItem[]> ProceduralPackageRecommendgetAsync(ProceduralPackageRecommendgetParam param)
        {
            // This follows the same whole-object pattern as the video list method: one adapter
            // receives the entire data object and its list is returned.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/procedural/package/recommendget/")
                .SetParamter(param)
                .SendAsync<ToolsProceduralPackageGetRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // A reply with data but no list is treated the same as no data, so the adapter is
            // never built around a null list.
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.list == null)
                return null;

            // AdapterProceduralPackage converts the whole payload. Only the list of its ToModel
            // result is returned, and any other fields it carries are dropped.
            var adp = new AdapterProceduralPackage(retobj.ApiResponse.data);
            return adp.ToModel().list.ToArray();
        }

        #endregion



        /// <summary>
        /// 贴纸搜索 - 获取抖音贴纸搜索结果
        /// https://open.oceanengine.com/labels/7/docs/1698954523395588
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsIesAccountSearchItem[]> ToolsIesAccountSearchAsync(ToolsIesAccountSearchParam param)
        {
            // This overload takes only param. Two later overloads with the same name add an
            // EBehaviors path segment and return string or object, so the argument list alone
            // decides which endpoint a call reaches.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/ies_account/search/")
                .SetParamter(param)
                .SendAsync<List<Api.ToolsService.ToolsIesAccountSearchItem>>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // A null payload returns null. An empty list returns an empty array, as in the app
            // search method.
            if (retobj.ApiResponse.data == null)
                return null;
            // Conversion mirrors the app search method. AdapterIesAccountSearchItem maps each Api
            // item to the model type aliased at the top as ToolsIesAccountSearchItem.
            var iesAccountSearchItems = new List<ToolsIesAccountSearchItem>();
            foreach (var ToolAppSearch in retobj.ApiResponse.data)
            {
                iesAccountSearchItems.Add(new AdapterIesAccountSearchItem(ToolAppSearch).ToModel());
            }
            return iesAccountSearchItems.ToArray();
        }
        /// <summary>
        /// 程序化创意 - 推广卡片
        /// https://open.oceanengine.com/labels/7/docs/1698611441624087
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsPromotionCard> PromotionCardqueryAsync(PromotionCardqueryParam param)
        {
            // The promotion card reply is not run through an adapter. Its list field is assigned
            // directly into a new ToolsPromotionCard with no per-item conversion.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/promotion_card/query/")
                .SetParamter(param)
                .SendAsync<ToolsPromotionCardRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // Only data is tested. When data exists but its list is null, the caller still
            // receives a card object whose list is null.
            if (retobj.ApiResponse.data == null)
                return null;
            return new ToolsPromotionCard
            {
                list = retobj.ApiResponse.data.list
            };
        }

        /// <summary>
        /// 程序化创意 - 获取发布者
        /// https://open.oceanengine.com/labels/7/docs/1725099639850510
        /// </summary>
        /// <returns></returns>
        public async Task<List<string>> ProceduralTitleRecommendgetAsync(ProceduralTitleRecommendgetParam param)
        {
            // The payload is deserialized straight into List<string> and that same list is
            // returned. No adapter or copy is involved.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/procedural/title/recommendget/")
                .SetParamter(param)
                .SendAsync<List<string>>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }



        #region 定向包
        /// <summary>
        /// 定向包 - 获取定向包列表
        /// https://open.oceanengine.com/labels/7/docs/1698611820539910
        /// </summary>
        /// <returns></returns>
        public async Task<AudiencePInfo[]> AudiencePackageGetAsync(AudiencePackageGetParam param)
        {
            // Targeting package listing reads AudiencePackageGetRsp. Both data and its
            // audience_packages list must be present, otherwise null is returned.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/audience_package/get/")
                .SetParamter(param)
                .SendAsync<AudiencePackageGetRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.audience_packages == null)
                return null;
            // Each audience package becomes one AudiencePInfo through AdapterAudiencePackage. For
            // example, two packages in the reply produce a two-element array in the same order.
            var AudiencePackages = new List<AudiencePInfo>();
            foreach (var AudiencePackageItem in retobj.ApiResponse.data.audience_packages)
            {
                AudiencePackages.Add(new AdapterAudiencePackage(AudiencePackageItem).ToModel());
            }

            return AudiencePackages.ToArray();
        }


        /// <summary>
        /// 定向包 - 创建定向包
        /// https://open.oceanengine.com/labels/7/docs/1698612067862541
        /// </summary>
        /// <returns></returns>
        public async Task<AudiencePInfo> AudiencePackageCreateAsync(AudiencePackageCreateParam param)
        {
            // Create and update both read AudiencePackageCurrencyRsp. Only audience_package_id is
            // taken from the reply.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/audience_package/create/")
                .SetParamter(param)
                .SendAsync<AudiencePackageCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            // Only AudiencePackageId is set in the initializer. The caller gets the id and must
            // fetch the package through the list method for its other fields.
            return new AudiencePInfo
            {
                AudiencePackageId = retobj.ApiResponse.data.audience_package_id
            };
        }

        /// <summary>
        /// 定向包 - 修改定向包
        /// https://open.oceanengine.com/labels/7/docs/1698612092760077
        /// </summary>
        /// <returns></returns>
        public async Task<AudiencePInfo> AudiencePackageUpdateAsync(AudiencePackageUpdateParam param)
        {
            // This is the same as the create method except for the update path. The returned
            // AudiencePInfo again carries only the audience_package_id from the reply, not the
            // fields that were sent.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/audience_package/update/")
                .SetParamter(param)
                .SendAsync<AudiencePackageCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new AudiencePInfo
            {
                AudiencePackageId = retobj.ApiResponse.data.audience_package_id
            };
        }


        #endregion


        #region 创意词

        /// <summary>
        /// 创意词 - 获取创意词列表
        /// https://open.oceanengine.com/labels/7/docs/1698652947648526
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsCreativeWordInfo[]> ToolsCreativeWordSelectAsync(ToolsCreativeWordSelectParam param)
        {
            // Creative word listing reads ToolsCreativeWordSelectRsp. Both data and its
            // creative_word list are required before any conversion happens.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/creative_word/select/")
                .SetParamter(param)
                .SendAsync<ToolsCreativeWordSelectRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.creative_word == null)
                return null;

            // The list is given creative_word.Count as its initial capacity, so adding the
            // converted items never has to grow it. The null check above ensures Count can be read
            // here.
            var creativeWords = new List<ToolsCreativeWordInfo>(retobj.ApiResponse.data.creative_word.Count);
            foreach (var item in retobj.ApiResponse.data.creative_word)
            {
                // Each creative word is converted separately by AdapterCreativeWord. Items keep
                // their reply order.
                creativeWords.Add(new AdapterCreativeWord(item).ToModel());
            }

            return creativeWords.ToArray();
        }

        /// <summary>
        /// 创意词 - 创建创意词
        /// https://open.oceanengine.com/labels/7/docs/1698653030787085
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsCreativeWordInfo> ToolsCreativeWordCreateAsync(ToolsCreativeWordCreateParam param)
        {
            // Creation returns a model with only CreativeWordId set, taken from creative_word_id
            // in ToolsCreativeWordCurrencyRsp.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/creative_word/create/")
                .SetParamter(param)
                .SendAsync<ToolsCreativeWordCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;

            return new ToolsCreativeWordInfo
            {
                CreativeWordId = retobj.ApiResponse.data.creative_word_id
            };
        }

        /// <summary>
        /// 创意词 - 修改创意词
        /// https://open.oceanengine.com/labels/7/docs/1698653071721486
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsCreativeWordInfo> ToolsCreativeWordUpdateAsync(ToolsCreativeWordUpdateParam param)
        {
            // This matches the create method but uses the update path and the update parameter
            // type. Both read the same response type and fill only CreativeWordId.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/creative_word/update/")
                .SetParamter(param)
                .SendAsync<ToolsCreativeWordCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;

            return new ToolsCreativeWordInfo
            {
                CreativeWordId = retobj.ApiResponse.data.creative_word_id
            };
        }
        #endregion

        #region 人群包
        /// <summary>
        /// 人群包 - 获取自定义人群包列表
        /// https://open.oceanengine.com/labels/7/docs/1698653118612493
        /// </summary>
        /// <returns></returns>
        public async Task<CustomAudience[]> DmpDataCustomAudienceGetAsync(DmpDataCustomAudienceGetParams param)
        {
            // Custom audience listing reads DmpDataCustomAudienceRsp. The two detail methods below
            // read the same type.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/custom_audience/get/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.custom_audience_list == null)
                return null;

            // The list is pre-sized to the number of audiences. AdapterCustomAudience converts
            // each entry, and the two detail methods use the same adapter, so all three return
            // CustomAudience arrays of the same shape.
            var customAudiences = new List<CustomAudience>(retobj.ApiResponse.data.custom_audience_list.Count);
            foreach (var item in retobj.ApiResponse.data.custom_audience_list)
            {
                customAudiences.Add(new AdapterCustomAudience(item).ToModel());
            }

            return customAudiences.ToArray();
        }

        /// <summary>
        /// 人群包 - 获取人群包普通人群详情
        /// https://open.oceanengine.com/labels/7/docs/1698653156086797
        /// </summary>
        /// <returns></returns>
        public async Task<CustomAudience[]> DmpDataCustomAudienceDetailGetAsync(DmpDataCustomAudienceDetailRsp param)
        {
            // This reaches the same custom_audience/detail/get/ path with the same response type
            // and adapter as DmpDataCustomAudienceDetailget1Async. The two differ only in their
            // parameter types, and the type named DmpDataCustomAudienceDetailRsp is used here as
            // the input.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/custom_audience/detail/get/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // As in the listing method, a missing custom_audience_list returns null, while an
            // empty one returns an empty array.
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.custom_audience_list == null)
                return null;

            var customAudiences = new List<CustomAudience>(retobj.ApiResponse.data.custom_audience_list.Count);
            foreach (var item in retobj.ApiResponse.data.custom_audience_list)
            {
                customAudiences.Add(new AdapterCustomAudience(item).ToModel());
            }

            return customAudiences.ToArray();
        }

        /// <summary>
        /// 人群包 - 获取达人列表
        /// https://open.oceanengine.com/labels/7/docs/1725383360101485
        /// </summary>
        /// <returns></returns>
        public async Task<object> ToolsAwembrilaViaAsync(ToolsAwembrilaViaParam param)
        {
            // The path is tools/aweme/search/ and the reply is deserialized as object. Callers get
            // whatever untyped structure the Request's deserializer builds and must inspect it
            // themselves.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/aweme/search/")
                .SetParamter(param)
                .SendAsync<object>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            // A null payload returns null. Any non-null payload is returned without any check on
            // its contents.
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }

        /// <summary>
        /// 人群包 - 获取人群包达人详情
        /// https://open.oceanengine.com/labels/7/docs/1698653199751181
        /// </summary>
        /// <returns></returns>
        public async Task<CustomAudience[]> DmpDataCustomAudienceDetailget1Async(DmpDataCustomAudienceDetailget1Rsp param)
        {
            // This is identical in flow to DmpDataCustomAudienceDetailGetAsync. Only the parameter
            // type DmpDataCustomAudienceDetailget1Rsp differs, which decides what SetParamter
            // serializes.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/custom_audience/detail/get/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.custom_audience_list == null)
                return null;

            var customAudiences = new List<CustomAudience>(retobj.ApiResponse.data.custom_audience_list.Count);
            foreach (var item in retobj.ApiResponse.data.custom_audience_list)
            {
                customAudiences.Add(new AdapterCustomAudience(item).ToModel());
            }

            return customAudiences.ToArray();
        }

        /// <summary>
        /// 人群包 - 创建人群包-文件上传
        /// https://open.oceanengine.com/labels/7/docs/1698653231869004
        /// </summary>
        /// <returns></returns>
        public async Task CustomAudienceFileUploadAsync(object param)
        {
            // The Request is created with IsFileApi set to true, as in the data-source upload
            // methods further down. Each AddFormField call registers a form field name with a
            // content type: file_obj as octet-stream, req_type as JSON and creator as plain text.
            // Because param is typed object, nothing at compile time ties its members to these
            // field names.
            var retobj = await new Request(IsFileApi: true, options: Options)
                .SetUrlTemplate("/open_api/{api_version}/custom_audience/file/upload/")
                .SetParamter(param)
                .AddFormField("file_obj", EContentType.ApplicationOctetStream)
                .AddFormField("req_type", EContentType.ApplicationJson)
                .AddFormField("creator", EContentType.TextPlain)
                .SendAsync<object>();
            // There is no result to return, so finishing without a throw from this line or the
            // next is the only sign that the upload succeeded.
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
        }

        /// <summary>
        /// 人群包 - 删除人群包
        /// https://open.oceanengine.com/labels/7/docs/1698653287502854
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataCustomAudienceDelete> DmpDataCustomAudienceDeleteAsync(DmpDataCustomAudienceDeleteParam param)
        {
            // Deletion reads DmpDataCustomAudienceLookalikeRsp, the same response type as the
            // lookalike creation method below. It keeps only custom_audience_id.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/custom_audience/delete/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceLookalikeRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            // DmpDataCustomAudienceDelete serves here, and in the lookalike and rule methods
            // below, as a carrier for a single CustomAudienceId.
            return new DmpDataCustomAudienceDelete
            {
                CustomAudienceId = retobj.ApiResponse.data.custom_audience_id
            };
        }

        /// <summary>
        /// 拉新建议 - 拉新人群包创建
        /// https://open.oceanengine.com/labels/7/docs/1698653522319367
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataCustomAudienceDelete> DmpDataLookalikeCreationCustomAudienceCreateAsync(DmpDataLookalikeCreationCustomAudienceCreateParam param)
        {
            // Lookalike creation returns the new audience's id in the same
            // DmpDataCustomAudienceDelete model used by deletion, because both read
            // custom_audience_id from the same response type.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/lookalike_creation/custom_audience/create/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceLookalikeRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new DmpDataCustomAudienceDelete
            {
                CustomAudienceId = retobj.ApiResponse.data.custom_audience_id
            };
        }

        /// <summary>
        /// 拉新建议 - 拉新人群包计算
        /// https://open.oceanengine.com/labels/7/docs/1698653560145735
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataCustomAudienceDelete> DmpDataLookalikeCreationCustomAudienceCalcAsync(DmpDataLookalikeCreationCustomAudienceCalcParam param)
        {
            // The calc step reads its own DmpDataCustomAudienceCalcRsp. It still maps only
            // custom_audience_id into the same model type as creation and deletion.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/lookalike_creation/custom_audience/calc/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceCalcRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new DmpDataCustomAudienceDelete
            {
                CustomAudienceId = retobj.ApiResponse.data.custom_audience_id
            };
        }

        /// <summary>
        /// 拉新建议 - 获取达人拉新列表
        /// https://open.oceanengine.com/labels/7/docs/1698653596876813
        /// </summary>
        /// <returns></returns>
        public async Task<object> CreatorLookalikeSourceAsync(CreatorLookalikeSourceParam param)
        {
            // The method is declared to return object, but whenever data is present it builds a
            // DmpDataCustomAudienceDelete from custom_audience_id in DmpDataCustomAudienceRuleRsp.
            // The rule creation method reads the same type, and a caller can cast the result to
            // that model.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/creator_lookalike/source/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceRuleRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new DmpDataCustomAudienceDelete
            {
                CustomAudienceId = retobj.ApiResponse.data.custom_audience_id
            };
        }

        /// <summary>
        /// 拉新建议 - 创建人群包规则
        /// https://open.oceanengine.com/labels/7/docs/1712374778256398
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataCustomAudienceDelete> DmpDataLookalikeCreationCustomAudienceRuleCreateAsync(DmpDataLookalikeCreationCustomAudienceRuleCreateParam param)
        {
            // Rule creation reads DmpDataCustomAudienceRuleRsp and returns the resulting
            // custom_audience_id in the shared single-id model.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/lookalike_creation/custom_audience/rule/create/")
                .SetParamter(param)
                .SendAsync<DmpDataCustomAudienceRuleRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new DmpDataCustomAudienceDelete
            {
                CustomAudienceId = retobj.ApiResponse.data.custom_audience_id
            };
        }
        #endregion



        #region 数据源

        /// <summary>
        /// 数据源 - 文件上传(图片上传)
        /// https://open.oceanengine.com/labels/7/docs/1724051745947669
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataSourceFileUploadInfo> DmpDatasourceFileUploadAsync(DmpDatasourceFileUploadParam param)
        {
            // The name is spelled with a lowercase s in Datasource. It differs from
            // DmpDataSourceFileUploadAsync below only by that letter's case, and it takes a
            // different parameter type. It posts to dmp/datasource/file/upload/ with file_obj and
            // req_type parts, and adds no creator part, unlike the custom audience upload.
            var retobj = await new Request(IsFileApi: true, options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/datasource/file/upload/")
                .SetParamter(param)
                .AddFormField("file_obj", EContentType.ApplicationOctetStream)
                .AddFormField("req_type", EContentType.ApplicationJson)
                .SendAsync<DmpDataSourceFileUploadRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            // Only file_path is carried over, into FilePath. The uploaded content itself is not
            // echoed back to the caller.
            return new DmpDataSourceFileUploadInfo
            {
                FilePath = retobj.ApiResponse.data.file_path
            };
        }

        /// <summary>
        /// 数据源 - 数据上传-文件上传
        /// https://open.oceanengine.com/labels/7/docs/1698653623132249
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataSourceFileUploadInfo> DmpDataSourceFileUploadAsync(DmpDataSourceFileUploadParam param)
        {
            // DmpDataSourceFileUploadLeadFlowAsync below uses this same path, parameter type, form
            // fields and response handling. As written, the two methods send identical requests.
            var retobj = await new Request(IsFileApi: true, options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/datasource/data_source/file/upload/")
                .SetParamter(param)
                .AddFormField("file_obj", EContentType.ApplicationOctetStream)
                .AddFormField("req_type", EContentType.ApplicationJson)
                .SendAsync<DmpDataSourceFileUploadRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new DmpDataSourceFileUploadInfo
            {
                FilePath = retobj.ApiResponse.data.file_path
            };
        }

        /// <summary>
        /// 数据源 - 数据上传-文件上传-咨询/线索结果表上传
        /// https://open.oceanengine.com/labels/7/docs/1698653649436797
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataSourceFileUploadInfo> DmpDataSourceFileUploadLeadFlowAsync(DmpDataSourceFileUploadParam param)
        {
            // Nothing in the request marks this as a lead-flow upload. Any difference from
            // DmpDataSourceFileUploadAsync has to come from the contents of param.
            var retobj = await new Request(IsFileApi: true, options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/datasource/data_source/file/upload/")
                .SetParamter(param)
                .AddFormField("file_obj", EContentType.ApplicationOctetStream)
                .AddFormField("req_type", EContentType.ApplicationJson)
                .SendAsync<DmpDataSourceFileUploadRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            // Like the other data-source uploads, this returns only the file path reported by the
            // service.
            return new DmpDataSourceFileUploadInfo
            {
                FilePath = retobj.ApiResponse.data.file_path
            };
        }

        /// <summary>
        /// 数据源 - 数据上传-数据源创建
        /// https://open.oceanengine.com/labels/7/docs/1698653677175813
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataSourceCreateInfo> DmpDataSourceCreateAsync(DmpDataSourceCreateParam param)
        {
            // Data source creation reads DmpDataSourceCreateRsp and returns a model holding only
            // DataSourceId, taken from data_source_id.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data_source/create/")
                .SetParamter(param)
                .SendAsync<DmpDataSourceCreateRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new DmpDataSourceCreateInfo
            {
                DataSourceId = retobj.ApiResponse.data.data_source_id
            };
        }

        /// <summary>
        /// 数据源 - 数据上传-数据源修改
        /// https://open.oceanengine.com/labels/7/docs/1698653700107268
        /// </summary>
        /// <returns></returns>
        public async Task DmpDataSourceUpdateAsync(EDataSourceUpdateParType datasourceTag, DmpDataSourceUpdateParam param)
        {
            // The interpolated string doubles the braces so that {api_version} stays a literal
            // token while datasourceTag's enum member name becomes the last path segment. For
            // example, a member named abc makes the path end in update/abc/. A value with no
            // matching member would appear as its digits, because Enum.ToString falls back to the
            // number.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/dmp/data_source/update/{datasourceTag.ToString()}/")
                .SetParamter(param)
                .SendAsync<object>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            // Nothing is returned on success. As with the upload methods, completing without a
            // throw is the only result.
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
        }

        /// <summary>
        /// 数据源 - 数据上传-数据源读取
        /// https://open.oceanengine.com/labels/7/docs/1698653721258014
        /// </summary>
        /// <returns></returns>
        public async Task<DmpDataSourceReadItem[]> DmpDataSourceReadAsync(DmpDataSourceReadParam param)
        {
            // Data source reading needs both data and its data_list. Either one missing returns
            // null.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data_source/read/")
                .SetParamter(param)
                .SendAsync<DmpDataSourceReadRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null || retobj.ApiResponse.data.data_list == null)
                return null;

            // The list is pre-sized to data_list.Count, and AdapterSource maps each entry to a
            // DmpDataSourceReadItem in reply order.
            var items = new List<DmpDataSourceReadItem>(retobj.ApiResponse.data.data_list.Count);
            foreach (var item in retobj.ApiResponse.data.data_list)
            {
                items.Add(new AdapterSource(item).ToModel());
            }

            return items.ToArray();
        }
        #endregion
        #region 行为兴趣

        /// <summary>
        /// 行为兴趣 - 关键词 - 获取行业兴趣词分类信息
        /// https://open.oceanengine.com/labels/7/docs/1698399268183052
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsInterestActionCategory[]> ToolsInterestActionCategoryGetAsync(ToolsInterestActionCategoryGetParam param)
        {
            // This overload takes no scene argument and calls the base category/get/ path. The
            // overload below adds a scene segment and takes a different parameter type, and
            // argument types pick between them.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/interest_action/category/get/")
                .SetParamter(param)
                .SendAsync<List<ToolsInterestActionCategoryRsp>>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            // The bare list payload is converted item by item with AdapterToolsInterest, the same
            // adapter the scene overload uses, so both overloads return the same model type.
            var categories = new List<ToolsInterestActionCategory>();
            foreach (var item in retobj.ApiResponse.data)
            {
                categories.Add(new AdapterToolsInterest(item).ToModel());
            }
            return categories.ToArray();
        }

        /// <summary>
        /// 行为兴趣 - 关键词 - 获取系统选词
        /// https://open.oceanengine.com/labels/7/docs/1698653740720141
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsInterestActionCategory[]> ToolsInterestActionCategoryGetAsync(ToolsInterestActionInterestCategoryGetParam param, EActionScene a)
        {
            // Underscores in the scene's enum member name are replaced with hyphens before it goes
            // into the path. For example, a member named ab_cd yields category/get/ab-cd/. The
            // keyword, id2word and suggestion methods below insert the name unchanged.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/interest_action/category/get/{a.ToString().Replace('_', '-')}/")
                .SetParamter(param)
                .SendAsync<List<ToolsInterestActionCategoryRsp>>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var categories = new List<ToolsInterestActionCategory>();
            foreach (var item in retobj.ApiResponse.data)
            {
                categories.Add(new AdapterToolsInterest(item).ToModel());
            }
            return categories.ToArray();
        }

        /// <summary>
        /// 行为兴趣 - 关键词 - 获取关键词与兴趣词的匹配度
        /// https://open.oceanengine.com/labels/7/docs/1702624014043148
        /// </summary>
        /// <returns></returns>
        public async Task<Keywrod[]> ToolsInterestActionInterestKeywordAnalyzeAsync(ToolsInterestActionInterestKeywordAnalyzeParam param, EActionScene a)
        {
            // The scene's member name is inserted unchanged between interest_keyword/ and
            // /analyze/. The response type is ToolsInterestActionInterestKeywordRsp.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/interest_action/interest_keyword/{a.ToString()}/analyze/")
                .SetParamter(param)
                .SendAsync<ToolsInterestActionInterestKeywordRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var keywrods = new List<Keywrod>();
            // Entries in data.list are mapped through AdapterToolsInterestKeyword. The action
            // keyword and keyword suggestion methods share this adapter, so all three return
            // Keywrod models.
            foreach (var keywrod in retobj.ApiResponse.data.list)
            {
                keywrods.Add(new AdapterToolsInterestKeyword(keywrod).ToModel());
            }
            return keywrods.ToArray();
        }

        /// <summary>
        /// 行为兴趣 - 关键词 - 获取行为关键词匹配度
        /// https://open.oceanengine.com/labels/7/docs/1702624041230346
        /// </summary>
        /// <returns></returns>
        public async Task<Keywrod[]> ToolsInterestActionActionKeywordAnalyzeAsync(ToolsInterestActionActionKeywordAnalyzeParam param, EActionScene a)
        {
            // The flow is the same as the interest keyword method but uses the action_keyword path
            // and ToolsInterestActionActionKeywordRsp. The scene name again goes in without any
            // character replacement.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/interest_action/action_keyword/{a.ToString()}/analyze/")
                .SetParamter(param)
                .SendAsync<ToolsInterestActionActionKeywordRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var keywrods = new List<Keywrod>();
            foreach (var keywrod in retobj.ApiResponse.data.list)
            {
                keywrods.Add(new AdapterToolsInterestKeyword(keywrod).ToModel());
            }
            return keywrods.ToArray();
        }

        /// <summary>
        /// 行为兴趣 - 关键词 - 获取全部id2word映射
        /// https://open.oceanengine.com/labels/7/docs/1698653839509014
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsInterestActionId2wordInfo[]> ToolsInterestActionId2wordGetAsync(ToolsInterestActionId2wordGetParam param, EActionScene a)
        {
            // Here the scene name forms the last path segment after id2word/get/, inserted
            // unchanged.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/interest_action/id2word/get/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsInterestActionId2wordRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            // The single data object becomes one model, and the one-element list turns it into an
            // array of length 1. Callers therefore get either null or exactly one element.
            var toolsInterestActionId2wordInfos = new List<ToolsInterestActionId2wordInfo>
            {
                new AdapterToolsActionId2word(retobj.ApiResponse.data).ToModel()
            };
            return toolsInterestActionId2wordInfos.ToArray();

        }

        /// <summary>
        /// 行为兴趣 - 关键词 - 获取行业关键词推荐词
        /// https://open.oceanengine.com/labels/7/docs/1698436793995268
        /// </summary>
        /// <returns></returns>
        public async Task<Keywrod[]> ToolsInterestActionKeywordSuggestAnalyzeAsync(ToolsInterestActionKeywordSuggestAnalyzeParam param, EActionScene a)
        {
            // The scene name sits between keyword/suggest/ and /analyze/. The reply type is
            // ToolsInterestActionKeywordSuggestRsp.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/interest_action/keyword/suggest/{a.ToString()}/analyze/")
                .SetParamter(param)
                .SendAsync<ToolsInterestActionKeywordSuggestRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var keywrods = new List<Keywrod>();
            // Items are read from data.keywords rather than data.list, and are mapped by the same
            // keyword adapter as the two analyze methods above.
            foreach (var keywrod in retobj.ApiResponse.data.keywords)
            {
                keywrods.Add(new AdapterToolsInterestKeyword(keywrod).ToModel());
            }
            return keywrods.ToArray();
        }

        #endregion

        /// <summary>
        /// 行为兴趣 - 标签 - 获取选中的兴趣标签
        /// https://open.oceanengine.com/labels/7/docs/1698653951050765
        /// </summary>
        /// <returns></returns>
        public async Task<InterestTagsInfo[]> ToolsInterestTagsSelectAsync(ToolsInterestTagsSelectParam param)
        {
            // Interest tag selection reads ToolsInterestTagsSelectRsp. Only data is tested before
            // the loop.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/interest_tags/select/")
                .SetParamter(param)
                .SendAsync<ToolsInterestTagsSelectRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var interestTagsInfos = new List<InterestTagsInfo>();
            // Each entry in data.list becomes an InterestTagsInfo through AdapterToolsTagsSelect.
            foreach (var interestTagsInfo in retobj.ApiResponse.data.list)
            {
                interestTagsInfos.Add(new AdapterToolsTagsSelect(interestTagsInfo).ToModel());
            }
            return interestTagsInfos.ToArray();
        }

        /// <summary>
        /// 行为兴趣 - 标签 - 通过标签获取标签列表
        /// https://open.oceanengine.com/labels/7/docs/1698653970595858
        /// </summary>
        /// <returns></returns>
        public async Task<List<InterestTagsWord>> ToolsInterestTagsSearchAsync(ToolsInterestTagsSearchParam param)
        {
            // InterestTagsWord resolves to the model type through the alias at the top, so the
            // reply is deserialized directly into model objects. No adapter is used.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/interest_tags/search/")
                .SetParamter(param)
                .SendAsync<List<InterestTagsWord>>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;

            // The deserialized list itself is returned. An empty reply list reaches the caller as
            // an empty list, not as null.
            return retobj.ApiResponse.data;
        }

        /// <summary>
        /// 行为兴趣 - 标签 - 获取id到word映射
        /// https://open.oceanengine.com/labels/7/docs/1698653999613191
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsInterestTagsid2WordInfo> ToolsInterestTagsId2wordAsync(ToolsInterestTagsId2wordParam param)
        {
            // Only id_word_dict is copied, into WordIdDict. The dictionary is assigned rather than
            // rebuilt.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/interest_tags/id2word/")
                .SetParamter(param)
                .SendAsync<ToolsInterestTagsId2wordRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new ToolsInterestTagsid2WordInfo
            {
                WordIdDict = retobj.ApiResponse.data.id_word_dict
            };
        }
        /// <summary>
        /// 行为兴趣 - 标签 - 获取word到id映射
        /// https://open.oceanengine.com/labels/7/docs/1698654030671885
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsInterestTagsWord2idInfo> ToolsInterestTagsWord2idAsync(ToolsInterestTagsWord2idParam param)
        {
            // Two fields carry over from ToolsInterestTagsWord2idRsp: word_id_dict into WordIdDict
            // and word_ids into WordIds.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/interest_tags/word2id/")
                .SetParamter(param)
                .SendAsync<ToolsInterestTagsWord2idRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new ToolsInterestTagsWord2idInfo
            {
                WordIdDict = retobj.ApiResponse.data.word_id_dict,
                WordIds = retobj.ApiResponse.data.word_ids
            };
        }


        /// <summary>
        /// 发布者 - 获取发布者id
        /// https://open.oceanengine.com/labels/7/docs/1725068717748238
        /// </summary>
        /// <returns></returns>
        public async Task<string> ToolsIesAccountSearchAsync(ToolsIesAccountSearchParam param, EBehaviors a)
        {
            // This overload appends the behaviour enum's member name to ies_account/search/ and
            // returns the payload deserialized as string. The ToolsIesAccountSearchParam1 overload
            // below reaches the same path but returns the untyped object.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/ies_account/search/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<string>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }
        /// <summary>
        /// 发布者 - 获取贴纸ID
        /// https://open.oceanengine.com/labels/7/docs/1725068872521729
        /// </summary>
        /// <returns></returns>
        public async Task<object> ToolsIesAccountSearchAsync(ToolsIesAccountSearchParam1 param, EBehaviors a)
        {
            // This overload is chosen by the ToolsIesAccountSearchParam1 parameter type. It hands
            // back the payload as object with no mapping, so callers must interpret its structure.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/ies_account/search/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<object>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }

        /// <summary>
        /// 定向包 - 获取达人定向包列表
        /// https://open.oceanengine.com/labels/7/docs/1698399313954828
        /// </summary>
        /// <returns></returns>
        public async Task<ToolsAwemeInfoSearchItem[]> ToolsAwemeInfoSearchAsync(ToolsAwemeInfoSearchParam param, EBehaviors a)
        {
            // The behaviour name follows aweme_info/search/. Each entry in data.list becomes a
            // ToolsAwemeInfoSearchItem model through AdapterAwemeInfoSearch.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_info/search/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsAwemeInfoSearchRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;

            var toolsAwemeInfoSearchs = new List<ToolsAwemeInfoSearchItem>();
            foreach (var toolsAwemeInfoSearch in retobj.ApiResponse.data.list)
            {
                toolsAwemeInfoSearchs.Add(new AdapterAwemeInfoSearch(toolsAwemeInfoSearch).ToModel());
            }
            return toolsAwemeInfoSearchs.ToArray();
        }

        /// <summary>
        /// 定向包 - 获取定向包列表
        /// https://open.oceanengine.com/labels/7/docs/1698399547186203
        /// </summary>
        /// <returns></returns>
        public async Task<Author[]> ToolsAwemeSimilarAuthorSearchAsync(ToolsAwemeSimilarAuthorSearchParam param, EBehaviors a)
        {
            // This overload maps the authors with AdapterSimilarAuthorSearchAd. The
            // ToolsAwemeSimilarAuthorSearchParam1 overload uses the same path and response type
            // but maps with AdapterAuthor, so the two overloads can fill Author differently.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_similar_author/search/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsAwemeSimilarAuthorSearchRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var similarAuthorSearchAds = new List<Author>();
            // Authors are read from data.authors in reply order. An empty authors list yields an
            // empty array.
            foreach (var similarAuthorSearchAd in retobj.ApiResponse.data.authors)
            {
                similarAuthorSearchAds.Add(new AdapterSimilarAuthorSearchAd(similarAuthorSearchAd).ToModel());
            }
            return similarAuthorSearchAds.ToArray();
        }

        /// <summary>
        /// 行为兴趣 - 内容多级目录 - 获取多级目录内容
        /// https://open.oceanengine.com/labels/7/docs/1698654065251340
        /// </summary>
        /// <returns></returns>
        public async Task<object> ToolsAwemeMultiLevelCategoryAsync(ToolsAwemeMultiLevelCategoryParam param, EBehaviors a)
        {
            // This overload returns the untyped payload. The ToolsAwemeMultiLevelCategoryParam1
            // overload on the same path deserializes into ToolsAwemeMultiLevelCategoryItem and
            // maps its categories instead.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_multi_level_category/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<object>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }


        /// <summary>
        /// 拉新 - 获取指定条件的种子作者
        /// https://open.oceanengine.com/labels/7/docs/1698654105693196
        /// </summary>
        /// <returns></returns>
        public async Task<Author[]> ToolsAwemeSimilarAuthorSearchAsync(ToolsAwemeSimilarAuthorSearchParam1 param, EBehaviors a)
        {
            // Only the parameter type separates this overload from the one above on the
            // aweme_similar_author/search/ path. Here each author is converted by AdapterAuthor.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_similar_author/search/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsAwemeSimilarAuthorSearchRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var similarAuthorSearchAds = new List<Author>();
            foreach (var similarAuthorSearchAd in retobj.ApiResponse.data.authors)
            {
                similarAuthorSearchAds.Add(new AdapterAuthor(similarAuthorSearchAd).ToModel());
            }
            return similarAuthorSearchAds.ToArray();
        }

        /// <summary>
        /// 拉新 - 获取指定条件的种子作者（废弃）
        /// https://open.oceanengine.com/labels/7/docs/1702624440334347
        /// </summary>
        /// <returns></returns>
        public async Task<Author[]> ToolsAwemeSimilarAuthorAiSearchAsync(ToolsAwemeSimilarAuthorSearch1Param param, EBehaviors a)
        {
            // The aisearch path is shared by two overloads that differ only in parameter type,
            // ToolsAwemeSimilarAuthorSearch1Param here and ToolsAwemeSimilarAuthorSearch2Param
            // further down. Both map authors through AdapterAuthor.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_similar_author/aisearch/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsAwemeSimilarAuthorSearchRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var similarAuthorSearchAds = new List<Author>();
            foreach (var similarAuthorSearchAd in retobj.ApiResponse.data.authors)
            {
                similarAuthorSearchAds.Add(new AdapterAuthor(similarAuthorSearchAd).ToModel());
            }
            return similarAuthorSearchAds.ToArray();
        }

        /// <summary>
        /// 定向包 - 获取多级目录内容
        /// https://open.oceanengine.com/labels/7/docs/1698399515593739
        /// </summary>
        /// <returns></returns>
        public async Task<Categories[]> ToolsAwemeMultiLevelCategoryAsync(ToolsAwemeMultiLevelCategoryParam1 param, EBehaviors a)
        {
            // ToolsAwemeMultiLevelCategoryItem is aliased to the nested Api type, so
            // data.categories holds Api objects that AdapterCategories converts into Categories
            // models.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_multi_level_category/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsAwemeMultiLevelCategoryItem>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var categorieContents = new List<Categories>();
            // Each category entry becomes one Categories model in reply order.
            foreach (var categorieContent in retobj.ApiResponse.data.categories)
            {
                categorieContents.Add(new AdapterCategories(categorieContent).ToModel());
            }
            return categorieContents.ToArray();
        }

        /// <summary>
        /// 抖音贴纸搜索 - 获取贴纸credential
        /// https://open.oceanengine.com/api-explore/toutiao/2/tools/interest_tags/select
        /// </summary>
        /// <returns></returns>
        public async Task<Author[]> ToolsAwemeSimilarAuthorAiSearchAsync(ToolsAwemeSimilarAuthorSearch2Param param, EBehaviors a)
        {
            // This reaches the same aisearch path, response type and adapter as the
            // ToolsAwemeSimilarAuthorSearch1Param overload. The two requests differ only in what
            // the parameter object serializes.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate($"/open_api/{{api_version}}/tools/aweme_similar_author/aisearch/{a.ToString()}/")
                .SetParamter(param)
                .SendAsync<ToolsAwemeSimilarAuthorSearchRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var similarAuthorSearchAds = new List<Author>();
            foreach (var similarAuthorSearchAd in retobj.ApiResponse.data.authors)
            {
                similarAuthorSearchAds.Add(new AdapterAuthor(similarAuthorSearchAd).ToModel());
            }
            return similarAuthorSearchAds.ToArray();
        }


        /// <summary>
        /// 数联网创建招投标 - 获取筹划字节跳动关联组合包
        /// https://open.oceanengine.com/labels/7/docs/1698399549525002
        /// </summary>
        /// <returns></returns>
        public async Task<FlowPackageInfo[]> ToolsUnionFlowPackageGetAsync(ToolsUnionFlowPackageGetParam param)
        {
            // Package listing reads ToolsUnionFlowPackageGetRsp. The create, update and apply
            // methods below read a shared response type instead.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/union_flow_package/get/")
                .SetParamter(param)
                .SendAsync<ToolsUnionFlowPackageGetRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var unionFlowPackageGets = new List<FlowPackageInfo>();
            // Each entry in data.list is converted by AdapterUnionFlowPackage into a
            // FlowPackageInfo.
            foreach (var unionFlowPackageGet in retobj.ApiResponse.data.list)
            {
                unionFlowPackageGets.Add(new AdapterUnionFlowPackage(unionFlowPackageGet).ToModel());
            }
            return unionFlowPackageGets.ToArray();
        }

        /// <summary>
        /// 数联网创建招投标 - 创建数联网关联组合包
        /// https://open.oceanengine.com/labels/7/docs/1698399580501003
        /// </summary>
        /// <returns></returns>
        public async Task<FlowPackageInfo> ToolsUnionFlowPackageCreateAsync(ToolsUnionFlowPackageCreateParam param)
        {
            // Create, update and apply all read ToolsUnionFlowPackageCurrencyRsp and return a
            // FlowPackageInfo with only FlowPackageId set, taken from flow_package_id.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/union_flow_package/create/")
                .SetParamter(param)
                .SendAsync<ToolsUnionFlowPackageCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new FlowPackageInfo
            {
                FlowPackageId = retobj.ApiResponse.data.flow_package_id
            };
        }

        /// <summary>
        /// 数联网创建招投标 - 修改数联网关联组合包
        /// https://open.oceanengine.com/labels/7/docs/1698399611807756
        /// </summary>
        /// <returns></returns>
        public async Task<FlowPackageInfo> ToolsUnionFlowPackageUpdateAsync(ToolsUnionFlowPackageUpdateParam param)
        {
            // This differs from the create method only in its path and parameter type. The result
            // again carries just the package id.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/union_flow_package/update/")
                .SetParamter(param)
                .SendAsync<ToolsUnionFlowPackageCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new FlowPackageInfo
            {
                FlowPackageId = retobj.ApiResponse.data.flow_package_id
            };
        }

        /// <summary>
        /// 数联网创建招投标 - 将组合包应用到广告组
        /// https://open.oceanengine.com/labels/7/docs/1698399673028619
        /// </summary>
        /// <returns></returns>
        public async Task<FlowPackageInfo> ToolsUnionFlowPackageApplyAsync(ToolsUnionFlowPackageApplyParam param)
        {
            // Applying a package to ad groups returns the same single-id FlowPackageInfo. The
            // reply handling shown here does not report anything about the ad groups.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/union_flow_package/apply/")
                .SetParamter(param)
                .SendAsync<ToolsUnionFlowPackageCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return new FlowPackageInfo
            {
                FlowPackageId = retobj.ApiResponse.data.flow_package_id
            };
        }

        /// <summary>
        /// 数联网创建招投标 - 根据组合包ID获取上线时间
        /// https://open.oceanengine.com/labels/7/docs/1698399710071820
        /// </summary>
        /// <returns></returns>
        public async Task<RitItem[]> ToolsUnionFlowPackageReportAsync(ToolsUnionFlowPackageReportParam param)
        {
            // Report rows come from data.list of ToolsUnionFlowPackageReportRsp and are mapped to
            // RitItem models by AdapterUnionFlowPackageReport.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/union_flow_package/report/")
                .SetParamter(param)
                .SendAsync<ToolsUnionFlowPackageReportRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var unionFlowPackageReports = new List<RitItem>();
            foreach (var unionFlowPackageReport in retobj.ApiResponse.data.list)
            {
                unionFlowPackageReports.Add(new AdapterUnionFlowPackageReport(unionFlowPackageReport).ToModel());
            }
            return unionFlowPackageReports.ToArray();
        }


        /// <summary>
        /// 根据广告计划获取地域行为别名
        /// https://open.oceanengine.com/labels/7/docs/1698399751277579
        /// </summary>
        /// <returns></returns>
        public async Task<object> ToolsDpaMetaGetAsync(ToolsDpaMetaGetParam param)
        {
            // Both ToolsDpaMetaGetAsync overloads call tools/dpa_meta/get/. This one is chosen by
            // a ToolsDpaMetaGetParam argument and returns the untyped data.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/dpa_meta/get/")
                .SetParamter(param)
                .SendAsync<object>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }

        /// <summary>
        /// 获取DPA行为列表
        /// https://open.oceanengine.com/labels/7/docs/1698399835603083
        /// </summary>
        /// <returns></returns>
        public async Task<DpaMetaGetItem[]> ToolsDpaMetaGetAsync(ToolsDpaMetaGetParam1 param)
        {
            // The ToolsDpaMetaGetParam1 overload deserializes DpaMetaGetRsp and maps each entry in
            // data.list through AdapterDpaMetaGetItem.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/dpa_meta/get/")
                .SetParamter(param)
                .SendAsync<DpaMetaGetRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var dpaMetaters = new List<DpaMetaGetItem>();
            foreach (var dpaMetater in retobj.ApiResponse.data.list)
            {
                dpaMetaters.Add(new AdapterDpaMetaGetItem(dpaMetater).ToModel());
            }
            return dpaMetaters.ToArray();
        }

        /// <summary>
        /// 获取电商类目表
        /// https://open.oceanengine.com/labels/7/docs/1698399870708747
        /// </summary>
        /// <returns></returns>
        public async Task<DpaCategoryItem[]> ToolsDpaCategoryGetAsync(ToolsDpaCategoryGetParam param)
        {
            // The category table reply is read as DpaCategoryGetRsp. Each list entry becomes a
            // DpaCategoryItem through AdapterDpaCategoryItem.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/dpa_category/get/")
                .SetParamter(param)
                .SendAsync<DpaCategoryGetRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var dpaCategoryGetRsps = new List<DpaCategoryItem>();
            foreach (var dpaCategoryGetRsp in retobj.ApiResponse.data.list)
            {
                dpaCategoryGetRsps.Add(new AdapterDpaCategoryItem(dpaCategoryGetRsp).ToModel());
            }
            return dpaCategoryGetRsps.ToArray();
        }

        /// <summary>
        /// 获取广告账户可选择的DPA行为列表
        /// https://open.oceanengine.com/labels/7/docs/1698399987017739
        /// </summary>
        /// <returns></returns>
        public async Task<DpaCode[]> DpaBehaviourAvailablesAsync(DpaBehaviourAvailablesParam param)
        {
            // The path ends in dpa_behaviour/available/page/get/, which is longer than the method
            // name suggests. Each entry in data.list becomes a DpaCode through
            // AdapterDpaBehaviourAvailables.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/dpa_behaviour/available/page/get/")
                .SetParamter(param)
                .SendAsync<DpaBehaviourAvailablesRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var dpaCodes = new List<DpaCode>();
            foreach (var dpaCode in retobj.ApiResponse.data.list)
            {
                dpaCodes.Add(new AdapterDpaBehaviourAvailables(dpaCode).ToModel());
            }
            return dpaCodes.ToArray();
        }

        /// <summary>
        /// DPA-广告计划操作
        /// https://open.oceanengine.com/labels/7/docs/1698400122288140
        /// </summary>
        /// <returns></returns>
        public async Task<object> Dmp_Data_LookalikeCreation_Custom_AudienceReadAsync(object param)
        {
            // param is typed object, and the reply is read as ToolsUnionFlowPackageCurrencyRsp,
            // the type used by the flow package create, update and apply methods. The data object
            // is returned as object without any mapping.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/dmp/data/lookalike_creation/custom_audience/read/")
                .SetParamter(param)
                .SendAsync<ToolsUnionFlowPackageCurrencyRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            return retobj.ApiResponse.data;
        }

        /// <summary>
        /// DPA-查询场景词表
        /// https://open.oceanengine.com/labels/7/docs/1698400094380106
        /// </summary>
        /// <returns></returns>
        public async Task<DpaTemplateItem[]> DpaTemplateGetAsync(DpaTemplateGetParam param)
        {
            // Template lookup reads DpaTemplateGetRsp. Only data is tested before its list is
            // walked.
            var retobj = await new Request(options: Options)
                .SetUrlTemplate("/open_api/{api_version}/tools/dpa_template/get/")
                .SetParamter(param)
                .SendAsync<DpaTemplateGetRsp>();
            if (retobj.Exception != null)
                throw retobj.Exception;
            if (retobj.IsError)
                throw new ApiException(retobj.ApiResponse.code, retobj.ApiResponse.message, retobj.ApiResponse.request_id);
            if (retobj.ApiResponse.data == null)
                return null;
            var dpaTemplates = new List<DpaTemplateItem>();
            // Each template entry becomes a DpaTemplateItem through AdapterDpaTemplate, in reply
            // order.
            foreach (var dpaTemplate in retobj.ApiResponse.data.list)
            {
                dpaTemplates.Add(new AdapterDpaTemplate(dpaTemplate).ToModel());
            }
            return dpaTemplates.ToArray();
        }
        #endregion
    }
}
