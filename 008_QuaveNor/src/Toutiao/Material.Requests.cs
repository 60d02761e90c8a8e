/*
 * Wraps calls to the remote advertising service's data-source and tools endpoints, each behind one
 * public method. Every method builds a request object from the caller's input model, always sets
 * advertiser_id from auth.AccountId, and passes a lambda to base.Execute. The lambda receives a
 * head value from Execute and forwards it with the request to dmpService or toolsService. Most
 * methods return Execute's result as it comes back. TagsCreate and TagsUpdate instead rebuild the
 * result so its data is an InterestTagsInfo. The input model is read only inside the lambda, so a
 * null model or a null field fails only when Execute runs the lambda.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using QuaveNor.Model;
using QuaveNor.Toutiao.Api;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 素材库
    /// </summary>
    public partial class Material : BasicApiToutiao
    {
        #region 达摩盘-数据集


        /// <summary>
        /// 数据集文件上传
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="rData"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Result<Api.DmpService.DmpDataSourceFileUploadRsp> FileUpload(Auth auth, string rData, DmpDataSourceCreate datas)
        {
            // The file content comes from the separate rData argument, not from datas. From datas
            // only FileSignature is read, so datas must be non-null even though the rest of it is
            // ignored here.
            return base.Execute(auth, head =>
                dmpService.data_source_file_upload(head,
                    new Api.DmpService.DmpDataSourceFileUploadReq()
                    {
                        advertiser_id = auth.AccountId,
                        file = rData,
                        file_signature = datas.FileSignature
                    }));
        }


        /// <summary>
        /// 创建数据集
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Result<Api.DmpService.DmpDataSourceCreateRsp> Create(Auth auth, DmpDataSourceCreate datas)
        {
            // DataSourceType is converted with the null-conditional ?.ToString(), so an unset type
            // is sent as null instead of throwing. The other fields, including FilePaths, go into
            // the request exactly as given.
            return base.Execute(auth, head =>
               dmpService.data_source_create(head,
                   new Api.DmpService.DmpDataSourceCreateReq()
                   {
                       advertiser_id = auth.AccountId,
                       data_source_name = datas.DataSourceName,
                       data_source_type = datas.DataSourceType?.ToString(),
                       description = datas.Description,
                       data_format = datas.DataFormat,
                       file_storage_type = datas.FileStorageType,
                       file_paths = datas.FilePaths
                   }));
        }

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Result<object> Update(Auth auth, DmpDataSourceUpdate datas)
        {
            // DataSourceId selects the data set to change, and OperationType, DataFormat,
            // FileStorageType and FilePaths are copied unchanged. The reply is surfaced as
            // Result<object>, so callers get the status fields but no typed data.
            return base.Execute(auth, head =>
               dmpService.data_source_update(head,
                   new Api.DmpService.DmpDataSourceUpdateReq()
                   {
                       advertiser_id = auth.AccountId,
                       data_source_id = datas.DataSourceId,
                       operation_type = datas.OperationType,
                       data_format = datas.DataFormat,
                       file_storage_type = datas.FileStorageType,
                       file_paths = datas.FilePaths
                   }));


        }

        /// <summary>
        /// 数据集查询
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.DmpService.DmpDataSourceReadRsp> Read(Auth auth, DmpDataSourceRead ddata)
        {
            // A non-null DataSourceIdList is copied into a new List<string>, so changes the caller
            // later makes to its own collection do not reach the request. A null list stays null
            // rather than becoming an empty list.
            return base.Execute(auth, head =>
               dmpService.data_source_read(head,
                   new Api.DmpService.DmpDataSourceReadReq()
                   {
                       advertiser_id = auth.AccountId,
                       data_source_id_list = ddata.DataSourceIdList == null ? null : new List<string>(ddata.DataSourceIdList)
                   }));
        }

        /// <summary>
        /// 兴趣和行为类目
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public Result<List<Api.ToolsService.ToolsInterestActionCategoryRsp>> InterestCategory(Auth auth)
        {
            // Only the advertiser id is sent. The reply data is a list of category items rather
            // than a single object.
            return base.Execute(auth, head =>
               toolsService.tools_interest_action_interest_category(head,
                   new Api.ToolsService.ToolsInterestActionInterestCategoryReq()
                   {

                       advertiser_id = auth.AccountId
                   }));
        }

        /// <summary>
        ///  与兴趣标签相关的行为类目，推荐下一层，传入一级若没有则推荐二级，
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<List<Api.ToolsService.ToolsInterestActionCategoryRsp>> ActionCategory(Auth auth, ToolsInterestActionInterestCategory ddata)
        {
            // Each ActionScene element is sent as its ToString text; for an enum element that is
            // the member name. ActionScene must be non-null here, because Select is called on it
            // directly. ActionDays is passed unchanged.
            return base.Execute(auth, head =>
               toolsService.tools_interest_action_action_category(head,
                   new Api.ToolsService.ToolsInterestActionCategoryReq()
                   {
                       advertiser_id = auth.AccountId,
                       action_days = ddata.ActionDays,
                       action_scene = ddata.ActionScene.Select(p => p.ToString()).ToList()
                   }));
        }

        /// <summary>
        /// 查询兴趣意向关键词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsInterestActionInterestKeywordRsp> InterestKeyword(Auth auth, ToolsInterestActionInterestKeyword ddata)
        {
            // QueryWords is handed to the request as given, without a copy or any filtering.
            return base.Execute(auth, head =>
              toolsService.tools_interest_action_interest_keyword(head,
                  new Api.ToolsService.ToolsInterestActionInterestKeywordReq()
                  {
                      advertiser_id = auth.AccountId,
                      query_words = ddata.QueryWords
                  }));
        }

        /// <summary>
        /// 查询行为动作关键词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsInterestActionActionKeywordRsp> ActionKeyword(Auth auth, ToolsInterestActionActionKeyword ddata)
        {
            // Same mapping as ActionCategory plus the query words: QueryWords goes as given,
            // ActionScene must be non-null, and its elements become their ToString text.
            return base.Execute(auth, head =>
             toolsService.tools_interest_action_action_keyword(head,
                 new Api.ToolsService.ToolsInterestActionActionKeywordReq()
                 {
                     advertiser_id = auth.AccountId,
                     query_words = ddata.QueryWords,
                     action_scene = ddata.ActionScene.Select(p => p.ToString()).ToList(),
                     action_days = ddata.ActionDays
                 }));
        }

        /// <summary>
        /// id名词查询
        /// 类目id，兴趣行为类目词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsInterestActionId2wordRsp> Id2word(Auth auth, ToolsInterestActionId2word ddata)
        {
            // ActionScene uses ?.Select, so a null scene list is sent as null instead of throwing.
            // TagType and TargetingType are always sent as their ToString text, while Ids and
            // ActionDays go unchanged.
            return base.Execute(auth, head =>
            toolsService.tools_interest_action_id2word(head,
                new Api.ToolsService.ToolsInterestActionId2wordReq()
                {
                    advertiser_id = auth.AccountId,
                    ids = ddata.Ids,
                    action_scene = ddata.ActionScene?.Select(p => p.ToString()).ToList(),
                    action_days = ddata.ActionDays,
                    tag_type = ddata.TagType.ToString(),
                    targeting_type = ddata.TargetingType.ToString()
                }));
        }


        /// <summary>
        /// 查询系统推荐关键词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsInterestActionKeywordSuggestRsp> KeywordSuggest(Auth auth, ToolsInterestActionKeywordSuggest ddata)
        {
            // Like Id2word, a null ActionScene becomes a null list. Id, ActionDays, TagType and
            // TargetingType are mapped the same way, with the two type values sent as text.
            return base.Execute(auth, head =>
             toolsService.tools_interest_action_keyword_suggest(head,
                 new Api.ToolsService.ToolsInterestActionKeywordSuggestReq()
                 {
                     advertiser_id = auth.AccountId,
                     id = ddata.Id,
                     action_scene = ddata.ActionScene?.Select(p => p.ToString()).ToList(),
                     action_days = ddata.ActionDays ?? null,
                     tag_type = ddata.TagType.ToString(),
                     targeting_type = ddata.TargetingType.ToString()
                 }));
        }

        /// <summary>
        /// 人群兴趣标签 - 查询兴趣标签
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsInterestTagsSelectRsp> TagsSelect(Auth auth)
        {
            // Takes no filter; the request carries only the advertiser id.
            return base.Execute(auth, head =>
              toolsService.tools_interest_tags_select(head,
                  new Api.ToolsService.ToolsInterestTagsSelectReq()
                  {
                      advertiser_id = auth.AccountId
                  }));
        }

        /// <summary>
        /// 创建兴趣标签
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<InterestTagsInfo> TagsCreate(Auth auth, ToolsInterestTags ddata)
        {
            // The reply is kept in a local variable so that its data can be converted before
            // returning. Only each word's Word text is sent, so any other per-word fields on
            // ddata.Words are not part of the request, and Words must be non-null.
            var result = base.Execute(auth, head =>
            toolsService.tools_interest_tags_create(head,
                new Api.ToolsService.ToolsInterestTagsCreateReq()
                {
                    advertiser_id = auth.AccountId,
                    name = ddata.Name,
                    words = ddata.Words.Select(p => p.Word).ToList()
                }));

            // A null result from Execute gives back default for the result type, without calling
            // isbn at all.
            if (result != null)
            {
                // The reply's status, code and message are handed back with its data converted.
                // When result is non-null but its data is null, the data is null.
                return new Result<InterestTagsInfo> { status = result.status, code = result.code, message = result.message, data = isbn(result.data) };
            }
            return default;


            // The local function isbn captures ddata, so the returned model describes what was
            // sent. The reply data supplies only the id.
            InterestTagsInfo isbn(Api.ToolsService.ToolsInterestTagsCreateRsp data)
            {
                if (data != null)
                {
                    // Example: creating a tag named "A" whose reply carries id 42 returns
                    // ddata.ToInfo() with Id set to 42. The name and words come from the request
                    // and are not re-read from the service.
                    var model = ddata.ToInfo();
                    model.Id = data.id;
                    return model;
                }
                return null;
            }
        }

        /// <summary>
        /// 编辑兴趣标签
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<InterestTagsInfo> TagsUpdate(Auth auth, ToolsInterestTags ddata)
        {

            // Unlike TagsCreate, ddata.Id is sent so the service knows which tag to edit. Name and
            // the Word text of each entry replace the tag's values, and Words must be non-null.
            var result = base.Execute(auth, head =>
         toolsService.tools_interest_tags_update(head,
             new Api.ToolsService.ToolsInterestTagsUpdateReq()
             {
                 advertiser_id = auth.AccountId,
                 id = ddata.Id,
                 name = ddata.Name,
                 words = ddata.Words.Select(p => p.Word).ToList()
             }));
            // Same wrapping as in TagsCreate: status, code and message are copied, and a null
            // result returns default.
            if (result != null)
                return new Result<InterestTagsInfo> { status = result.status, code = result.code, message = result.message, data = isbn(result.data) };
            return default;


            // The parameter type is ToolsInterestTagsCreateRsp, so the update reply's data has the
            // same shape as the create reply. It contributes only its id.
            InterestTagsInfo isbn(Api.ToolsService.ToolsInterestTagsCreateRsp data)
            {

                if (data != null)
                {
                    // As in TagsCreate, the model is rebuilt from ddata rather than from the
                    // reply. The Id is taken from the reply, not from ddata.Id.
                    var model = ddata.ToInfo();
                    model.Id = data.id;
                    return model;
                }
                return null;
            }
        }


        /// <summary>
        /// 删除兴趣标签
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<object> TagsDelete(Auth auth, ToolsInterestTags ddata)
        {
            // Only ddata.Id is read, so the tag's name and words may be left empty when deleting.
            return base.Execute(auth, head =>
            toolsService.tools_interest_tags_delete(head,
                new Api.ToolsService.ToolsInterestTagsDeleteReq()
                {
                    advertiser_id = auth.AccountId,
                    id = ddata.Id
                }));
        }

        /// <summary>
        /// id查询标签
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsInterestTagsId2wordRsp> Id2word(Auth auth, ToolsInterestTagsid2Word ddata)
        {
            // This overload of Id2word is chosen by its ToolsInterestTagsid2Word parameter. Words
            // is copied into a new List<long>, and that constructor throws ArgumentNullException
            // when Words is null.
            return base.Execute(auth, head =>
            toolsService.tools_interest_tags_id2word(head,
                new Api.ToolsService.ToolsInterestTagsId2wordReq()
                {
                    advertiser_id = auth.AccountId,
                    word_ids = new List<long>(ddata.Words)
                }));
        }

        /// <summary>
        /// 词查询id
        /// </summary>

        public Result<Api.ToolsService.ToolsInterestTagsWord2idRsp> Word2id(Auth auth, ToolsInterestTagsWord2id ddata)
        {
            // Words is copied into a new List<string>, so a null Words throws
            // ArgumentNullException when the lambda runs. An empty collection is sent as an empty
            // list.
            return base.Execute(auth, head =>
        toolsService.tools_interest_tags_word2id(head,
            new Api.ToolsService.ToolsInterestTagsWord2idReq()
            {
                advertiser_id = auth.AccountId,
                words = new List<string>(ddata.Words)
            }));
        }

        /// <summary>
        /// 根据关键词查询抖音号
        /// </summary>

        public Result<Api.ToolsService.ToolsAwemeInfoSearchRsp> AwemeInfoSearch(Auth auth, ToolsAwemeInfoSearch ddata)
        {
            // Behaviors is optional: null is sent as null, otherwise each element goes as its
            // ToString text. QueryWord is passed unchanged.
            return base.Execute(auth, head =>
            toolsService.tools_aweme_info_search(head,
                new Api.ToolsService.ToolsAwemeInfoSearchReq()
                {
                    advertiser_id = auth.AccountId,
                    query_word = ddata.QueryWord,
                    behaviors = ddata.Behaviors == null ? null : new List<string>(ddata.Behaviors.Select(p => p.ToString()).ToList())
                }));
        }

        /// <summary>
        /// 根据视频ID查询相似头部抖音号
        /// </summary>
        public Result<Api.ToolsService.ToolsAwemeSimilarAuthorSearchRsp> AwemeSimilarAuthorSearch(Auth auth, ToolsAwemeSimilarAuthorSearch ddata)
        {
            // AwemeId picks the video. Behaviors follows the same null-to-null, otherwise-ToString
            // rule as AwemeInfoSearch.
            return base.Execute(auth, head =>
           toolsService.tools_aweme_similar_author_search(head,
               new Api.ToolsService.ToolsAwemeSimilarAuthorSearchReq()
               {
                   advertiser_id = auth.AccountId,
                   aweme_id = ddata.AwemeId,
                   behaviors = ddata.Behaviors == null ? null : new List<string>(ddata.Behaviors.Select(p => p.ToString()).ToList())
               }));
        }

        /// <summary>
        /// 获取种子抖音号
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsAwemeMultiLevelCategoryItem> AwemeMultiLevelCategory(Auth auth, ToolsAwemeSimilarAuthorSearch ddata)
        {
            // From the ToolsAwemeSimilarAuthorSearch model only Behaviors is read, so its AwemeId
            // does not reach this request.
            return base.Execute(auth, head =>
           toolsService.tools_aweme_multi_level_category_get(head,
               new Api.ToolsService.ToolsAwemeMultiLevelCategoryReq()
               {
                   advertiser_id = auth.AccountId,
                   behaviors = ddata.Behaviors == null ? null : new List<string>(ddata.Behaviors.Select(p => p.ToString()).ToList())
               }));
        }

        /// <summary>
        /// 根据抖音号分类ID查询头部抖音号
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsAwemeSimilarAuthorSearchRsp> AwemeCategoryTopAuthor(Auth auth, ToolSawemeCategoryTopAuthor ddata)
        {
            // CategoryId picks the category. The reply type is the same as in
            // AwemeSimilarAuthorSearch, so callers can handle both replies with one code path.
            return base.Execute(auth, head =>
           toolsService.tools_aweme_category_top_author(head,
               new Api.ToolsService.ToolSawemeCategoryTopAuthorReq()
               {
                   advertiser_id = auth.AccountId,
                   category_id = ddata.CategoryId,
                   behaviors = ddata.Behaviors == null ? null : new List<string>(ddata.Behaviors.Select(p => p.ToString()).ToList())
               }));
        }


        /// <summary>
        /// 根据抖音账户ID和标签ID查询相似头部抖音号
        /// 无标签ID，就是查抖音账户节点下的标签
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsAwemeSimilarAuthorSearchRsp> AwemeAuthorInfo(Auth auth, ToolsAwemeAuthorInfo ddata)
        {
            // LabelIds is passed unchanged, including when it is null or empty. Behaviors is
            // converted as in the other account searches.
            return base.Execute(auth, head =>
           toolsService.tools_aweme_author_info(head,
               new Api.ToolsService.ToolsAwemeAuthorInfoReq()
               {
                   advertiser_id = auth.AccountId,
                   label_ids = ddata.LabelIds,
                   behaviors = ddata.Behaviors == null ? null : new List<string>(ddata.Behaviors.Select(p => p.ToString()).ToList())
               }));
        }

        /// <summary>
        /// 获取联盟流量包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="filtering"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsUnionFlowPackageGetRsp> UnionFlowPackageGet(Auth auth, Api.ToolsService.ToolsUnionFlowPackageGetFilter filtering, ToolsUnionFlowPackage ddata)
        {
            // Filtering is a ready-made request object supplied by the caller and forwarded as is.
            // From ddata only Page and PageSize are read.
            return base.Execute(auth, head =>
         toolsService.tools_union_flow_package_get(head,
             new Api.ToolsService.ToolsUnionFlowPackageGetReq()
             {
                 advertiser_id = auth.AccountId,
                 filtering = filtering,
                 page = ddata.Page,
                 page_size = ddata.PageSize
             }));
        }

        /// <summary>
        /// 创建联盟流量包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsUnionFlowPackageCurrencyRsp> UnionFlowPackageCreate(Auth auth, ToolsUnionFlowPackage datas)
        {
            // Only Name and Rit are read from datas. FlowPackageId is not sent here, since the
            // package does not exist yet.
            return base.Execute(auth, head =>
         toolsService.tools_union_flow_package_create(head,
             new Api.ToolsService.ToolsUnionFlowPackageCreateReq()
             {

                 advertiser_id = auth.AccountId,
                 name = datas.Name,
                 rit = datas.Rit
             }));
        }

        /// <summary>
        /// 更新联盟流量包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsUnionFlowPackageCurrencyRsp> UnionFlowPackageUpdate(Auth auth, ToolsUnionFlowPackage datas)
        {
            // FlowPackageId identifies the package to change, and name and rit are sent as given.
            return base.Execute(auth, head =>
           toolsService.tools_union_flow_package_update(head,
               new Api.ToolsService.ToolsUnionFlowPackageUpdateReq()
               {

                   advertiser_id = auth.AccountId,
                   flow_package_id = datas.FlowPackageId,
                   name = datas.Name,
                   rit = datas.Rit
               }));
        }


        #endregion
    }
}
