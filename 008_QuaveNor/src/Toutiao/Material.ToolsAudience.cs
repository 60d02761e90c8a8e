/*
 * Wraps the Toutiao promotion-tool and DMP custom-audience endpoints as methods of Material, each
 * of which builds a request and hands a delegate calling toolsService or dmpService to Execute
 * together with the caller's Auth. Inside that delegate the service receives the head value
 * supplied by Execute and, in most methods, a request whose advertiser_id is read from
 * auth.AccountId, with the other fields copied from the caller's model. Methods passing one
 * delegate return a Result whose type matches the service response. Methods passing a second
 * delegate turn the response into a local model built from the caller's edit object plus the id
 * the service returned. Audience package create and update, creative word add and custom audience
 * rule send a caller-built request unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;
using QuaveNor.Toutiao.Api;
using Data = QuaveNor.Toutiao.Api.ToolsService;
using DmpApi = QuaveNor.Toutiao.Api.DmpService;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 素材管理
    /// </summary>
    public partial class Material : BasicApiToutiao
    {
        #region 推广工具

        /// <summary>
        /// ROI标签查询
        /// </summary>
        public Result<Data.ToolsAdvertiserPackageGetRsp> ToolsAdvertiserPackageGet(ToolsAdvertiserPackageGet ddata, Auth auth = null)
        {
            // Execute supplies the head passed to the service call, and the delegate reads
            // AccountId from the auth argument captured here; Page and PageSize are forwarded with
            // no defaults or range checks, so whatever the caller's model holds reaches the API.
            return Execute(auth, head =>
            {
                return toolsService.tools_advertiser_package_get(head, new Data.ToolsAdvertiserPackageGetReq
                {
                    advertiser_id = auth.AccountId,
                    page = ddata.Page,
                    page_size = ddata.PageSize
                });
            });
        }

        /// <summary>
        /// ROI推广产品查询
        /// </summary>
        public Result<List<Data.ToolsAppSearchRsp>> ToolsAppSearch(ToolsAppSearch ddata, Auth auth = null)
        {
            // AppId, AppName and SearchBy are copied as given; nothing is checked or defaulted
            // here, so unset fields go to the service as they are.
            return Execute(auth, head =>
            {
                return toolsService.tools_app_search(head, new Data.ToolsAppSearchReq
                {
                    advertiser_id = auth.AccountId,
                    app_id = ddata.AppId,
                    app_name = ddata.AppName,
                    search_by = ddata.SearchBy
                });
            });
        }

        /// <summary>
        /// 程序化创意自动配置
        /// </summary>
        public Result<Data.ToolsProceduralPackageGetRsp> ToolsProceduralPackageGet(ToolsProceduralPackage ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // AdId and Keyword are sent beside the paging pair, so one call can narrow the
                // package list by ad and by keyword at once.
                return toolsService.tools_procedural_package_get(head, new Data.ToolsProceduralPackageGetReq
                {
                    advertiser_id = auth.AccountId,
                    ad_id = ddata.AdId,
                    keyword = ddata.Keyword,
                    page = ddata.Page,
                    page_size = ddata.PageSize,
                });
            });
        }

        /// <summary>
        /// 智能探索-账号搜索
        /// </summary>
        public Result<List<Data.ToolsIesAccountSearchItem>> ToolsIesAccountSearch(Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // The request carries only the advertiser id, so the result depends only on the
                // account the Auth stands for.
                return toolsService.tools_ies_account_search(head, new Data.ToolsIesAccountSearchReq
                {
                    advertiser_id = auth.AccountId,
                });
            });
        }

        /// <summary>
        /// 推广卡片推荐内容接口
        /// </summary>
        public Result<Data.ToolsPromotionCardRsp> ToolsPromotionCardRecommendTitleGet(ToolsPromotionCardList ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // TextType goes through ApiName and ContentType through ToString, each behind the
                // null-conditional operator, so an unset value is sent as null instead of
                // throwing; PlanId is sent as ad_id.
                return toolsService.tools_promotion_card_recommend_title_get(head, new Data.ToolsPromotionCardReq
                {
                    advertiser_id = auth.AccountId,
                    text_type = ddata.TextType?.ApiName(),
                    ad_id = ddata.PlanId,
                    industry_id = ddata.IndustryId,
                    content_type = ddata.ContentType?.ToString(),
                    external_url = ddata.ExternalUrl,
                });
            });
        }

        /// <summary>
        /// 推广卡片-行动指令文案包接口 
        /// </summary>
        public Result<List<string>> ToolsActionTextPackageGet(ToolsActionTextPack ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // LandingType and AdvancedCreativeType are sent as their ToString text, or null
                // when unset.
                return toolsService.tools_action_text_get(head, new Data.ToolsActionTextPackReq
                {
                    advertiser_id = auth.AccountId,
                    landing_type = ddata.LandingType?.ToString(),
                    advanced_creative_type = ddata.AdvancedCreativeType?.ToString(),
                    industry = ddata.Industry,
                });
            });
        }

        /// <summary>
        /// 查询广告主人群包
        /// </summary>
        public Result<Data.AudiencePackageGetRsp> AudiencePackageGet(AudiencePackageList ddata, Data.AudiencePackageGetFilter filtering = null, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // filtering is optional and passed through as is, so leaving it null sends a
                // request with no filter while paging still comes from ddata.
                return toolsService.audience_package_get(head, new Data.AudiencePackageGetReq
                {
                    advertiser_id = auth.AccountId,
                    filtering = filtering,
                    page = ddata.Page,
                    page_size = ddata.PageSize
                });
            });
        }

        /// <summary>
        /// 新建人群包
        /// </summary>
        public Result<AudiencePInfo> AudiencePackageCreate(Data.AudiencePackageCreateReq audienceEdit, AudienceEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // audienceEdit is sent untouched, so its advertiser_id has to be set by the
                // caller, unlike the methods here that fill it from auth.AccountId.
                return toolsService.audience_package_create(head, audienceEdit);
            }, data =>
            {
                // A null response yields a null model; otherwise the model comes from
                // datas.ToInfo() and only the package id is taken from the response, so datas has
                // to describe the same package as audienceEdit for the result to match what was
                // created, e.g. a response id of 42 gives datas.ToInfo() with AudiencePackageId
                // 42.
                if (data != null)
                {
                    var model = datas.ToInfo();
                    model.AudiencePackageId = data.audience_package_id;
                    return model;
                }
                return null;
            });
        }
        /// <summary>
        /// 修改人群包
        /// </summary>
        public Result<AudiencePInfo> AudiencePackageUpdate(Data.AudiencePackageUpdateReq planEdit, AudienceEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // planEdit is also sent unchanged, so the caller sets its advertiser_id and
                // package id.
                return toolsService.audience_package_update(head, planEdit);
            }, data =>
            {
                // As in create, every field but the id reflects datas rather than planEdit or the
                // service's copy, and a null response gives a null model.
                if (data != null)
                {
                    var model = datas.ToInfo();
                    model.AudiencePackageId = data.audience_package_id;
                    return model;
                }
                return null;
            });
        }

        /// <summary>
        /// 删除人群包
        /// </summary>
        public Result<AudiencePInfo> AudiencePackageDelete(AudienceEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // Only the package id from datas is sent; the rest of the AudienceEdit is not
                // read.
                return toolsService.audience_package_delete(head, new Data.AudiencePackageDeleteReq
                {
                    advertiser_id = auth.AccountId,
                    audience_package_id = datas.AudiencePackageId
                });
            }, data =>
            {
                // The response data is not read; the returned info holds only the id taken from
                // datas, with every other field left at its default.
                return new AudiencePInfo
                {
                    AudiencePackageId = datas.AudiencePackageId,
                };
            });
        }

        /// <summary>
        /// 人群包关联广告-绑定
        /// </summary>
        public Result<Data.AudiencePackageCurrencyRsp> AudiencePackageAdBind(AudienceEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // PlanIds is copied into a new List<long>, so later changes to datas.PlanIds do
                // not alter the request; a null PlanIds makes that constructor throw
                // ArgumentNullException inside the delegate.
                return toolsService.audience_package_ad_bind(head, new Data.AudiencePackageAdBindReq
                {
                    advertiser_id = auth.AccountId,
                    ad_ids = new List<long>(datas.PlanIds),
                    audience_package_id = datas.AudiencePackageId,
                });
            });
        }

        /// <summary>
        /// 人群包关联广告-解绑
        /// </summary>
        public Result<Data.AudiencePackageCurrencyRsp> AudiencePackageAdUnBind(AudienceEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // Uses the same field mapping as the bind method, including the copy of PlanIds,
                // and differs only in the endpoint and request type.
                return toolsService.audience_package_ad_unbind(head, new Data.AudiencePackageAdUnBindReq
                {
                    advertiser_id = auth.AccountId,
                    ad_ids = new List<long>(datas.PlanIds),
                    audience_package_id = datas.AudiencePackageId,
                });
            });
        }

        /// <summary>
        /// 批量启用创意标题
        /// </summary>
        public Result<Data.ToolsCreativeWordSelectRsp> ToolsCreativeWordSelect(ToolsCreativeWordEdit ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // CreativeWordIds is passed as given; no id is checked or removed here, so an
                // empty or repeated list reaches the service as is.
                return toolsService.tools_creative_word_select(head, new Data.ToolsCreativeWordSelectReq
                {
                    advertiser_id = auth.AccountId,
                    creative_word_ids = ddata.CreativeWordIds,
                });
            });
        }

        /// <summary>
        /// 创意标题新建
        /// </summary>
        public Result<ToolsCreativeWordInfo> ToolsCreativeWordAdd(Data.ToolsCreativeWordCreateReq audienceEdit, ToolsCreativeWordEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // The caller-built request is sent unchanged, so it has to carry its own
                // advertiser_id.
                return toolsService.tools_creative_word_create(head, audienceEdit);
            }, data =>
            {
                // A null response yields null; otherwise the model is datas.ToInfo() with
                // CreativeWordId set from the response, so datas and the request should describe
                // the same title package.
                if (data != null)
                {
                    var model = datas.ToInfo();
                    model.CreativeWordId = data.creative_word_id;
                    return model;
                }
                return null;
            });
        }

        /// <summary>
        /// 创意标题修改
        /// </summary>
        public Result<ToolsCreativeWordInfo> ToolsCreativeWordUpdate(ToolsCreativeWordEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // Name, DefaultWord and Words come from the same datas object that the mapping
                // delegate later turns into the returned info, so the result mirrors what was sent
                // apart from the id copied from the response.
                return toolsService.tools_creative_word_update(head, new Data.ToolsCreativeWordUpdateReq
                {
                    advertiser_id = auth.AccountId,
                    creative_word_id = datas.CreativeWordId,
                    name = datas.Name,
                    default_word = datas.DefaultWord,
                    words = datas.Words == null ? null : datas.Words,
                });
            }, data =>
            {
                if (data != null)
                {
                    var model = datas.ToInfo();
                    model.CreativeWordId = data.creative_word_id;
                    return model;
                }
                return null;
            });
        }

        /// <summary>
        /// 创意标题删除
        /// </summary>
        public Result<Data.ToolsCreativeWordCurrencyRsp> ToolsCreativeWordDelete(ToolsCreativeWordEdit datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // Only the title package id is sent; the raw service response is returned without
                // mapping.
                return toolsService.tools_creative_word_delete(head, new Data.ToolsCreativeWordDeleteReq
                {
                    advertiser_id = auth.AccountId,
                    creative_word_id = datas.CreativeWordId,
                });
            });
        }

        #endregion

        // ========================= DMP =========================

        /// <summary>
        /// 自建人群查询
        /// </summary>
        public Result<DmpApi.DmpDataCustomAudienceRsp> DmpDataCustomAudience(DmpDataCustomAudience ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // Offset and Limit page through the account's audiences and SelectType is
                // forwarded unchanged; neither is bounded here.
                return dmpService.custom_audience_select(head, new DmpApi.DmpDataCustomAudienceSelectReq
                {
                    advertiser_id = auth.AccountId,
                    select_type = ddata.SelectType,
                    offset = ddata.Offset,
                    limit = ddata.Limit
                });
            });
        }

        /// <summary>
        /// 自建人群详情接口
        /// </summary>
        public Result<DmpApi.DmpDataCustomAudienceRsp> DmpDataCustomAudienceRead(DmpDataCustomAudienceRead ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // The ids list from ddata is passed straight through, and the response shares its
                // type with the select call above.
                return dmpService.custom_audience_read(head, new DmpApi.DmpDataCustomAudienceReadReq
                {
                    advertiser_id = auth.AccountId,
                    custom_audience_ids = ddata.CustomAudienceIds
                });
            });
        }

        /// <summary>
        /// 发起投放校验
        /// </summary>
        public Result<object> DmpDataCustomAudiencePublish(DmpDataCustomAudiencePublish ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // One custom audience id is sent per call, and the Result stays typed as object,
                // so the reply reaches callers without a typed model.
                return dmpService.custom_audience_publish(head, new DmpApi.DmpDataCustomAudiencePublishReq
                {
                    advertiser_id = auth.AccountId,
                    custom_audience_id = ddata.CustomAudienceId
                });
            });
        }

        /// <summary>
        /// DMP人群包跨账号共享
        /// </summary>
        public Result<object> DmpDataCustomAudiencePushV2(DmpDataCustomAudiencePushV2 ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // auth.AccountId is the sharing account and TargetAdvertiserIds lists the
                // receiving accounts; both are passed as given.
                return dmpService.custom_audience_push_v2(head, new DmpApi.DmpDataCustomAudiencePushV2Req
                {
                    advertiser_id = auth.AccountId,
                    custom_audience_id = ddata.CustomAudienceId,
                    target_advertiser_ids = ddata.TargetAdvertiserIds,
                });
            });
        }

        /// <summary>
        /// DMP ID删除自建人群
        /// </summary>
        public Result<DmpDataCustomAudienceDelete> DmpDataCustomAudienceDelete(DmpDataCustomAudiencePushV2 datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // The push model is reused as input, but only its CustomAudienceId is read; target
                // advertiser ids in it are ignored.
                return dmpService.custom_audience_delete(head, new DmpApi.DmpDataCustomAudienceDeleteReq
                {
                    advertiser_id = auth.AccountId,
                    custom_audience_id = datas.CustomAudienceId,
                });
            }, data =>
            {
                // Response data is not read; the returned object only echoes the id from datas.
                return new DmpDataCustomAudienceDelete
                {
                    CustomAudienceId = datas.CustomAudienceId,
                };
            });
        }

        /// <summary>
        /// DMP相似人群
        /// </summary>
        public Result<DmpApi.DmpDataCustomAudienceLookalikeRsp> DmpDataCustomAudienceLookalike(DmpDataCustomAudienceLookalike ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // Platform is sent as ToString text or null; AppPlatform values become a new list
                // of their ToString text in the same order, e.g. two values give a two-item list,
                // while a null AppPlatform stays null.
                return dmpService.custom_audience_lookalike(head, new DmpApi.DmpDataCustomAudienceLookalikeReq
                {
                    advertiser_id = auth.AccountId,
                    custom_audience_id = ddata.CustomAudienceId,
                    tag = ddata.Tag,
                    name = ddata.Name,
                    lookalike_num = ddata.LookalikeNum,
                    platform = ddata.Platform?.ToString(),
                    is_contain_seed = ddata.IsContainSeed,
                    app_platform = ddata.AppPlatform == null ? null : ddata.AppPlatform.Select(a => a.ToString()).ToList(),
                });
            });
        }


        /// <summary>
        /// 创建自建人群
        /// </summary>
        public Result<DmpApi.DmpDataCustomAudienceCalcRsp> DmpDataCustomAudienceCalc (DmpDataCustomAudienceCalc ddata, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // UnionIds, Tag and Name are copied from ddata; the audience is described only by
                // the ids given here.
                return dmpService.custom_audience_calc(head, new DmpApi.DmpDataCustomAudienceCalcReq
                {
                    advertiser_id = auth.AccountId,
                    union_ids = ddata.UnionIds,
                    tag = ddata.Tag,
                    name = ddata.Name
                });
            });
        }

        /// <summary>
        /// 创建自建人群
        /// </summary>
        public Result<DmpApi.DmpDataCustomAudienceRuleRsp> DmpDataCustomAudienceRule(DmpApi.DmpDataCustomAudienceRuleReq audienceEdit, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // The caller's request is forwarded as is, so nothing here sets advertiser_id from
                // auth.
                return dmpService.custom_audience_rule(head, audienceEdit);
            });
        }

        /// <summary>
        /// 倍市达Pro上传加密文件
        /// </summary>
        public Result<DmpApi.DmpDataSourceFileUploadRsp> DmpDataSourceFileUpload(DmpDataSourceFileUpload datas, Auth auth = null)
        {
            return Execute(auth, head =>
            {
                // File and FileSignature both come from datas; this method computes no signature
                // and does not read or check the file.
                return dmpService.data_source_file_upload(head, new DmpApi.DmpDataSourceFileUploadReq
                {
                    advertiser_id = auth.AccountId,
                    file = datas.File,
                    file_signature = datas.FileSignature,
                });
            });
        }
    }
}
