/*
 * Wraps Kuaishou tool-service calls for one authorized advertiser account and maps each raw
 * response into the project's model types. Each method builds a request from auth.AccountId and
 * its own arguments. It hands a request lambda and a mapping lambda to this.Results for arrays or
 * this.Result for a single object. Unless auth.DataType is EDataType.OnlyApi, it then saves
 * non-empty mapped data through QuaveNor.DataManager.Methods. Creative word styles, keyword
 * queries and app searches are only mapped and returned, never saved. Behavior and interest trees
 * are converted recursively by ToBehaviorInterestItems, which keeps nested Children and records
 * each node's parent id.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.Model;



namespace QuaveNor.Kuaishou
{
    public partial class Tool
    {

        /// <summary>
        /// 获取定向标签
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TargetTagInfo> GetTargetingTags(QuaveNor.Auth auth, ETargetTagType edata)
        {
            // The request lambda receives a head value from Results, and the enum's name from
            // ToString is sent as the type. A null response maps to null, and each tag is stamped
            // with the requested edata because the response items carry only id and name.
            var ret = this.Results(auth,
                head => toolService.getTargetingTags(head, new API.ToolService.getTargetingTagsRequest
                {
                    advertiser_id = auth.AccountId,
                    type = edata.ToString(),
                })
                , data => data == null ? null : data.Select(a => new TargetTagInfo
                {
                    Id = a.id,
                    Name = a.name,
                    Type = edata,
                }).ToArray()
            );
            // Persistence is skipped for OnlyApi auth and for null or empty results, so an empty
            // query never calls TargetingTagsInfo_AddArray.
            if (auth.DataType != EDataType.OnlyApi && ret.Datas != null && ret.Datas.Length > 0)
            {
                QuaveNor.DataManager.Methods.TargetingTagsInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 获取创意词包
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeWordInfo> GetCreativeWords(QuaveNor.Auth auth)
        {
            // Uses the shared serviceBasic.getInfoRequest with only the advertiser id, and each
            // response item keeps its replace words, default word and maximum word length.
            var ret = this.Results(auth,
                head => toolService.creativeWord(head, new serviceBasic.getInfoRequest
                {
                    advertiser_id = auth.AccountId
                })
                , data => data == null ? null : data.Select(a => new CreativeWordInfo
                {
                    Name = a.name,
                    ReplaceWords = a.replace_words,
                    DefaultWord = a.default_word,
                    MaxWordLength = a.max_word_length,

                }).ToArray()
            );
            // Same store rule as the targeting tags: the auth is not OnlyApi and at least one item
            // was mapped.
            if (auth.DataType != EDataType.OnlyApi && ret.Datas != null && ret.Datas.Length > 0)
            {
                QuaveNor.DataManager.Methods.CreativeWordInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }
        /// <summary>
        /// 素材贴纸样式
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeWordStylesInfo> GetCreativeWordStyles(QuaveNor.Auth auth)
        {
            // Passes the account id directly instead of a request object. A response item with
            // null sticker_styles maps to StickerStyles null, not to an empty array.
            var ret = this.Results(auth,
                head => toolService.creativeWordStyles(head, auth.AccountId)
                , data => data == null ? null : data.Select(a => new CreativeWordStylesInfo
                {
                    StickerStyleId = a.sticker_style_id,
                    StickerStyles = a.sticker_styles == null ? null : a.sticker_styles.Select(style => new StickerStylesItem
                    {
                        OverlayPreviewUrl = style.overlay_preview_url,
                        OverlayType = style.overlay_type
                    }).ToArray()
                }).ToArray()
            );
            // The styles are returned without being stored, whatever auth.DataType is.
            return ret;
        }

        /// <summary>
        /// 获取作品和视频的关键帧
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<KeyFrameInfo> GetKeyFrame(QuaveNor.Auth auth, string edata)
        {
            // The single photo id is wrapped in a one-element photo_ids array, and the whole
            // response becomes KeyFrames under PhotoId = edata. A null response leaves ret.Data
            // null.
            var ret = this.Result(auth,
                head => toolService.keyFrame(head, new API.ToolService.getKeyFrameRequest
                {
                    advertiser_id = auth.AccountId,
                    photo_ids = new string[] { edata }
                })
                , data => data == null ? null : new KeyFrameInfo
                {
                    PhotoId = edata,
                    KeyFrames = data,
                }
            );
            if (auth.DataType != EDataType.OnlyApi && ret.Data != null)
            {
                // KeyFrameInfo_AddArray takes an array, so the single result is wrapped as a
                // one-element array before saving.
                QuaveNor.DataManager.Methods.KeyFrameInfo_AddArray(auth, new[] { ret.Data });
            }
            return ret;
        }
        /// <summary>
        /// 转化目标列表
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ConvInfo> GetConvertList(QuaveNor.Auth auth, EConvTargetType ctType, int page = 1, int pageSize = 200)
        {
            // The conversion target type goes out as its integer value, and page and page_size are
            // passed as given (defaults 1 and 200). A null response or null details list maps to
            // null, and only the requested page is returned and saved.
            var ret = this.Results(auth,
                head => toolService.convertList(head, new API.ToolService.convertListRequest
                {
                    advertiser_id = auth.AccountId,
                    type = (int)ctType,
                    page = page,
                    page_size = pageSize
                })
                , data => data == null || data.details == null ? null : data.details.Select(a => new ConvInfo
                {
                    ConvertId = a.convert_id,
                    ConvertName = a.convert_name,
                    Type = a.type,
                    ConvertTarget = a.convert_target,
                    ConvertCount = a.convert_count,
                    DeepConversionType = a.deep_conversion_type,
                    DeepConversionCount = a.deep_conversion_count,
                    UpdateTime = a.update_time,
                    CreateTime = a.create_time,
                    AppId = a.app_id,
                    AppName = a.app_name,
                    ClickUrl = a.click_url,
                    
                }).ToArray()
            );
            // Saved under the same not-OnlyApi, non-empty rule as the other lists.
            if (auth.DataType != EDataType.OnlyApi && ret.Datas != null && ret.Datas.Length > 0)
            {
                QuaveNor.DataManager.Methods.ConvInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }
        /// <summary>
        /// 获取行为兴趣信息
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<BehaviorInterestInfo> GetBehaviorInterest(QuaveNor.Auth auth)
        {
            // Behavior and interest both come from the same behavior_interest node. If that node
            // is missing, the whole result is null and nothing is stored.
            var ret = this.Result(auth,
                head => toolService.behaviorInterest(head, new API.ToolService.getBehaviorInterestRequest
                {
                    advertiser_id = auth.AccountId
                })
                , data => data == null || data.behavior_interest == null ? null : new BehaviorInterestInfo
                {
                    Behavior = ToBehaviorInterestItems(data.behavior_interest.behavior),
                    Interest = ToBehaviorInterestItems(data.behavior_interest.interest),
                }
            );
            // Behavior and interest are checked separately, so an empty behavior list still lets
            // interest items be saved, and the reverse. Only the top-level arrays are passed;
            // nested items travel inside each item's Children.
            if (auth.DataType != EDataType.OnlyApi && ret.Data != null)
            {
                if (ret.Data.Behavior != null && ret.Data.Behavior.Length > 0)
                {
                    QuaveNor.DataManager.Methods.BehaviorInfo_AddArray(auth, ret.Data.Behavior);
                }
                if (ret.Data.Interest != null && ret.Data.Interest.Length > 0)
                {
                    QuaveNor.DataManager.Methods.InterestInfo_AddArray(auth, ret.Data.Interest);
                }
            }
            return ret;
        }

        /// <summary>
        /// 搜索关键词
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<KeywordInfo> QueryKeywords(QuaveNor.Auth auth, KeywordList ldata)
        {
            // Ids, query string and type come from ldata, with the type enum sent as an integer. A
            // null response or null keyword list maps to null, and results are returned without
            // being stored.
            var ret = this.Results(auth,
                head => toolService.keywordQuery(head, new API.ToolService.keywordQueryRequest
                {
                    advertiser_id = auth.AccountId,
                    ids = ldata.Ids,
                    query_str = ldata.QueryStr,
                    type = (int)ldata.Type,
                })
                , data => data == null || data.keyword == null ? null : data.keyword.Select(a => new KeywordInfo
                {
                    Id = a.id,
                    Name = a.name,
                    Count = a.count,
                }).ToArray()
            );
            return ret;
        }

        /// <summary>
        /// 获取应用列表
        /// </summary>
        /// <param name="auth">授权对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AppInfo> SearchApps(QuaveNor.Auth auth, string appName)
        {
            // Searches apps by name for the account and keeps only the app id and name of each
            // match; nothing is stored.
            var ret = this.Results(auth,
                head => toolService.appSearch(head, new API.ToolService.appSearchRequest
                {
                    advertiser_id = auth.AccountId,
                    app_name = appName,
                })
                , data => data == null ? null : data.Select(a => new AppInfo
                {
                    AppId = a.app_id,
                    AppName = a.app_name,
                }).ToArray()
            );
            return ret;
        }


        /// <summary>
        /// Converts a behavior or interest tree into model items, calling itself on each node's
        /// children with that node's id as parentId. For a top-level node with id 5 and a child
        /// with id 7, the top node gets ParentId null and the child gets ParentId 5.
        /// </summary>
        private QuaveNor.Kuaishou.Model.BehaviorInterestItem[] ToBehaviorInterestItems(API.ToolService.behaviorOrInterestItem[] bhvIntst, long? parentId = null)
        {
            // Ends the recursion where a node's children array is null, so that node's Children is
            // null rather than an empty array.
            if (bhvIntst == null) return null;
            return bhvIntst.Select(a => new QuaveNor.Kuaishou.Model.BehaviorInterestItem
            {
                Id = a.id,
                Name = a.name,
                Level = a.level,
                Des = a.des,
                Children = ToBehaviorInterestItems(a.children, a.id),
                Count = a.count,
                ParentId = parentId,
            }).ToArray();
        }

    }
}
