/*
 * Wraps a creative service client so callers can list, create, edit, re-status and delete ordinary
 * and programmatic creatives on the KuaiShou platform, and read industry categories and action-bar
 * texts. Each static method looks up an Auth for the account and forwards to one shared instance.
 * Each instance method gives the Result or Results helper a request builder and a mapper from the
 * response to model objects. When the mapped data is non-null or non-empty, the method then writes
 * it to local storage through Methods. Some reads also skip that write when the account's DataType
 * is None.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    ///     快手创意接口
    /// </summary>
    public class Idea : BasicApiKuaishou
    {
        /// <summary>
        /// Client for the creative endpoints, built once per instance in the constructor; every
        /// instance method sends its request through it.
        /// </summary>
        private readonly QuaveNor.Kuaishou.API.CreativeService creativeService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Idea()
        {
            creativeService = new API.CreativeService();
        }

        #region 静态方法

        /// <summary>
        /// Single instance created when the type initializes and shared by every static method, so
        /// all static calls use the same creativeService.
        /// </summary>
        private static Idea instance = new Idea();

        /// <summary>
        ///     创意 列表
        /// </summary>
        /// <param name="accountId">帐户ID</param>
        /// <param name="ldata">搜索条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaKsInfo> List(long accountId, IdeaKsList ldata)
        {
            // Resolves the KuaiShou Auth for accountId on each call; the instance method uses it
            // both for request headers and as the storage key.
            return instance.ListIdeas(Auth.GetAuth(EPlatform.KuaiShou, accountId), ldata);
        }

        /// <summary>
        ///     程序化创意 列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ProgramIdeaKsInfo> List(long accountId, ProgramIdeaKsList ldata)
        {
            return instance.ListProgramIdeas(Auth.GetAuth(EPlatform.KuaiShou, accountId), ldata);
        }

        /// <summary>
        ///     增加创意
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">创意</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<IdeaKsInfo> Add(long accountId, IdeaKsEdit data)
        {
            return instance.AddIdea(Auth.GetAuth(EPlatform.KuaiShou, accountId), data);
        }

        /// <summary>
        ///     增加创意(批量)
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">创意</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaKsInfo> Add(long accountId, IdeaKsBatchEdit data)
        {
            return instance.AddIdeas(Auth.GetAuth(EPlatform.KuaiShou, accountId), data);
        }

        /// <summary>
        ///     创建程序化创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ProgramIdeaKsInfo> Add(long accountId, ProgramIdeaKsEdit data)
        {
            return instance.AddProgramIdea(Auth.GetAuth(EPlatform.KuaiShou, accountId), data);
        }

        /// <summary>
        ///     修改程序化创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ProgramIdeaKsInfo> Edit(long accountId, ProgramIdeaKsEdit data)
        {
            return instance.EditProgramIdea(Auth.GetAuth(EPlatform.KuaiShou, accountId), data);
        }

        /// <summary>
        ///     修改创意
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">创意</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<IdeaKsInfo> Edit(long accountId, IdeaKsEdit data)
        {
            return instance.EditIdea(Auth.GetAuth(EPlatform.KuaiShou, accountId), data);
        }

        /// <summary>
        ///     修改推广状态
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="datas">创意ID</param>
        /// <param name="status">推广状态</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaKsInfo> EditPutStatus(long accountId, long[] datas, EPutStatus status)
        {
            return instance.UpdatePutStatus(Auth.GetAuth(EPlatform.KuaiShou, accountId), datas, status);
        }

        /// <summary>
        ///     删除创意
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="ddata">创意ID数组</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, IdeaDelete ddata)
        {
            // Deletion reuses the put-status update with EPutStatus.Delete; ddata is dereferenced
            // here, so a null ddata throws before any request is sent.
            var ret = instance.UpdatePutStatus(Auth.GetAuth(EPlatform.KuaiShou, accountId), ddata.IdeaIds,
                EPutStatus.Delete);
            // Copies the status fields unchanged and reshapes each returned creative into a
            // DeleteReturnItem; a null Datas stays null. For example, returned IdeaIds 11 and 12
            // become items with id 11 and 12. IdeaId.Value is set for every item, because
            // UpdatePutStatus assigns it from the response ids.
            return new ReturnArray<DeleteReturnItem>
            {
                Code = ret.Code,
                Fails = ret.Fails,
                Message = ret.Message,
                Status = ret.Status,
                Datas = ret.Datas?.Select(item => new DeleteReturnItem {id = item.IdeaId.Value}).ToArray()
            };
        }

        /// <summary>
        ///     获取行业信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeCategoryInfo> ListCreativeCategory(long accountId)
        {
            return instance.ListCategories(Auth.GetAuth(EPlatform.KuaiShou, accountId));
        }

        /// <summary>
        ///     获取引导按钮
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ActionBarTextInfo> ListActionBarText(long accountId, EPlanType ldata)
        {
            return instance.ListActionBarTexts(Auth.GetAuth(EPlatform.KuaiShou, accountId), ldata);
        }

        #endregion

        #region 实例方法

        /// <summary>
        ///     增加创意
        /// </summary>
        /// <param name="a">账户</param>
        /// <param name="b">创意</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<IdeaKsInfo> AddIdea(Auth a, IdeaKsEdit b)
        {
            // The mapper builds the stored info from the request b, not from the response, and
            // adds only the returned creative_id; a null response maps to null Data.
            var ret = Result(a, head => creativeService.create(head, AdapterIdea.ToRequest(b)),
                data =>
                {
                    if (data == null)
                    {
                        return null;
                    }

                    var info = b.ToInfo();
                    info.IdeaId = data.creative_id;
                    return info;
                });
            // Storage is skipped whenever no info was produced, so a null response leaves the
            // local store untouched.
            if (ret.Data != null)
            {
                Methods.IdeaInfo_AddArray(a, new[] { ret.Data });
            }

            return ret;
        }

        /// <summary>
        ///     创建创意（批量）
        /// </summary>
        /// <param name="a">账户信息</param>
        /// <param name="b">要创建的创意信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaKsInfo> AddIdeas(Auth a, IdeaKsBatchEdit b)
        {
            // When the response or its add_creative_ids is null, the mapper yields null. Otherwise
            // OperManager.Select combines each returned id with the infos from b.ToInfo(), and the
            // lambda writes that id into the info's IdeaId.
            var ret = Results(a, head => creativeService.batchAddUpdate(head, AdapterIdea.ToRequest(b)),
                data => data?.add_creative_ids == null ? null : OperManager.Select(data.add_creative_ids, b.ToInfo(), (ti1, ti2) =>
                {
                    ti2.IdeaId = ti1;
                    return ti2;
                }));
            // The null-conditional Length test is false for both null and empty Datas, so only a
            // non-empty result is added to storage.
            if (ret.Datas?.Length > 0)
            {
                Methods.IdeaInfo_AddArray(a, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        ///     创建程序化创意
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ProgramIdeaKsInfo> AddProgramIdea(Auth a, ProgramIdeaKsEdit b)
        {
            // The mapper ignores the response and returns b.ToInfo(), so Data reflects what was
            // sent, and no id from the service is merged into it.
            var ret = Result(a, head => creativeService.advancedProgrammedAdd(head, AdapterIdea.ToRequest(b)),
                _ => b.ToInfo());
            if (ret.Data != null)
            {
                Methods.AdvProgramIdeaInfo_AddArray(a, new[] { ret.Data });
            }

            return ret;
        }

        /// <summary>
        ///     修改程序化创意
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ProgramIdeaKsInfo> EditProgramIdea(Auth a, ProgramIdeaKsEdit b)
        {
            // Same pattern as the add, but it builds an update request and replaces existing
            // stored records instead of adding new ones.
            var ret = Result(a, head => creativeService.updateAdvancedProgrammed(head, AdapterIdea.ToUpdateRequest(b)),
                _ => b.ToInfo());
            if (ret.Data != null)
            {
                Methods.AdvProgramIdeaInfo_UpdateArray(a, new[] { ret.Data });
            }

            return ret;
        }

        /// <summary>
        ///     修改创意
        /// </summary>
        /// <param name="a">账户信息</param>
        /// <param name="b">要修改的创意信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<IdeaKsInfo> EditIdea(Auth a, IdeaKsEdit b)
        {
            // The response body is not read; the stored record is rebuilt from the edit request b,
            // so it matches the request rather than the service's state.
            var ret = Result(a, head => creativeService.update(head, AdapterIdea.ToUpdateRequest(b)),
                data => b.ToInfo());
            if (ret.Data != null)
            {
                Methods.IdeaInfo_UpdateArray(a, new[] { ret.Data });
            }

            return ret;
        }

        /// <summary>
        ///     查询创意明细
        /// </summary>
        /// <param name="a">账户信息</param>
        /// <param name="b">查询条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaKsInfo> ListIdeas(Auth a, IdeaKsList b)
        {
            // The filter fields from b go straight into the list request, and the advertiser
            // always comes from the Auth, not from b. A null response or null details yields null
            // Datas.
            var ret = Results(a,
                head => creativeService.list(head, new API.CreativeService.listRequest
                {
                    advertiser_id = a.AccountId,
                    campaign_id = b.PlanId,
                    unit_id = b.GroupId,
                    creative_ids = b.Ids,
                    page = b.Page,
                    page_size = b.PageSize
                }), data => data?.details?.Select(detail => new AdapterIdea(detail).ToModel()).ToArray());
            // A DataType of None means list results are returned to the caller but not cached; at
            // least one row is also required before writing.
            if (a.DataType != EDataType.None && ret.Datas?.Length > 0)
            {
                Methods.IdeaInfo_AddArray(a, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        ///     查询程序化创意列表
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ProgramIdeaKsInfo> ListProgramIdeas(Auth a, ProgramIdeaKsList b)
        {
            // The ids in b are sent as unit_ids, so this lists programmatic creatives by unit. The
            // details are converted in one call to AdapterIdea.ToModel.
            var ret = Results(a,
                head => creativeService.advancedProgrammedList(head,
                    new API.CreativeService.advancedProgrammedListRequest
                    {
                        advertiser_id = a.AccountId,
                        unit_ids = b.Ids,
                        page = b.Page,
                        page_size = b.PageSize
                    }), data => AdapterIdea.ToModel(data.details));
            // Unlike ListIdeas, there is no DataType check here; any non-empty result is added to
            // storage.
            if (ret.Datas?.Length > 0)
            {
                Methods.AdvProgramIdeaInfo_AddArray(a, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        ///     修改创意状态
        /// </summary>
        /// <param name="a">账户信息</param>
        /// <param name="b">要修改的创意ID</param>
        /// <param name="c">操作类型</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaKsInfo> UpdatePutStatus(Auth a, long[] b, EPutStatus c)
        {
            // The enum is sent as its integer value. A null creative_ids maps to an empty array,
            // so nothing is stored. Otherwise each returned id gets Pause set to true unless the
            // status is Enable; for example, Pause or Delete both give Pause = true.
            var ret = Results(a,
                head => creativeService.updateStatus(head,
                    new API.CreativeService.updateStatusRequest { advertiser_id = a.AccountId, creative_ids = b, put_status = (int)c }),
                data => data?.creative_ids == null
                    ? new IdeaKsInfo[0]
                    : data.creative_ids.Select(id => new IdeaKsInfo { IdeaId = id, Pause = c!= EPutStatus.Enable }).ToArray());
            if (ret.Datas?.Length > 0)
            {
                // For deletion, local rows are removed using the requested ids b, not the returned
                // ones. This happens only when the service returned at least one id.
                if (c == EPutStatus.Delete)
                {
                    Methods.IdeaInfo_Delete(a, new IdeaDelete { IdeaIds = b });
                }
                else
                {
                    // For other statuses, only IdeaId and Pause are set on these infos, and the
                    // update is given those partial records.
                    Methods.IdeaInfo_UpdateArray(a, ret.Datas);
                }
            }

            return ret;
        }

        /// <summary>
        ///     获取行业信息
        /// </summary>
        /// <param name="a">账户信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeCategoryInfo> ListCategories(Auth a)
        {
            // Each category detail maps one-to-one to a CreativeCategoryInfo, with level converted
            // to an int. A null response or null details yields null Datas.
            var ret = Results(a, head => creativeService.creativeCategoryList(head, a.AccountId),
                data => data?.details == null
                    ? null
                    : data.details.Select(item => new CreativeCategoryInfo
                    {
                        CategoryId = item.category_id,
                        ParentId = item.parent_id,
                        CategoryName = item.category_name,
                        Level = item.level.ToInt()
                    }).ToArray());
            // As with ListIdeas, categories are cached only when DataType is not None and the list
            // is non-empty.
            if (a.DataType != EDataType.None && ret.Datas?.Length > 0)
            {
                Methods.CreativeCategoryInfo_AddArray(a, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        ///     获取引导按钮
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ActionBarTextInfo> ListActionBarTexts(Auth a, EPlanType b)
        {
            // The plan type is sent as its integer value, and the returned campaign_type is cast
            // back to EPlanType, so both sides share the same numbering. A null response gives
            // null Data.
            var ret = Result(a, head => creativeService.actionBarTextList(head, (int)b),
                data => data == null
                    ? null
                    : new ActionBarTextInfo { PlanType = (EPlanType)data.campaign_type, ActionBarText = data.action_bar_text });
            // The single action-bar result is wrapped in a one-element array for storage. It is
            // skipped when DataType is None or nothing came back.
            if (a.DataType != EDataType.None && ret.Data != null)
            {
                Methods.ActionBarTextInfo_AddArray(a, new[] { ret.Data });
            }

            return ret;
        }

        #endregion
    }
}
