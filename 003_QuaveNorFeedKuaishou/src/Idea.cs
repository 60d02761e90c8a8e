/*
 * Wraps the Kuaishou creative endpoints so callers can list, create, edit, change the status of,
 * and delete ordinary and programmatic creatives, and can list creative categories and
 * call-to-action texts. Each public static entry point resolves an API auth for the account and
 * calls an internal instance method on a shared instance. That method posts the request through
 * Result or ResultArray and maps the platform reply into the feed model types. When mapped data
 * comes back, the entry point passes it to a static notifier method, which raises the matching
 * static event with the auth and the data. Handlers can then mirror the change locally.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Mapping;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.Creative;
using QuaveNor.Kuaishou.Creative.ActionBarText;
using QuaveNor.Kuaishou.Creative.Advanced.Program;
using QuaveNor.Kuaishou.Creative.CreativeCategory;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
// The category and call-to-action models stand in 008's QuaveNor.Kuaishou.Model (the types 022's DataMethods read).
using ActionBarTextInfo = QuaveNor.Kuaishou.Model.ActionBarTextInfo;
using CreativeCategoryInfo = QuaveNor.Kuaishou.Model.CreativeCategoryInfo;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 创意
    /// </summary>
    public class Idea:BasicApi
    {
        /// <summary>
        /// Shared instance that lets the static entry points reach the internal instance methods,
        /// and through them the Result and ResultArray helpers inherited from BasicApi.
        /// </summary>
        static Idea i = new Idea();

        /// <summary>
        /// Static change notifications. Each is raised by the notifier method of the same name with
        /// the auth and the affected items, and its int result is passed back to the caller.
        /// </summary>
        public static event DataRoutedEventHandler<ProgramIdeaInfo> EditProgramIdeaEvent;
        public static event DataRoutedEventHandler<IdeaInfo> EditIdeaEvent;
        public static event DataRoutedEventHandler<ProgramIdeaInfo> ListProgramIdeaEvent;
        public static event DataRoutedEventHandler<IdeaInfo> ListIdeaEvent;
        public static event DataRoutedEventHandler<IdeaInfo> EditPutStatusEvent;
        public static event DataRoutedEventHandler<CreativeCategoryInfo> ListCreativeCategoryEvent;
        public static event DataRoutedEventHandler<ActionBarTextInfo> ListActionBarTextEvent;
        public static event DataRoutedEventHandler<long> DeleteProgramIdeaEvent;
        public static event DataRoutedEventHandler<long> DeleteIdeaEvent;
        /// <summary>
        /// These two carry only the auth and no item payload. They are raised solely through
        /// DeleteCreativeCategory and DeleteActionBarText.
        /// </summary>
        public static event DataRoutedEventHandler DeleteCreativeCategoryEvent;
        public static event DataRoutedEventHandler DeleteActionBarTextEvent;

        /// <summary>
        /// 获取创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> List(long accountId, IdeaList ldata)
        {
            // The auth resolved here is the one handed to the event handlers. The request below
            // resolves its own auth with the same arguments.
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.QueryIdeas(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), ldata);
            // Handlers are notified whenever Datas is non-null, whatever the Status. An empty page
            // therefore still raises ListIdeaEvent, with an empty array.
            if (r.Datas != null)
            {
                ListIdea(auth, r.Datas);
            }

            return r;
        }

        /// <summary>
        /// 获取程序化创意列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        public static ReturnArray<ProgramIdeaInfo> List(long accountId, ProgramIdeaList ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.QueryProgramIdeas(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), ldata);
            // As with ordinary creatives, a non-null Datas is enough to raise
            // ListProgramIdeaEvent, even when it is empty.
            if(r.Datas != null)
            {
                ListProgramIdea(auth, r.Datas);
            }
            
            return r;
        }

        /// <summary>
        /// Creates a single ordinary creative. When the call succeeds, the built info, carrying its
        /// new platform id, is announced through ListIdeaEvent rather than EditIdeaEvent.
        /// </summary>
        public static Return<IdeaInfo> Add(long accountId, IdeaEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.CreateIdea(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), data);
            // Handlers are told only when the call succeeded and a creative id came back, since
            // CreateIdea maps a null reply to null Data.
            if (r.Status == EStatus.Success && r.Data != null)
            {
                ListIdea(auth, r.Data);
            }

            return r;
        }

        /// <summary>
        /// 批量添加创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> Add(long accountId, IdeaBatchEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.BatchCreateIdeas(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), data);
            // Unlike the single-creative Add, this path does not check Status. Whatever non-null
            // array BatchCreateIdeas built is announced.
            if (r.Datas != null)
            {
                ListIdea(auth, r.Datas);
            }

            return r;
        }

        /// <summary>
        /// 添加程序化创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<ProgramIdeaInfo> Add(long accountId, ProgramIdeaEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.CreateProgramIdea(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), data);
            // CreateProgramIdea builds its info from the request without reading the reply, so the
            // Success check here is what keeps a failed create from being announced.
            if (r.Status == EStatus.Success && r.Data != null)
            {
                ListProgramIdea(auth, r.Data);
            }
            return r;
        }

        /// <summary>
        /// 编辑程序化创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<ProgramIdeaInfo> Edit(long accountId, ProgramIdeaEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.UpdateProgramIdea(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), data);
            // Only Data is checked. Data is built from the request itself, so notification depends
            // on what Result does with a failed call.
            if (r.Data != null)
            {
                EditProgramIdea(auth, r.Data);
            }
            return r;
        }

        /// <summary>
        /// 编辑创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<IdeaInfo> Edit(long accountId, IdeaEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.UpdateIdea(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), data);
            // EditIdea also skips the event when given no items, so a null Data means handlers are
            // not called.
            if (r.Data != null)
            {
                EditIdea(auth, r.Data);
            }
            return r;
        }

        /// <summary>
        /// 修改创意状态
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> EditPutStatus(long accountId, long[] datas, EPutStatus status)
        {
            // When status is Delete, the delete event carries the ids the platform returned, and
            // is not raised when none came back, as an empty list would clear every local
            // creative. Any other status raises the put-status event with the returned infos
            // instead.
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.UpdatePutStatus(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), datas, status);
            if (r.Datas != null)
            {
                // The status that was sent decides which event fires, not anything in the reply.
                if(status == EPutStatus.Delete)
                {
                    // UpdatePutStatus returns an empty array rather than null when the reply lists
                    // no ids, so this length check is what keeps an empty delete from being
                    // raised.
                    if (r.Datas.Length > 0)
                    {
                        // Example: with status Delete and returned ids [11, 12], DeleteIdeaEvent
                        // receives [11, 12]. The infos built with Pause true are only used to read
                        // the ids.
                        DeleteIdea(auth, r.Datas.Select(x => x.IdeaId.Value).ToArray());
                    }
                }
                else
                {
                    // For statuses other than Delete, each item carries just IdeaId and Pause.
                    // Pause is false only for Enable, and an empty reply still raises the event
                    // with an empty array.
                    EditPutStatus(auth, r.Datas);
                }
            }
            return r;
        }

        /// <summary>
        /// Deletes creatives by sending the Delete put status, then reshapes the reply into
        /// DeleteReturnItem entries. Unlike EditPutStatus, this path raises no event.
        /// </summary>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, IdeaDelete ddata)
        {

            var r = i.UpdatePutStatus(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), ddata.IdeaIds, EPutStatus.Delete);
            var r2 = new ReturnArray<DeleteReturnItem>();
            r2.Code = r.Code;
            r2.Fails = r.Fails;
            r2.Message = r.Message;
            r2.Status = r.Status;
            // Each returned creative becomes an item holding only its id. Datas stays null when
            // the status call produced no array.
            r2.Datas = r.Datas == null ? null : r.Datas.Select(x => new DeleteReturnItem { Id = x.IdeaId.Value }).ToArray();
            return r2;
        }

        /// <summary>
        /// 获取创意分类列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<CreativeCategoryInfo> ListCreativeCategory(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            // No filter is sent beyond the account id taken from the auth.
            var r = i.QueryCreativeCategories(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0));
            if (r.Datas != null)
            {
                ListCreativeCategory(auth, r.Datas);
            }
            return r;
        }

        /// <summary>
        /// 获取计划类型对应的行动号召文案
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        public static Return<ActionBarTextInfo> ListActionBarText(long accountId, EPlanType ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0);
            var r = i.QueryActionBarText(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Api, 0), ldata);
            // The reply is a single object, so handlers receive a one-element array through the
            // params parameter.
            if (r.Data != null)
            {
                ListActionBarText(auth, r.Data);
            }
            return r;
        }

        /// <summary>
        /// CreateIdea posts the create model built from edata. It then rebuilds the info from the
        /// same edata, so only the creative id comes from the platform.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<IdeaInfo> CreateIdea(Auth auth, IdeaEdit edata)
        {
            return Result(auth, () => QuaveNor.Kuaishou.Creative.Create.Post(auth, edata.ToCreate()), a =>
            {
                // A null reply maps to null Data, which the public Add uses to skip notification.
                if (a != null)
                {
                    var data = edata.ToInfo();
                    data.IdeaId = a.creative_id;
                    return data;
                }
                return null;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaInfo> BatchCreateIdeas(Auth auth, IdeaBatchEdit edata)
        {
            // Batch creation goes through the batch update endpoint with edata.ToEdit(). The new
            // ids are read from add_creative_ids in its reply.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Creative.Batch.Update.Post(auth, edata.ToEdit()), a =>
            {
                if (a != null && a.add_creative_ids != null)
                {
                    // OperManager.Select combines the returned ids with the infos built from the
                    // request. Each pairing writes the id into the info's IdeaId and keeps that
                    // info.
                    return OperManager.Select(a.add_creative_ids, edata.ToInfo(), (x, y) =>
                    {
                        y.IdeaId = x;
                        return y;
                    });
                }
                return null;
            });
        }

        /// <summary>
        /// The reply is ignored. The returned info is always rebuilt from edata, so it reflects
        /// what was sent rather than what the platform stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ProgramIdeaInfo> CreateProgramIdea(Auth auth, ProgramIdeaEdit edata)
        {
            return Result(auth, () => QuaveNor.Kuaishou.Creative.Advanced.Program.Create.Post(auth, edata.ToCreate()), data =>
            {
                return edata.ToInfo();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ProgramIdeaInfo> UpdateProgramIdea(Auth auth, ProgramIdeaEdit edata)
        {
            // As with creation, the mapped result comes from edata.ToInfo(), not from the update
            // reply.
            return Result(auth, () => QuaveNor.Kuaishou.Creative.Advanced.Program.Update.Post(auth, edata.ToUpdate()), data =>
            {
                return edata.ToInfo();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<IdeaInfo> UpdateIdea(Auth auth, IdeaEdit edata)
        {
            // The update reply is not read. The returned IdeaInfo is the request data converted to
            // the feed model.
            return Result(auth, () => QuaveNor.Kuaishou.Creative.Update.Post(auth, edata.ToUpdate()), data =>
            {
                return edata.ToInfo();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaInfo> QueryIdeas(Auth auth, IdeaList ldata)
        {
            // Plan, group, ids and paging from the list request are sent as is. The advertiser is
            // always the account bound to the auth.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Creative.List.Post(auth, new QuaveNor.Kuaishou.Creative.List.Model(){
                advertiser_id = auth.AccountId,
                campaign_id = ldata.PlanId,
                unit_id = ldata.GroupId,
                creative_ids = ldata.Ids,
                page = ldata.Page,
                page_size = ldata.PageSize
            }), data =>
            {
                // A missing reply or missing details yields null Datas, and the public List then
                // raises no event.
                if (data == null || data.details == null)
                {
                    return null;
                }
                var infos = new IdeaInfo[data.details.Count()];
                // Inside this lambda, i is the loop index, which hides the static shared instance
                // of the same name.
                for (var i = 0; i < data.details.Count(); i++)
                {
                    infos[i] = data.details[i].ToIdeaInfo();
                }

                return infos;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ProgramIdeaInfo> QueryProgramIdeas(Auth auth, ProgramIdeaList ldata)
        {
            // The ids in the programmatic list request are sent as unit_ids, so they filter by
            // unit rather than by creative.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Creative.Advanced.Program.List.Post(auth, new QuaveNor.Kuaishou.Creative.Advanced.Program.List.Model()
            {
                advertiser_id = auth.AccountId,
                unit_ids = ldata.Ids,
                page = ldata.Page,
                page_size = ldata.PageSize
            }), data =>
            {
                // Details are converted in bulk with ToIdeaInfos. There is no null guard on the
                // reply, unlike the ordinary list.
                return data.details.ToIdeaInfos();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaInfo> UpdatePutStatus(Auth auth, long[] datas, EPutStatus status)
        {
            // The numeric value of EPutStatus is sent as put_status, so its members must match the
            // platform's status codes.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Creative.Update.Status.Post(auth, new QuaveNor.Kuaishou.Creative.Update.Status.Model
            {
                advertiser_id = auth.AccountId,
                creative_ids = datas,
                put_status = (int)status,
            }), data =>
            {
                if (data == null || data.creative_ids == null)
                {
                    // An empty array is returned instead of null, so callers always see a non-null
                    // Datas from the mapping.
                    return new IdeaInfo[0];
                }

                return data.creative_ids.Select(x =>
                {
                    // Only the id and the paused flag are known here. Other IdeaInfo fields stay
                    // at their defaults.
                    var a = new IdeaInfo
                    {
                        IdeaId = x,
                        Pause = status == EPutStatus.Enable ? false : true
                    };
                    return a;
                }).ToArray();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeCategoryInfo> QueryCreativeCategories(Auth auth)
        {
            // The category list takes only the advertiser id, which is read from the auth.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Creative.CreativeCategory.List.Post(auth, auth.AccountId), data =>
            {
                if (data == null || data.details == null)
                {
                    return null;
                }

                // Each platform detail maps one-to-one to a CreativeCategoryInfo. The level passes
                // through MyConvert.ToInt with 0 as its second argument.
                return data.details.Select(item =>
                    new CreativeCategoryInfo
                    {
                        CategoryId = item.category_id,
                        ParentId = item.parent_id,
                        CategoryName = item.category_name,
                        Level = MyConvert.ToInt(item.level, 0)
                    }
                ).ToArray();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ActionBarTextInfo> QueryActionBarText(Auth auth, EPlanType edata)
        {
            // The plan type is sent as its integer value, and the reply's campaign_type is cast
            // back to QuaveNor.Kuaishou.EPlanType. Both enums must therefore share the platform's
            // numbering.
            return Result(auth, () => QuaveNor.Kuaishou.Creative.ActionBarText.List.Post(auth, (int)edata), data =>
            {
                if (data == null)
                {
                    return null;
                }

                return new ActionBarTextInfo
                {
                    PlanType = (QuaveNor.Kuaishou.EPlanType)data.campaign_type,
                    ActionBarText = data.action_bar_text
                };
            });
        }

        /// <summary>
        /// Raises EditProgramIdeaEvent. The result is 0 when there are no subscribers; otherwise it
        /// is the value returned by the last subscribed handler, as with any multicast delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int EditProgramIdea(Auth auth, params ProgramIdeaInfo[] datas)
        {
            // An empty array counts as nothing to report, unlike the List and Delete notifiers,
            // which only reject null.
            if(datas == null || datas.Length == 0)
            {
                return 0;
            }
            return EditProgramIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Same contract as EditProgramIdea. Null or empty input returns 0 without raising
        /// EditIdeaEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int EditIdea(Auth auth, params IdeaInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return EditIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Only null is rejected here, so an empty array still reaches the handlers of
        /// ListProgramIdeaEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListProgramIdea(Auth auth, params ProgramIdeaInfo[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return ListProgramIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Used by List and both creating Add overloads, so handlers of ListIdeaEvent see both
        /// fetched and newly created creatives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListIdea(Auth auth, params IdeaInfo[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return ListIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Receives infos holding only IdeaId and Pause. Empty arrays are passed through to the
        /// handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int EditPutStatus(Auth auth, params IdeaInfo[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return EditPutStatusEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// An empty category list is still raised. Only a null array returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListCreativeCategory(Auth auth, params CreativeCategoryInfo[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return ListCreativeCategoryEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Forwards call-to-action texts to ListActionBarTextEvent, returning 0 for null input or
        /// when nothing is subscribed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListActionBarText(Auth auth, params ActionBarTextInfo[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return ListActionBarTextEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Carries creative ids rather than infos. An empty array would still be raised, which is
        /// why EditPutStatus checks the length before calling this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdea(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return DeleteIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raises DeleteProgramIdeaEvent with programmatic creative ids under the same null-only
        /// guard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteProgramIdea(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            return DeleteProgramIdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteCreativeCategory(Auth auth)
        {
            // No payload and no guard: the event fires with just the auth, and the result is 0
            // when nothing is subscribed.
            return DeleteCreativeCategoryEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteActionBarText(Auth auth)
        {
            // Like DeleteCreativeCategory, this notifies handlers with the auth alone and returns
            // 0 when nothing is subscribed.
            return DeleteActionBarTextEvent?.Invoke(auth) ?? 0;
        }
    }
}
