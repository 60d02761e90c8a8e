/*
 * Forwards DMP data source, interest and action keyword, interest tag, aweme author, union flow
 * package and DPA requests to the Toutiao API services through the shared Result and Results
 * helpers. Each method builds a service request inside a lambda that receives h. The access token
 * always comes from h, and all but the three DPA methods also take the advertiser id from h,
 * parsed from text with long.Parse. Results also takes a selector that picks the array out of the
 * response, such as List, Data, AwemeInfo or AwemeAuthors. The read, create, update and delete
 * calls for data sources, interest tags and flow packages then copy their results into the
 * matching Methods collections.
 */
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Toutiao
{
    public partial class Material : BasicApiToutiao
    {
        /// <summary>
        /// DataSourceId is parsed with long.Parse, so a non-numeric value throws FormatException;
        /// the ad ids and note go through unchanged, and unlike the read path nothing is written to
        /// a Methods collection.
        /// </summary>
        internal Return DmpDataSourceUpdate(Auth auth, DmpDataSourceUpdate datas)
        {
            return Result(auth, h => Api.DmpService.DmpDataSourceUpdate(h.access_token, new Toutiao.Api.DmpService.DmpDataSourceUpdateReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                data_source_id = long.Parse(datas.DataSourceId),
                ad_ids = datas.AdIds,
                note = datas.Note,
            }));
        }
        /// <summary>
        /// Fetches the data sources for the given ids and, when at least one item comes back, adds
        /// the whole batch through DataSourceInfo_AddArray; an empty or null result leaves that
        /// collection untouched and is returned as is.
        /// </summary>
        internal ReturnArray<DmpDataSourceReadItem> DmpDataSourceRead(Auth auth, DmpDataSourceRead ddata)
        {

            var result = Results(auth, h => Api.DmpService.DmpDataSourceRead(h.access_token, new Toutiao.Api.DmpService.DmpDataSourceReadReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                data_source_ids = ddata.DataSourceIds,
            })
, r => r.List);

            // Datas is checked for null before Length, so a call that produced no array skips the
            // write instead of throwing.
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.DataSourceInfo_AddArray(auth, result.Datas);
            }

            return result;
        }
        /// <summary>
        /// Lists the interest and action categories for the advertiser; the request carries only
        /// the advertiser id, and the Data array of the response becomes the returned items.
        /// </summary>
        internal ReturnArray<ToolsInterestActionCategory> ToolsInterestActionCategory(Auth auth)
        {
            return Results(auth, h => Api.ToolsService.ToolsInterestActionCategory(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestActionCategoryReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
            })
, r => r.Data);
        }
        /// <summary>
        /// Returns items of the same type as ToolsInterestActionCategory, narrowed by promotion id
        /// and by the interest class, which is sent as the text that ToString produces.
        /// </summary>
        internal ReturnArray<ToolsInterestActionCategory> ToolsInterestActionInterestCategory(Auth auth, ToolsInterestActionInterestCategory ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsInterestActionInterestCategory(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestActionInterestCategoryReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                promotion_id = ddata.PromotionId,
                interest_class = ddata.InterestClass.ToString()
            })
, r => r.Data);
        }
        /// <summary>
        /// word_type is sent as the ToString text of WordType, and the promotion id narrows the
        /// keywords returned from the Data array.
        /// </summary>
        internal ReturnArray<Keywrod> ToolsInterestActionInterestKeyword(Auth auth, ToolsInterestActionInterestKeyword ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsInterestActionInterestKeyword(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestActionInterestKeywordReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                promotion_id = ddata.PromotionId,
                word_type = ddata.WordType.ToString()
            })
, r => r.Data);
        }
        /// <summary>
        /// Same shape as the interest keyword call but without a word type, so only the promotion
        /// id narrows the result.
        /// </summary>
        internal ReturnArray<Keywrod> ToolsInterestActionActionKeyword(Auth auth, ToolsInterestActionActionKeyword ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsInterestActionActionKeyword(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestActionActionKeywordReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                promotion_id = ddata.PromotionId,
            })
, r => r.Data);
        }
        /// <summary>
        /// Resolves the given word ids to their word info; the id list is passed through unchanged
        /// and the Data array is returned.
        /// </summary>
        internal ReturnArray<ToolsInterestActionId2wordInfo> ToolsInterestActionId2word(Auth auth, ToolsInterestActionId2word ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsInterestActionId2word(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestActionId2wordReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                word_ids = ddata.WordIds
            })
, r => r.Data);
        }
        /// <summary>
        /// Keyword suggestions are requested per promotion, with SugType converted by ToString;
        /// none of the interest and action lookups write to a Methods collection.
        /// </summary>
        internal ReturnArray<Keywrod> ToolsInterestActionKeywordSuggest(Auth auth, ToolsInterestActionKeywordSuggest ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsInterestActionKeywordSuggest(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestActionKeywordSuggestReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                promotion_id = ddata.PromotionId,
                sug_type = ddata.SugType.ToString()
            })
, r => r.Data);

        }
        /// <summary>
        /// The request is built from the advertiser id alone, since nothing from ddata is read, so
        /// the call asks for the advertiser's tags without narrowing; any returned tags are added
        /// through InterestTagsInfo_AddArray.
        /// </summary>
        internal ReturnArray<InterestTagsInfo> ToolsInterestTagsSelect(Auth auth, ToolsInterestTags ddata)
        {
            var result = Results(auth, h => Api.ToolsService.ToolsInterestTagsSelect(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestTagsSelectReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
            })
, r => r.List);

            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.InterestTagsInfo_AddArray(auth, result.Datas);
            }

            return result;
        }
        /// <summary>
        /// Creates a tag from the name and keywords, wraps the raw response in an SDK
        /// InterestTagsInfo, and adds that single tag only when the wrapped value is present.
        /// </summary>
        internal Return<InterestTagsInfo> ToolsInterestTagsCreate(Auth auth, ToolsInterestTags ddata)
        {

            var result = Result(auth, h => Api.ToolsService.ToolsInterestTagsCreate(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestTagsCreateReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                interest_tag = ddata.InterestTag,
                keywords = ddata.Keywords,
            })
, r => new SDK.Model.InterestTagsInfo(r));
            // A one-element array is built because the collection methods take batches.
            if (result.Data != null)
            {
                Methods.InterestTagsInfo_AddArray(auth, new SDK.Model.InterestTagsInfo[] { result.Data });
            }
            return result;
        }
        /// <summary>
        /// Updates the tag chosen by Id with the new name and keywords, then passes the wrapped
        /// result to InterestTagsInfo_UpdateArray rather than the add method used on create.
        /// </summary>
        internal Return<InterestTagsInfo> ToolsInterestTagsUpdate(Auth auth, ToolsInterestTags ddata)
        {

            var result = Result(auth, h => Api.ToolsService.ToolsInterestTagsUpdate(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestTagsUpdateReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                id = ddata.Id,
                interest_tag = ddata.InterestTag,
                keywords = ddata.Keywords,
            })
, r => new SDK.Model.InterestTagsInfo(r));
            if (result.Data != null)
            {
                Methods.InterestTagsInfo_UpdateArray(auth, new SDK.Model.InterestTagsInfo[] { result.Data });
            }
            return result;
        }
        /// <summary>
        /// The delete call returns no payload, so success is judged from Status; only when it is Ok
        /// is the Id from the request removed through InterestTagsInfo_DeleteArray, and on any
        /// other status the collection is left as it was.
        /// </summary>
        internal Return ToolsInterestTagsDelete(Auth auth, ToolsInterestTags ddata)
        {
            var result = Result(auth, h => Api.ToolsService.ToolsInterestTagsDelete(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestTagsDeleteReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                id = ddata.Id
            }));

            if (result.Status == EReturnStatus.Ok)
            {
                Methods.InterestTagsInfo_DeleteArray(auth, new long[] { ddata.Id });
            }

            return result;

        }
        /// <summary>
        /// Converts a tag id to its words, wrapping the single response object in
        /// ToolsInterestTagsid2WordInfo; no collection is written.
        /// </summary>
        internal Return<ToolsInterestTagsid2WordInfo> ToolsInterestTagsId2word(Auth auth, ToolsInterestTagsid2Word ddata)
        {
            return Result(auth, h => Api.ToolsService.ToolsInterestTagsId2word(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestTagsId2wordReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                id = ddata.Id
            }), r => new ToolsInterestTagsid2WordInfo(r));
        }
        /// <summary>
        /// The reverse of Id2word: the Words list is sent and the response is wrapped in
        /// ToolsInterestTagsWord2idInfo.
        /// </summary>
        internal Return<ToolsInterestTagsWord2idInfo> ToolsInterestTagsWord2id(Auth auth, ToolsInterestTagsWord2id ddata)
        {
            return Result(auth, h => Api.ToolsService.ToolsInterestTagsWord2id(h.access_token, new Toutiao.Api.ToolsService.ToolsInterestTagsWord2idReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                words = ddata.Words
            }), r => new ToolsInterestTagsWord2idInfo(r));
        }
        /// <summary>
        /// Looks up entries for the given Awemes and returns the AwemeInfo array of the response.
        /// </summary>
        internal ReturnArray<ToolsAwemeInfoSearchItem> ToolsAwemeInfoSearch(Auth auth, ToolsAwemeInfoSearch ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsAwemeInfoSearch(h.access_token, new Toutiao.Api.ToolsService.ToolsAwemeInfoSearchReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                awemes = ddata.Awemes,
            })
    , r => r.AwemeInfo);
        }
        /// <summary>
        /// Count and Cursor are forwarded unchanged, so paging depends only on the values the
        /// caller supplies; the AwemeAuthors array is returned.
        /// </summary>
        internal ReturnArray<Author> ToolsAwemeSimilarAuthorSearch(Auth auth, ToolsAwemeSimilarAuthorSearch ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsAwemeSimilarAuthorSearch(h.access_token, new Toutiao.Api.ToolsService.ToolsAwemeSimilarAuthorSearchReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                aweme_authors = ddata.AwemeAuthors,
                count = ddata.Count,
                cursor = ddata.Cursor,
            })
, r => r.AwemeAuthors);
        }
        /// <summary>
        /// The input is of type ToolsAwemeSimilarAuthorSearch, but only its CategoryIds are read;
        /// the Categories array of the response is returned.
        /// </summary>
        internal ReturnArray<Categories> ToolsAwemeMultiLevelCategoryGet(Auth auth, ToolsAwemeSimilarAuthorSearch ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsAwemeMultiLevelCategoryGet(h.access_token, new Toutiao.Api.ToolsService.ToolsAwemeMultiLevelCategoryReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                category_ids = ddata.CategoryIds
            })
, r => r.Categories);
        }
        /// <summary>
        /// Top authors per category, with Count and Cursor forwarded for paging just as in the
        /// similar author search.
        /// </summary>
        internal ReturnArray<Author> ToolsAwemeCategoryTopAuthor(Auth auth, ToolSawemeCategoryTopAuthor ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsAwemeCategoryTopAuthor(h.access_token, new Toutiao.Api.ToolsService.ToolsAwemeCategoryTopAuthorReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                category_ids = ddata.CategoryIds,
                count = ddata.Count,
                cursor = ddata.Cursor
            })
, r => r.AwemeAuthors);
        }
        /// <summary>
        /// Sends SearchTypes together with the author list and returns the AwemeAuthors array, the
        /// same item type that the two author searches above return.
        /// </summary>
        internal ReturnArray<Author> ToolsAwemeAuthorInfo(Auth auth, ToolsAwemeAuthorInfo ddata)
        {
            return Results(auth, h => Api.ToolsService.ToolsAwemeAuthorInfo(h.access_token, new Toutiao.Api.ToolsService.ToolsAwemeAuthorInfoReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                search_types = ddata.SearchTypes,
                aweme_authors = ddata.AwemeAuthors,
            })
, r => r.AwemeAuthors);
        }
        /// <summary>
        /// The filter stays null when the caller gives none, so the request goes out without one;
        /// otherwise it is rebuilt in the API's own filter type.
        /// </summary>
        internal ReturnArray<FlowPackageInfo> ToolsUnionFlowPackageGet(Auth auth, ToolsUnionFlowPackage ddata)
        {

            Api.ToolsService.ToolsUnionFlowPackageGetFilter filtering = null;

            if (ddata.Filtering != null)
            {
                // flow_package_ids is copied into a new List, and flow_package_type is parsed into
                // EFlowPackageType and turned back into text, so what is sent is the enum member's
                // name rather than the caller's raw string; a null type stays null and skips the
                // parse.
                filtering = new Api.ToolsService.ToolsUnionFlowPackageGetFilter()
                {
                    flow_package_ids = ddata.Filtering.flow_package_ids == null ? null : new List<long>(ddata.Filtering.flow_package_ids),
                    flow_package_type = ddata.Filtering.flow_package_type == null ? null : QuaveNor.EnumHelper.Parse<EFlowPackageType>(ddata.Filtering.flow_package_type).ToString()
                };
            }

            var result = Results(auth, h => Api.ToolsService.ToolsUnionFlowPackageGet(h.access_token, new Toutiao.Api.ToolsService.ToolsUnionFlowPackageGetReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                filtering = filtering
            })
, r => r.List);

            // Any returned packages are added through FlowPackageInfo_AddArray, following the same
            // pattern as the interest tag read.
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.FlowPackageInfo_AddArray(auth, result.Datas);
            }

            return result;
        }
        /// <summary>
        /// Creates a package from its name and URL, and adds the wrapped response as a one-element
        /// batch when it is present.
        /// </summary>
        internal Return<FlowPackageInfo> ToolsUnionFlowPackageCreate(Auth auth, ToolsUnionFlowPackage datas)
        {
            var result = Result(auth, h => Api.ToolsService.ToolsUnionFlowPackageCreate(h.access_token, new Toutiao.Api.ToolsService.ToolsUnionFlowPackageCreateReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                flow_package_name = datas.FlowPackageName,
                flow_package_url = datas.FlowPackageUrl,
            })
, r => new SDK.Model.FlowPackageInfo(r));
            if (result.Data != null)
            {
                Methods.FlowPackageInfo_AddArray(auth, new SDK.Model.FlowPackageInfo[] { result.Data });
            }
            return result;
        }
        /// <summary>
        /// The update is keyed on FlowPackageId and sends the name and URL; the returned package
        /// goes to FlowPackageInfo_UpdateArray.
        /// </summary>
        internal Return<FlowPackageInfo> ToolsUnionFlowPackageUpdate(Auth auth, ToolsUnionFlowPackage datas)
        {

            var result = Result(auth, h => Api.ToolsService.ToolsUnionFlowPackageUpdate(h.access_token, new Toutiao.Api.ToolsService.ToolsUnionFlowPackageUpdateReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                flow_package_id = datas.FlowPackageId,
                flow_package_name = datas.FlowPackageName,
                flow_package_url = datas.FlowPackageUrl,
            })
, r => new SDK.Model.FlowPackageInfo(r));
            if (result.Data != null)
            {
                Methods.FlowPackageInfo_UpdateArray(auth, new SDK.Model.FlowPackageInfo[] { result.Data });
            }
            return result;
        }
        /// <summary>
        /// Unlike the interest tag delete, this call gets a package back; the id removed is the
        /// FlowPackageId carried by that response rather than the one in the request, and nothing
        /// is removed when the wrapped response is null.
        /// </summary>
        internal Return<FlowPackageInfo> ToolsUnionFlowPackageDelete(Auth auth, ToolsUnionFlowPackage datas)
        {

            var result = Result(auth, h => Api.ToolsService.ToolsUnionFlowPackageDelete(h.access_token, new Toutiao.Api.ToolsService.ToolsUnionFlowPackageDeleteReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                flow_package_id = datas.FlowPackageId
            })
, r => new SDK.Model.FlowPackageInfo(r));
            if (result.Data != null)
            {
                Methods.FlowPackageInfo_DeleteArray(auth, new long[] { result.Data.FlowPackageId });
            }
            return result;

        }
        /// <summary>
        /// Report rows come back as RitItem entries from the List array; the filter is null unless
        /// ddata.Filter is set, and no collection is written.
        /// </summary>
        internal ReturnArray<RitItem> ToolsUnionFlowPackageReport(Auth auth, ToolsUnionFlowPackageReport ddata)
        {
            Api.ToolsService.ToolsUnionFlowPackageReportFilter filtering = null;

            if (ddata.Filter != null)
            {
                // ad_ids is copied into a new list when the filter has one, and the time bounds
                // are passed through unchanged.
                filtering = new Api.ToolsService.ToolsUnionFlowPackageReportFilter()
                {
                    ad_ids = ddata.Filter.ad_ids == null ? null : new List<long>(ddata.Filter.ad_ids),
                    end_time = ddata.Filter.end_time,
                    start_time = ddata.Filter.start_time,
                };
            }

            return Results(auth, h => Api.ToolsService.ToolsUnionFlowPackageReport(h.access_token, new Toutiao.Api.ToolsService.ToolsUnionFlowPackageReportReq()
            {
                advertiser_id = long.Parse(h.advertiser_id),
                filter = filtering,
            })
, r => r.List);
        }
        /// <summary>
        /// The DPA calls take the advertiser id from ddata.AdvertiserId rather than from h, so it
        /// can differ from the advertiser of the auth; only the access token comes from h, and the
        /// start and end times pass through unchanged.
        /// </summary>
        internal ReturnArray<DpaMetaGetItem> DpaMetaGet(Auth auth, DpaMetaGet ddata)
        {
            return Results(auth, h => Api.ToolsService.DpaMetaGet(h.access_token, new Toutiao.Api.ToolsService.DpaMetaGetReq()
            {
                advertiser_id = ddata.AdvertiserId,
                start_time = ddata.StartTime,
                end_time = ddata.EndTime,
            })
, r => r.List);
        }
        /// <summary>
        /// Takes the same input type as DpaMetaGet and adds image_mode, parsed into EImageMode by
        /// the Parse extension and sent as its ToString text.
        /// </summary>
        internal ReturnArray<DpaCategoryItem> DpaCategoryGet(Auth auth, DpaMetaGet ddata)
        {
            return Results(auth, h => Api.ToolsService.DpaCategoryGet(h.access_token, new Toutiao.Api.ToolsService.DpaCategoryGetReq()
            {
                advertiser_id = ddata.AdvertiserId,
                start_time = ddata.StartTime,
                end_time = ddata.EndTime,
                image_mode = ddata.ImageMode.Parse<EImageMode>().ToString(),
            })
, r => r.List);
        }
        /// <summary>
        /// Lists the available behaviour codes for the advertiser named in ddata; unlike the other
        /// DPA calls it sends no time range.
        /// </summary>
        internal ReturnArray<DpaCode> DpaBehaviourAvailables(Auth auth, DpaBehaviourAvailables ddata)
        {
            return Results(auth, h => Api.ToolsService.DpaBehaviourAvailables(h.access_token, new Toutiao.Api.ToolsService.DpaBehaviourAvailablesReq()
            {
                advertiser_id = ddata.AdvertiserId,
            })
, r => r.List);
        }
    }
}
