using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Tools
    {
        // The forms 065's interest and behaviour pickers (ModuleActionNew, ModuleInterestNew) call on Tools:
        // each hands on to the Material call of the same job (Material.Requests.cs) and reads its answer into the
        // model, as ListUnionFlowPackage does.
        public static ReturnArray<ToolsInterestActionCategory> ListInterestActionInterestCategory(long accountId)
            => ToCategories(new Material().InterestCategory(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId)));

        public static ReturnArray<ToolsInterestActionCategory> ListInterestActionActionCategory(long accountId, ToolsInterestActionInterestCategory ddata)
            => ToCategories(new Material().ActionCategory(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId), ddata));

        public static ReturnArray<Keywrod> ListInterestActionInterestKeyword(long accountId, ToolsInterestActionInterestKeyword ddata)
        {
            var res = new Material().InterestKeyword(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId), ddata);
            return ToKeywords(res, res?.data?.list);
        }

        public static ReturnArray<Keywrod> ListInterestActionActionKeyword(long accountId, ToolsInterestActionActionKeyword ddata)
        {
            var res = new Material().ActionKeyword(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId), ddata);
            return ToKeywords(res, res?.data?.list);
        }

        // The id-to-word answer is one item (its categories and keywords), which the pickers read as Data.
        public static Return<ToolsInterestActionId2wordInfo> ListInterestActionId2word(long accountId, ToolsInterestActionId2word ddata)
        {
            var res = new Material().Id2word(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId), ddata);
            if (res == null || res.code != 0 || res.data == null)
            {
                return new Return<ToolsInterestActionId2wordInfo> { Code = res == null ? -1 : (int)res.code, Message = res?.message, Status = EStatus.Fail };
            }
            return new Return<ToolsInterestActionId2wordInfo>
            {
                Code = 0,
                Status = EStatus.Success,
                Data = new ToolsInterestActionId2wordInfo
                {
                    Categories = res.data.categories?.Select(o => new Categorie { Id = o.id, Name = o.value }).ToList(),
                    Keywords = res.data.keywords?.Select(ToKeyword).ToList(),
                },
            };
        }

        private static ReturnArray<ToolsInterestActionCategory> ToCategories(Prilarix.Login.V3.Toutiao.Api.Result<List<Api.ToolsService.ToolsInterestActionCategoryRsp>> res)
        {
            if (res == null || res.code != 0 || res.data == null)
            {
                return new ReturnArray<ToolsInterestActionCategory> { Code = res == null ? -1 : (int)res.code, Message = res?.message, Status = EStatus.Fail };
            }
            return new ReturnArray<ToolsInterestActionCategory> { Code = 0, Status = EStatus.Success, Datas = res.data.Select(ToCategory).ToArray() };
        }

        private static ToolsInterestActionCategory ToCategory(Api.ToolsService.ToolsInterestActionCategoryRsp o)
            => new ToolsInterestActionCategory
            {
                Num = o.num,
                Id = long.TryParse(o.id, out long id) ? id : 0,
                Name = o.name,
                Children = o.children?.Select(ToCategory).ToList(),
            };

        private static ReturnArray<Keywrod> ToKeywords<T>(Prilarix.Login.V3.Toutiao.Api.Result<T> res, List<Api.ToolsService.Keywrod> list) where T : class, new()
        {
            if (res == null || res.code != 0 || res.data == null)
            {
                return new ReturnArray<Keywrod> { Code = res == null ? -1 : (int)res.code, Message = res?.message, Status = EStatus.Fail };
            }
            return new ReturnArray<Keywrod> { Code = 0, Status = EStatus.Success, Datas = (list ?? new List<Api.ToolsService.Keywrod>()).Select(ToKeyword).ToArray() };
        }

        private static Keywrod ToKeyword(Api.ToolsService.Keywrod o)
            => new Keywrod { Id = long.TryParse(o.id, out long id) ? id : 0, Name = o.name, Num = o.num };
    }
}
