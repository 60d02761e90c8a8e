/*
 * Wraps a set of advertising API operations (industries, packages, app and account search,
 * promotion titles, action text, audience packages, creative word packages, custom audiences and
 * data-source uploads) so that each one returns this library's own result and model types. Every
 * method passes two lambdas to an inherited Result or Results helper: the first builds a request
 * and calls ToolsService or DmpService with the account object `a`, and the second maps the API
 * response to a model. Request advertiser ids come from `a.accountId`, not from the caller's data.
 * Some methods then copy a successful result into DataManager, using Add, Update or Delete calls
 * that match the operation; the rest only return the mapped result.
 */
namespace QuaveNor.Toutiao
{
    using CustomAudience = QuaveNor.Model.CustomAudience;
    using DownloadItem = QuaveNor.Model.DownloadItem;
    using PackageItem = QuaveNor.Model.PackageItem;
    using ToolsAdIndustryGetItem = QuaveNor.Model.ToolsAdIndustryGetItem;
    using QuaveNor.Model;
    using System.Collections.Generic;
    using QuaveNor.Toutiao.Adapter;
    using QuaveNor.Toutiao.Api;
    using static QuaveNor.Toutiao.Api.DmpService;
    using static QuaveNor.Toutiao.Api.ToolsService;
    using System.Runtime.CompilerServices;
    using System.Linq;
    using ToolsAdIndustryGetRsp = QuaveNor.Toutiao.Api.ToolsService.ToolsAdIndustryGetRsp;
    using ToolsAdvertiserPackageGetRsp = QuaveNor.Toutiao.Api.ToolsService.ToolsAdvertiserPackageGetRsp;
    using ToolsProceduralPackageGetRsp = QuaveNor.Toutiao.Api.ToolsService.ToolsProceduralPackageGetRsp;
    using AudiencePackageGetFilter = QuaveNor.Toutiao.Api.ToolsService.AudiencePackageGetFilter;

    public partial class Material : BasicApiToutiao
    {
        /// <summary>
        /// NoInlining, used on every method here, stops the JIT from inlining them, so each keeps
        /// its own frame in stack traces. The fetched industries are also written to the local
        /// store, but only when the call returned at least one item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ToolsAdIndustryGetItem> GetAdIndustries(Auth auth, ToolsAdIndustryGet data)
        {
            // The adapter's list is converted with `?.ToArray()`, so a response without a list
            // maps to null Datas rather than an empty array; the check below has to handle both.
            var result = base.Results<ToolsAdIndustryGetRsp, ToolsAdIndustryGetItem>(auth, a => new ToolsService().tools_industry_get(a, new ToolsAdIndustryGetReq { type = data.Type, level = data.Level }), a => new AdapterMaterial.AdapterIndustry(a).list?.ToArray());
            // `default(int)` is 0, so this reads as "non-null and non-empty"; an empty page leaves
            // the store untouched.
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.ToolsIndustryInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DownloadItem> GetAdvertiserPackages(Auth auth, ToolsAdvertiserPackageGet data)
        {
            // Only paging is taken from the caller; the advertiser is always the authenticated
            // account, so one account's packages cannot be fetched with another account's auth.
            return base.Results<ToolsAdvertiserPackageGetRsp, DownloadItem>(auth, a => new ToolsService().tools_advertiser_package_get(a, new ToolsAdvertiserPackageGetReq { advertiser_id = a.accountId, page = data.Page, page_size = data.PageSize }), a => new AdapterMaterial.AdapterAdvertiserPackage(a).list?.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<QuaveNor.Model.ToolsAppSearchRsp> SearchApps(Auth auth, ToolsAppSearch data)
        {
            // The raw response is a list of API items, and each one is adapted on its own with
            // ToModel, unlike the methods that wrap the whole response in one adapter and read its
            // `list`.
            return base.Results<List<Api.ToolsService.ToolsAppSearchRsp>, QuaveNor.Model.ToolsAppSearchRsp>(auth, a => new ToolsService().tools_app_search(a, new ToolsAppSearchReq { advertiser_id = a.accountId, search_by = data.SearchBy, app_name = data.AppName, app_id = data.AppId }), a => a.Select(i => new AdapterMaterial.AdapterAppSearch(i).ToModel()).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PackageItem> GetProceduralPackages(Auth auth, ToolsProceduralPackage data)
        {
            // The plan id from the caller is sent as `ad_id`, along with an optional keyword and
            // the paging values.
            return base.Results<ToolsProceduralPackageGetRsp, PackageItem>(auth, a => new ToolsService().tools_procedural_package_get(a, new ToolsProceduralPackageGetReq { advertiser_id = a.accountId, ad_id = data.AdId, keyword = data.Keyword, page = data.Page, page_size = data.PageSize }), a => new AdapterMaterial.AdapterProceduralPackage(a).list?.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<QuaveNor.Model.ToolsIesAccountSearchItem> SearchIesAccounts(Auth auth, ToolsIesAccountSearch data)
        {
            // No field of `data` goes into the request; results depend only on the authenticated
            // account.
            return base.Results<List<Api.ToolsService.ToolsIesAccountSearchItem>, QuaveNor.Model.ToolsIesAccountSearchItem>(auth, a => new ToolsService().tools_ies_account_search(a, new ToolsIesAccountSearchReq { advertiser_id = a.accountId }), a => a.Select(i => new AdapterMaterial.AdapterIesAccountSearchItem(i).ToModel()).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsPromotionCard> GetPromotionCards(Auth auth, ToolsPromotionCardList data)
        {
            // The nullable enums are converted only when set (`TextType?.ApiName()`,
            // `ContentType?.ToString()`), so an unset value goes out as null rather than as a
            // default name. `PlanId` is sent as `ad_id`, and the result keeps only the response's
            // `list`.
            return base.Result<ToolsPromotionCardRsp, ToolsPromotionCard>(auth, a => new ToolsService().tools_promotion_card_recommend_title_get(a, new ToolsPromotionCardReq { advertiser_id = a.accountId, text_type = data.TextType?.ApiName(), ad_id = data.PlanId, industry_id = data.IndustryId, external_url = data.ExternalUrl, content_type = data.ContentType?.ToString() }), a => new ToolsPromotionCard { list = a.list });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<List<string>> CheckActionText(Auth auth, ToolsActionTextPack data)
        {
            // The mapper is the identity, so the string list from the API is returned as it is,
            // with nothing cached.
            return base.Result<List<string>, List<string>>(auth, a => new ToolsService().tools_action_text_get(a, new ToolsActionTextPackReq { advertiser_id = a.accountId, landing_type = data.LandingType?.ToString(), advanced_creative_type = data.AdvancedCreativeType?.ToString(), industry = data.Industry }), a => a);
        }

        #region 定向包/受众包

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AudiencePInfo> GetAudiencePackages(Auth auth, AudiencePackageList data)
        {
            // A filter object is sent only when the caller supplied one; otherwise `filtering`
            // stays null and the request carries no filter.
            AudiencePackageGetFilter filtering = null;
            if (data.Filtering != null)
            {
                filtering = new AudiencePackageGetFilter()
                {
                    delivery_range = data.Filtering.DeliveryRange,
                    landing_type = data.Filtering.LandingType
                };
            }
            // A response whose `audience_packages` is null maps to null Datas, which skips the
            // caching step below.
            var result = base.Results<AudiencePackageGetRsp, AudiencePInfo>(auth, a => new ToolsService().audience_package_get(a, new AudiencePackageGetReq { advertiser_id = a.accountId, filtering = filtering, page = data.Page, page_size = data.PageSize }), a => a.audience_packages?.Select(i => new AdapterMaterial.AdapterAudiencePackage(i).ToModel()).ToArray());
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.AudiencePackageInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> CreateAudiencePackage(Auth auth, AudienceEdit data)
        {
            // The request is built before the call, outside the lambda, so the adapter conversion
            // runs once even if the helper invokes the request lambda more than once.
            var audienceEdit = QuaveNor.Toutiao.Adapter.AdapterMaterial.AdapterAudiencePackage.ToReq(data);
            // The returned info comes from the caller's own input via ToInfo, with only the new
            // package id taken from the response. The cached entry therefore holds what was
            // submitted, not values echoed back by the API.
            var result = base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => new ToolsService().audience_package_create(a, audienceEdit), a => { var i = data.ToInfo(); i.AudiencePackageId = a.audience_package_id; return i; });
            if (result.Data != null)
            {
                // A single created package is wrapped in a one-element array to reuse the bulk add
                // method.
                DataManager.Methods.AudiencePackageInfo_AddArray(auth, new[] { result.Data });
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> UpdateAudiencePackage(Auth auth, AudienceEdit data)
        {
            var planEdit = QuaveNor.Toutiao.Adapter.AdapterMaterial.AdapterAudiencePackage.ToUpdateReq(data);
            // This mirrors the create path, but uses ToUpdateReq, and the result is stored with
            // UpdateArray so the existing cached entry is replaced instead of a new one being
            // added.
            var result = base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => new ToolsService().audience_package_update(a, planEdit), a => { var i = data.ToInfo(); i.AudiencePackageId = a.audience_package_id; return i; });
            if (result.Data != null)
            {
                DataManager.Methods.AudiencePackageInfo_UpdateArray(auth, new[] { result.Data });
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> DeleteAudiencePackage(Auth auth, AudienceEdit data)
        {
            // The delete response carries only the package id, so the returned info has nothing
            // else set.
            var result = base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => new ToolsService().audience_package_delete(a, new AudiencePackageDeleteReq { advertiser_id = a.accountId, audience_package_id = data.AudiencePackageId }), a => new AudiencePInfo { AudiencePackageId = a.audience_package_id });
            if (result.Data != null)
            {
                // The id is read from the response-built result rather than from `data`, so the
                // store drops whatever id the API confirmed.
                DataManager.Methods.AudiencePackages_DeleteArray(auth, result.Data.AudiencePackageId.Value);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> OpenAudiencePackage(Auth auth, AudienceEdit data)
        {
            // Binding changes which plans use the package, but nothing is written to the local
            // store. `PlanIds` in the result are copied from the request, not read from the
            // response.
            return base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => new ToolsService().audience_package_ad_bind(a, new AudiencePackageAdBindReq { advertiser_id = a.accountId, audience_package_id = data.AudiencePackageId, ad_ids = data.PlanIds }), a => new AudiencePInfo { AudiencePackageId = a.audience_package_id, PlanIds = data.PlanIds });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> CloseAudiencePackage(Auth auth, AudienceEdit data)
        {
            // This is the unbind counterpart of OpenAudiencePackage, with the same shape: only the
            // response id plus the requested plan ids come back, and the store is not touched.
            return base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => new ToolsService().audience_package_ad_unbind(a, new AudiencePackageAdUnBindReq { advertiser_id = a.accountId, audience_package_id = data.AudiencePackageId, ad_ids = data.PlanIds }), a => new AudiencePInfo { AudiencePackageId = a.audience_package_id, PlanIds = data.PlanIds });
        }

        #endregion

        #region 创意词包

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ToolsCreativeWordInfo> GetCreativeWords(Auth auth, ToolsCreativeWordEdit data)
        {
            // Words are selected by the caller's id list, and a null `creative_word` in the
            // response gives null Datas, so nothing is cached.
            var result = base.Results<ToolsCreativeWordSelectRsp, ToolsCreativeWordInfo>(auth, a => new ToolsService().tools_creative_word_select(a, new ToolsCreativeWordSelectReq { advertiser_id = a.accountId, creative_word_ids = data.CreativeWordIds }), a => a.creative_word?.Select(i => new AdapterMaterial.AdapterCreativeWord(i).ToModel()).ToArray());
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.CreativeWordInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsCreativeWordInfo> CreateCreativeWord(Auth auth, ToolsCreativeWordEdit data)
        {
            var audienceEdit = AdapterMaterial.AdapterCreativeWord.ToReq(data);
            // As with audience packages, the result is the caller's input with the new id filled
            // in from the response.
            var result = base.Result<ToolsCreativeWordCurrencyRsp, ToolsCreativeWordInfo>(auth, a => new ToolsService().tools_creative_word_create(a, audienceEdit), a => { var i = data.ToInfo(); i.CreativeWordId = a.creative_word_id; return i; });
            if (result.Data != null)
            {
                DataManager.Methods.CreativeWordInfo_AddArray(auth, new[] { result.Data });
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsCreativeWordInfo> UpdateCreativeWord(Auth auth, ToolsCreativeWordEdit data)
        {
            // Unlike create, the update request is assembled inline from five fields of `data`
            // rather than through an adapter.
            var result = base.Result<ToolsCreativeWordCurrencyRsp, ToolsCreativeWordInfo>(auth, a => new ToolsService().tools_creative_word_update(a, new ToolsCreativeWordUpdateReq { advertiser_id = a.accountId, creative_word_id = data.CreativeWordId, name = data.Name, default_word = data.DefaultWord, words = data.Words }), a => { var i = data.ToInfo(); i.CreativeWordId = a.creative_word_id; return i; });
            if (result.Data != null)
            {
                // A successful update replaces the cached creative word entry rather than adding a
                // new one.
                DataManager.Methods.CreativeWordsInfo_UpdateArray(auth, new[] { result.Data });
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsCreativeWordInfo> DeleteCreativeWord(Auth auth, ToolsCreativeWordEdit data)
        {
            // Only the deleted id is returned, and the store removes that id below.
            var result = base.Result<ToolsCreativeWordCurrencyRsp, ToolsCreativeWordInfo>(auth, a => new ToolsService().tools_creative_word_delete(a, new ToolsCreativeWordDeleteReq { advertiser_id = a.accountId, creative_word_id = data.CreativeWordId }), a => new ToolsCreativeWordInfo { CreativeWordId = a.creative_word_id });
            if (result.Data != null)
            {
                DataManager.Methods.CreativeWordsInfo_DeleteArray(auth, result.Data.CreativeWordId);
            }
            return result;
        }

        #endregion

        #region 自定义人群

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CustomAudience> GetCustomAudiences(Auth auth, DmpDataCustomAudience data)
        {
            // This paged listing, driven by select type, offset and limit, does not cache its
            // results; only ReadCustomAudiences below writes custom audiences to the store.
            return base.Results<DmpDataCustomAudienceRsp, CustomAudience>(auth, a => new DmpService().custom_audience_select(a, new DmpDataCustomAudienceSelectReq { advertiser_id = a.accountId, select_type = data.SelectType, offset = data.Offset, limit = data.Limit }), a => a.custom_audience_list?.Select(i => new AdapterMaterial.AdapterCustomAudience(i).ToModel()).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CustomAudience> ReadCustomAudiences(Auth auth, DmpDataCustomAudienceRead data)
        {
            // Reading by explicit ids caches the returned audiences when at least one came back.
            var result = base.Results<DmpDataCustomAudienceRsp, CustomAudience>(auth, a => new DmpService().custom_audience_read(a, new DmpDataCustomAudienceReadReq { advertiser_id = a.accountId, custom_audience_ids = data.CustomAudienceIds }), a => a.custom_audience_list?.Select(i => new AdapterMaterial.AdapterCustomAudience(i).ToModel()).ToArray());
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.CustomAudienceInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return PublishCustomAudience(Auth auth, DmpDataCustomAudiencePublish data)
        {
            // The `object` response is ignored by an empty mapper, so the caller only gets the
            // success or failure carried by Return.
            return base.Result<object>(auth, a => new DmpService().custom_audience_publish(a, new DmpDataCustomAudiencePublishReq { advertiser_id = a.accountId, custom_audience_id = data.CustomAudienceId }), a => { });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return PushCustomAudience(Auth auth, DmpDataCustomAudiencePushV2 data)
        {
            // Shares the audience with the listed target advertisers, and like publish, returns no
            // data.
            return base.Result<object>(auth, a => new DmpService().custom_audience_push_v2(a, new DmpDataCustomAudiencePushV2Req { advertiser_id = a.accountId, custom_audience_id = data.CustomAudienceId, target_advertiser_ids = data.TargetAdvertiserIds }), a => { });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> DeleteCustomAudience(Auth auth, DmpDataCustomAudiencePushV2 data)
        {
            // The input is the push type, but only its CustomAudienceId is read. The returned id
            // comes from the response and is then used to remove the entry from the store.
            var result = base.Result<DmpDataCustomAudienceDeleteRsp, DmpDataCustomAudienceDelete>(auth, a => new DmpService().custom_audience_delete(a, new DmpDataCustomAudienceDeleteReq { advertiser_id = a.accountId, custom_audience_id = data.CustomAudienceId }), a => new DmpDataCustomAudienceDelete { CustomAudienceId = a.custom_audience_id });
            if (result.Data != null)
            {
                DataManager.Methods.DmpDataCustomAudience_DeleteArray(auth, result.Data.CustomAudienceId);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> CreateLookalikeAudience(Auth auth, DmpDataCustomAudienceLookalike data)
        {
            // The platform enum and each app platform are turned into strings, and a null list or
            // null platform stays null. The DmpDataCustomAudienceDelete type is reused here only
            // to carry the new audience id.
            return base.Result<DmpDataCustomAudienceLookalikeRsp, DmpDataCustomAudienceDelete>(auth, a => new DmpService().custom_audience_lookalike(a, new DmpDataCustomAudienceLookalikeReq { advertiser_id = a.accountId, custom_audience_id = data.CustomAudienceId, tag = data.Tag, name = data.Name, lookalike_num = data.LookalikeNum, platform = data.Platform?.ToString(), is_contain_seed = data.IsContainSeed, app_platform = data.AppPlatform?.Select(x => x.ToString()).ToList() }), a => new DmpDataCustomAudienceDelete { CustomAudienceId = a.custom_audience_id });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> CreateCalcAudience(Auth auth, DmpDataCustomAudienceCalc data)
        {
            // Creates an audience from the audiences in `union_ids`, with a tag and name, and
            // returns the new id in the same id-holder type.
            return base.Result<DmpDataCustomAudienceCalcRsp, DmpDataCustomAudienceDelete>(auth, a => new DmpService().custom_audience_calc(a, new DmpDataCustomAudienceCalcReq { advertiser_id = a.accountId, tag = data.Tag, name = data.Name, union_ids = data.UnionIds }), a => new DmpDataCustomAudienceDelete { CustomAudienceId = a.custom_audience_id });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> CreateRuleAudience(Auth auth, DmpDataCustomAudienceRule data)
        {
            // The rule request is built entirely by the adapter, before the call.
            var audienceEdit = AdapterMaterial.AdapterCustomAudience.ToReq(data);
            return base.Result<DmpDataCustomAudienceRuleRsp, DmpDataCustomAudienceDelete>(auth, a => new DmpService().custom_audience_rule(a, audienceEdit), a => new DmpDataCustomAudienceDelete { CustomAudienceId = a.custom_audience_id });
        }

        #endregion

        #region 更新离线提升数据源

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataSourceFileUploadInfo> UploadDataSourceFile(Auth auth, DmpDataSourceFileUpload data)
        {
            // An id list takes precedence over File. When Idlist is set, the upload file is
            // built locally from those ids and sent in its place; otherwise the file the caller
            // names is sent with its signature.
            if (data.Idlist != null)
            {
                // The file is generated here from the id list, before the request lambda runs, so
                // it exists even if the upload later fails.
                var rData = FileManager.GetDmpFile(AdapterMaterial.GetIdItem(data.Idlist));
                // Nothing else from data is sent on this branch; only the generated file goes out.
                return base.Result<DmpDataSourceFileUploadRsp, DmpDataSourceFileUploadInfo>(auth, a => new DmpService().data_source_file_upload(a, new DmpDataSourceFileUploadReq { advertiser_id = a.accountId, file = rData }), a => new DmpDataSourceFileUploadInfo { FilePath = a.file_path });
            }
            else
            {
                // The caller's file and its signature are forwarded together, and only the stored
                // file path from the response is returned.
                return base.Result<DmpDataSourceFileUploadRsp, DmpDataSourceFileUploadInfo>(auth, a => new DmpService().data_source_file_upload(a, new DmpDataSourceFileUploadReq { advertiser_id = a.accountId, file = data.File, file_signature = data.FileSignature }), a => new DmpDataSourceFileUploadInfo { FilePath = a.file_path });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataSourceCreateInfo> CreateDataSource(Auth auth, DmpDataSourceCreate data)
        {
            // The file paths are expected to come from earlier uploads, and the source type enum
            // is sent as its name or as null. Only the new data source id is returned.
            return base.Result<DmpDataSourceCreateRsp, DmpDataSourceCreateInfo>(auth, a => new DmpService().data_source_create(a, new DmpDataSourceCreateReq { advertiser_id = a.accountId, data_source_name = data.DataSourceName, description = data.Description, data_format = data.DataFormat, file_storage_type = data.FileStorageType, file_paths = data.FilePaths, data_source_type = data.DataSourceType?.ToString() }), a => new DmpDataSourceCreateInfo { DataSourceId = a.data_source_id });
        }

        #endregion

    }
}
