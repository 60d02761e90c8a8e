using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    // Written from 065's callers (Modules/ModuleAwemeFan, Modules/AwemeFan): the Douyin category tree and the
    // creators of label ids, asked of the Toutiao tools API as Material's other tool look-ups ask it.
    public partial class Material
    {
        /// <summary>
        /// 获取抖音类目 (the Douyin category tree for the fan behaviours)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Categories> ListAwemeMultiLevelCategory(long accountId, QuaveNor.Model.ToolsAwemeSimilarAuthorSearch ddata)
        {
            return instance.ToolsAwemeMultiLevelCategory(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
        }

        /// <summary>
        /// 根据标签ID查询抖音号 (the creators of the label ids)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Author> ListAwemeAuthorInfo(long accountId, QuaveNor.Model.ToolsAwemeAuthorInfo ddata)
        {
            return instance.ToolsAwemeAuthorInfo(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
        }

        internal ReturnArray<QuaveNor.Model.Categories> ToolsAwemeMultiLevelCategory(Auth auth, QuaveNor.Model.ToolsAwemeSimilarAuthorSearch ddata)
        {
            return Results<Api.ToolsService.ToolsAwemeMultiLevelCategoryItem, QuaveNor.Model.Categories>(auth, (header) =>
            {
                return new Api.ToolsService().tools_aweme_multi_level_category_get(header, new Api.ToolsService.ToolsAwemeMultiLevelCategoryReq
                {
                    advertiser_id = auth.AccountId,
                    behaviors = ddata.Behaviors?.Select(p => p.ToString()).ToList()
                });
            }, (result) =>
            {
                return result.categories?.Select(ToCategories).ToArray();
            });
        }

        internal ReturnArray<QuaveNor.Model.Author> ToolsAwemeAuthorInfo(Auth auth, QuaveNor.Model.ToolsAwemeAuthorInfo ddata)
        {
            return Results<Api.ToolsService.ToolsAwemeSimilarAuthorSearchRsp, QuaveNor.Model.Author>(auth, (header) =>
            {
                return new Api.ToolsService().tools_aweme_author_info(header, new Api.ToolsService.ToolsAwemeAuthorInfoReq
                {
                    advertiser_id = auth.AccountId,
                    label_ids = ddata.LabelIds,
                    behaviors = ddata.Behaviors?.Select(p => p.ToString()).ToList()
                });
            }, (result) =>
            {
                return result.authors?.Select(a => new QuaveNor.Model.Author
                {
                    AuthorName = a.author_name,
                    TotalFansNumStr = a.total_fans_num_str,
                    CoverNumStr = a.cover_num_str,
                    LabelId = a.label_id,
                    AwemeId = a.aweme_id,
                    Avatar = a.avatar,
                    CategoryName = a.category_name
                }).ToArray();
            });
        }

        private static QuaveNor.Model.Categories ToCategories(Api.ToolsService.Categorie categorie)
        {
            return new QuaveNor.Model.Categories
            {
                Id = categorie.id,
                CoverNumStr = categorie.cover_num_str,
                FansNumStr = categorie.fans_num_str,
                Value = categorie.value,
                Children = categorie.children?.Select(ToCategories).ToList()
            };
        }
    }
}
