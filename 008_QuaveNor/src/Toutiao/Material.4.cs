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

    public partial class Material : BasicApiToutiao
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ToolsAdIndustryGetItem> GetAdIndustries(Auth auth, ToolsAdIndustryGet data)
        {
            var result = base.Results<ToolsAdIndustryGetRsp, ToolsAdIndustryGetItem>(auth, a => a.ToolsAdIndustryGet(data), a => a.Datas);
            // The cache is written only when the platform returns at least one item. An empty or
            // failed lookup leaves earlier cached industries in place and does not clear them.
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.ToolsIndustryInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DownloadItem> GetAdvertiserPackages(Auth auth, ToolsAdvertiserPackageGet data)
        {
            // Advertiser packages are passed straight through and are not cached.
            return base.Results<ToolsAdvertiserPackageGetRsp, DownloadItem>(auth, a => a.ToolsAdvertiserPackageGet(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<QuaveNor.Model.ToolsAppSearchRsp> SearchApps(Auth auth, ToolsAppSearch data)
        {
            // This endpoint returns a bare list instead of a wrapper object, so the list itself is
            // turned into the result array.
            return base.Results<List<Api.ToolsService.ToolsAppSearchRsp>, QuaveNor.Model.ToolsAppSearchRsp>(auth, a => a.ToolsAppSearch(data), a => a.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PackageItem> GetProceduralPackages(Auth auth, ToolsProceduralPackage data)
        {
            // Procedural packages are not cached either.
            return base.Results<ToolsProceduralPackageGetRsp, PackageItem>(auth, a => a.ToolsProceduralPackage(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<QuaveNor.Model.ToolsIesAccountSearchItem> SearchIesAccounts(Auth auth, ToolsIesAccountSearch data)
        {
            // Account search also returns a bare list, which is copied into an array for the
            // result.
            return base.Results<List<Api.ToolsService.ToolsIesAccountSearchItem>, QuaveNor.Model.ToolsIesAccountSearchItem>(auth, a => a.ToolsIesAccountSearch(data), a => a.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsPromotionCard> GetPromotionCards(Auth auth, ToolsPromotionCardList data)
        {
            // A single wrapper is returned here, even though the response field is named List.
            return base.Result<ToolsPromotionCardRsp, ToolsPromotionCard>(auth, a => a.ToolsPromotionCard(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<List<string>> CheckActionText(Auth auth, ToolsActionTextPack data)
        {
            // The checked texts are returned exactly as the platform sends them, with no mapping
            // step.
            return base.Result<List<string>, List<string>>(auth, a => a.ToolsActionTextPack(data), a => a);
        }

        #region 定向包/受众包

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AudiencePInfo> GetAudiencePackages(Auth auth, AudiencePackageList data)
        {
            // Filtering stays null unless the caller supplied one. In that case the request goes
            // out with no filter, rather than with an empty filter object.
            AudiencePackageGetFilter filtering = null;
            if (data.Filtering != null)
            {
                filtering = new AudiencePackageGetFilter()
                {
                    delivery_range = data.Filtering.DeliveryRange,
                    landing_type = data.Filtering.LandingType
                };
            }
            var result = base.Results<AudiencePackageGetRsp, AudiencePInfo>(auth, a => a.AudiencePackageGet(data, filtering), a => a.List);
            // As with industries, only a non-empty page is merged into the cache. Packages missing
            // from this page are not removed from it.
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.AudiencePackageInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> CreateAudiencePackage(Auth auth, AudienceEdit data)
        {
            // Create and update requests go through the adapter before sending. Delete, open and
            // close pass the caller's object through unchanged.
            var audienceEdit = QuaveNor.Toutiao.Adapter.AdapterMaterial.AdapterAudiencePackage.ToCreate(data);
            var result = base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => a.AudiencePackageCreate(audienceEdit), a => a.List);
            if (result.Data != null)
            {
                // The single created package is stored through the same array-add path that list
                // results use.
                DataManager.Methods.AudiencePackageInfo_AddArray(auth, result.Data);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> UpdateAudiencePackage(Auth auth, AudienceEdit data)
        {
            var planEdit = QuaveNor.Toutiao.Adapter.AdapterMaterial.AdapterAudiencePackage.ToUpdate(data);
            var result = base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => a.AudiencePackageEdit(planEdit), a => a.List);
            if (result.Data != null)
            {
                // The update path is used here rather than the add path, so an existing cache
                // entry for this package is replaced.
                DataManager.Methods.AudiencePackageInfo_UpdateArray(auth, result.Data);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> DeleteAudiencePackage(Auth auth, AudienceEdit data)
        {
            var result = base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => a.AudiencePackageDelete(data), a => a.List);
            if (result.Data != null)
            {
                // The cache entry is removed by the id the platform returns, not by the id in the
                // request. A null Data leaves the cache as it was.
                DataManager.Methods.AudiencePackages_DeleteArray(auth, result.Data.AudiencePackageId.Value);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> OpenAudiencePackage(Auth auth, AudienceEdit data)
        {
            // Opening and closing only change state on the platform. The cached package is not
            // refreshed by either call.
            return base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => a.AudiencePackageOpen(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AudiencePInfo> CloseAudiencePackage(Auth auth, AudienceEdit data)
        {
            return base.Result<AudiencePackageCurrencyRsp, AudiencePInfo>(auth, a => a.AudiencePackageClose(data), a => a.List);
        }

        #endregion

        #region 创意词包

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ToolsCreativeWordInfo> GetCreativeWords(Auth auth, ToolsCreativeWordEdit data)
        {
            // Selected creative words are cached only when the result is non-empty.
            var result = base.Results<ToolsCreativeWordSelectRsp, ToolsCreativeWordInfo>(auth, a => a.ToolsCreativeWordSelect(data), a => a.List);
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                DataManager.Methods.CreativeWordInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsCreativeWordInfo> CreateCreativeWord(Auth auth, ToolsCreativeWordEdit data)
        {
            var audienceEdit = AdapterMaterial.AdapterCreativeWord.ToCreate(data);
            var result = base.Result<ToolsCreativeWordCurrencyRsp, ToolsCreativeWordInfo>(auth, a => a.ToolsCreativeWordCreate(audienceEdit), a => a.List);
            if (result.Data != null)
            {
                DataManager.Methods.CreativeWordInfo_AddArray(auth, result.Data);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsCreativeWordInfo> UpdateCreativeWord(Auth auth, ToolsCreativeWordEdit data)
        {
            var result = base.Result<ToolsCreativeWordCurrencyRsp, ToolsCreativeWordInfo>(auth, a => a.ToolsCreativeWordUpdate(data), a => a.List);
            if (result.Data != null)
            {
                // The edited word replaces its cached copy only when the platform echoes it back.
                DataManager.Methods.CreativeWordsInfo_UpdateArray(auth, result.Data);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ToolsCreativeWordInfo> DeleteCreativeWord(Auth auth, ToolsCreativeWordEdit data)
        {
            var result = base.Result<ToolsCreativeWordCurrencyRsp, ToolsCreativeWordInfo>(auth, a => a.ToolsCreativeWordDelete(data), a => a.List);
            if (result.Data != null)
            {
                // The creative word is removed from the cache using the id in the response.
                DataManager.Methods.CreativeWordsInfo_DeleteArray(auth, result.Data.CreativeWordId);
            }
            return result;
        }

        #endregion

        #region 自定义人群

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CustomAudience> GetCustomAudiences(Auth auth, DmpDataCustomAudience data)
        {
            // This listing is returned as-is and is never cached. Only ReadCustomAudiences below
            // feeds the cache.
            return base.Results<DmpDataCustomAudienceRsp, CustomAudience>(auth, a => a.DmpDataCustomAudience(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CustomAudience> ReadCustomAudiences(Auth auth, DmpDataCustomAudienceRead data)
        {
            var result = base.Results<DmpDataCustomAudienceRsp, CustomAudience>(auth, a => a.DmpDataCustomAudienceRead(data), a => a.List);
            if (result.Datas != null && result.Datas.Length > default(int))
            {
                // Read results are merged into the cache when at least one audience comes back.
                DataManager.Methods.CustomAudienceInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return PublishCustomAudience(Auth auth, DmpDataCustomAudiencePublish data)
        {
            // The response body is discarded by the empty mapper. The caller learns only whether
            // the call succeeded.
            return base.Result<object>(auth, a => a.DmpDataCustomAudiencePublish(data), a => { });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return PushCustomAudience(Auth auth, DmpDataCustomAudiencePushV2 data)
        {
            // Pushing an audience works the same way: only success or failure is reported, and the
            // cache is untouched.
            return base.Result<object>(auth, a => a.DmpDataCustomAudiencePushV2(data), a => { });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> DeleteCustomAudience(Auth auth, DmpDataCustomAudiencePushV2 data)
        {
            // Deletion takes the same push request type as PushCustomAudience. The cached audience
            // is dropped by the id in the response.
            var result = base.Result<DmpDataCustomAudienceDeleteRsp, DmpDataCustomAudienceDelete>(auth, a => a.DmpDataCustomAudienceDelete(data), a => a.List);
            if (result.Data != null)
            {
                DataManager.Methods.DmpDataCustomAudience_DeleteArray(auth, result.Data.CustomAudienceId);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> CreateLookalikeAudience(Auth auth, DmpDataCustomAudienceLookalike data)
        {
            // Lookalike, calculated and rule audiences share the delete result shape, and none of
            // them is written to the cache.
            return base.Result<DmpDataCustomAudienceLookalikeRsp, DmpDataCustomAudienceDelete>(auth, a => a.DmpDataCustomAudienceLookalike(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> CreateCalcAudience(Auth auth, DmpDataCustomAudienceCalc data)
        {
            return base.Result<DmpDataCustomAudienceCalcRsp, DmpDataCustomAudienceDelete>(auth, a => a.DmpDataCustomAudienceCalc(data), a => a.List);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataCustomAudienceDelete> CreateRuleAudience(Auth auth, DmpDataCustomAudienceRule data)
        {
            // Rule audiences are converted by the adapter before sending. Lookalike and calculated
            // requests go out unchanged.
            var audienceEdit = AdapterMaterial.AdapterCustomAudience.ToRule(data);
            return base.Result<DmpDataCustomAudienceRuleRsp, DmpDataCustomAudienceDelete>(auth, a => a.DmpDataCustomAudienceRule(audienceEdit), a => a.List);
        }

        #endregion

        #region 更新离线提升数据源

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataSourceFileUploadInfo> UploadDataSourceFile(Auth auth, DmpDataSourceFileUpload data)
        {
            // An id list takes precedence over FilePath. When Idlist is set, the upload file is
            // built locally from those ids and sent as the "file_data" field with a null request
            // object. Otherwise the request itself is sent with its FilePath under "file_path".
            // The two branches therefore never mix a file body with a path.
            if (data.Idlist != null)
            {
                var rData = FileManager.GetDmpFile(AdapterMaterial.GetIdItem(data.Idlist));
                // The request argument is null here, so nothing else from data is sent on this
                // branch. Only the generated file content and its type go out.
                return base.Result<DmpDataSourceFileUploadRsp, DmpDataSourceFileUploadInfo>(auth, a => a.DmpDataSourceFileUpload(null, "file_data", rData.file, rData.fileType), a => a.List);
            }
            else
            {
                return base.Result<DmpDataSourceFileUploadRsp, DmpDataSourceFileUploadInfo>(auth, a => a.DmpDataSourceFileUpload(data, "file_path", data.FilePath), a => a.List);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DmpDataSourceCreateInfo> CreateDataSource(Auth auth, DmpDataSourceCreate data)
        {
            // The created data source is returned without being cached.
            return base.Result<DmpDataSourceCreateRsp, DmpDataSourceCreateInfo>(auth, a => a.DmpDataSourceCreate(data), a => a.List);
        }

        #endregion

    }
}
