/*
 * Wraps creative ("idea") operations for one ad platform account. Static entry points resolve an
 * Auth for EPlatform.Huichuan and run the request through OperManager.BatchOper or the shared
 * _Idea instance. They then raise a static event carrying the resulting infos, so subscribers can
 * mirror the change. The instance methods in the Api region each post one TemplateCreative request
 * through ResultArray and convert the reply data into IdeaInfo, ProceduralIdeaInfo or
 * DeleteReturnItem arrays. Plain creatives and procedural (per-campaign template) creatives follow
 * parallel paths, each with its own events, and events are raised only after the platform call
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using static QuaveNor.BelnoDex.TemplateCreative;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 创意管理
    /// </summary>
    public class Idea : BasicApi
    {
        /// <summary>
        /// Single shared instance through which the static methods reach the instance API methods;
        /// it keeps no per-call state, since every instance method receives its Auth as an
        /// argument.
        /// </summary>
        private static Idea _Idea = new Idea();

        #region 事件

        /// <summary>
        /// 获取创意事件
        /// </summary>
        public static event DataRoutedEventHandler<IdeaInfo> ListEvent;

        /// <summary>
        /// 修改创意事件
        /// </summary>
        public static event DataRoutedEventHandler<IdeaInfo> EditEvent;

        /// <summary>
        /// 删除创意事件
        /// </summary>
        public static event DataRoutedEventHandler<Int64> DeleteEvent;

        /// <summary>
        /// 删除创意编辑事件
        /// </summary>
        public static event DataRoutedEventHandler<Int64> DeleteEditEvent;

        /// <summary>
        /// 获取程序化创意事件
        /// </summary>
        public static event DataRoutedEventHandler<ProceduralIdeaInfo> ListProcedualEvent;

        /// <summary>
        /// 修改程序化创意事件
        /// </summary>
        public static event DataRoutedEventHandler<ProceduralIdeaInfo> EditProcedualEvent;

        /// <summary>
        /// 删除程序化创意事件
        /// </summary>
        public static event DataRoutedEventHandler<Int64> DeleteProcedualEvent;

        /// <summary>
        /// 删除程序化创意编辑事件
        /// </summary>
        public static event DataRoutedEventHandler<Int64> DeleteProcedualEditEvent;

        /// <summary>
        /// 触发获取创意事件
        /// </summary>
        public static int List(Auth auth, params IdeaInfo[] datas)
        {
            // Null and empty input both short-circuit to 0, so ListEvent subscribers are never
            // invoked with nothing to process.
            if (datas == null || datas.Length == 0)
                return 0;

            // With no subscriber the null-conditional yields null and the method returns 0; with
            // several subscribers, a multicast delegate returns only the last handler's int.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发修改创意事件
        /// </summary>
        public static int Edit(Auth auth, params IdeaInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发删除创意事件
        /// </summary>
        public static int Delete(Auth auth, params Int64[] datas)
        {
            // Only null is filtered here, unlike List and Edit: an empty id array still reaches
            // DeleteEvent handlers, which is why the static Delete below checks the length before
            // calling.
            if (datas == null)
                return 0;

            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发删除创意编辑事件
        /// </summary>
        public static int DeleteEdit(Auth auth, params Int64[] datas)
        {
            // Same null-only check as Delete, so an empty array is passed through to
            // DeleteEditEvent handlers.
            if (datas == null)
                return 0;

            return DeleteEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发获取程序化创意事件
        /// </summary>
        public static int ListProcedual(Auth auth, params ProceduralIdeaInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            return ListProcedualEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发修改程序化创意事件
        /// </summary>
        public static int EditProcedual(Auth auth, params ProceduralIdeaInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            return EditProcedualEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发删除程序化创意事件
        /// </summary>
        public static int DeleteProcedual(Auth auth, params Int64[] datas)
        {
            // Null-only guard again, so an empty array reaches DeleteProcedualEvent;
            // DeleteProcedural below passes its caller's ids straight here.
            if (datas == null)
                return 0;

            return DeleteProcedualEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 触发删除程序化创意编辑事件
        /// </summary>
        public static int DeleteProcedualEdit(Auth auth, params Int64[] datas)
        {
            if (datas == null)
                return 0;

            return DeleteProcedualEditEvent?.Invoke(auth, datas) ?? 0;
        }

        #endregion


        #region 获取

        /// <summary>
        /// 获取创意
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="ids">计划|创意Id</param>
        /// <param name="idType">待查询id的类型</param>
        /// <returns>创意列表</returns>
        public static ReturnArray<IdeaInfo> List(Int64 accountId, Int64[] ids, EIdType idType = EIdType.Idea)
        {
            // Credentials are resolved on every call from the account id, and every static entry
            // point in this class uses the same platform value.
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            // idType selects the query: Plan ids return every creative under those campaigns, and
            // Idea ids return the creatives themselves. Any other value yields an empty result
            // with Status Null and sends no request.
            var rs = _Idea.List(auth, ids, idType);
            // ListEvent is raised only when something came back, so a failed or empty query leaves
            // subscribers untouched; rs is returned whatever its status.
            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.List(auth, rs.Datas);
            }

            return rs;
        }

        /// <summary>
        /// 获取模板投放创意
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="ids">推广计划ID列表</param>
        /// <returns>创意列表</returns>
        public static ReturnArray<ProceduralIdeaInfo> ListProcedural(Int64 accountId, Int64[] ids)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            // ProceduralList queries by campaign (plan) id, so ids here are campaign ids, not
            // creative ids.
            var rs = _Idea.ProceduralList(auth, ids);

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.ListProcedual(auth, rs.Datas);
            }

            return rs;
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="ideaIds">创意Id列表</param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(Int64 accountId, params Int64[] ideaIds)
        {
            // BatchOper receives the whole id list and a callback. The callback sends one delete
            // for the batch it is given and hands that result to OperManager.Check, together with
            // a second callback that sends the same delete for a single id.
            var rs = OperManager.BatchOper<Int64, DeleteReturnItem>(EPlatform.Huichuan, accountId, ideaIds,
                (auth, edits) => OperManager.Check<Int64, DeleteReturnItem>(_Idea.Delete(auth, new IdeaDelete()
                {
                    IdeaIds = edits
                }), edits, _del =>
                {
                    // Single-id form of the batch delete; a new IdeaDelete holding just that id is
                    // built for each id Check passes in.
                    return _Idea.Delete(auth, new IdeaDelete()
                    {
                        IdeaIds = new Int64[] { _del }
                    });
                }), EMaterialType.Idea, EOperationType.Del);

            // DeleteEvent gets only the ids the platform deleted; with none it is not raised,
            // since an empty list would clear every local idea.
            if (rs.Datas?.Length > 0)
                Idea.Delete(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas.Select(i => i.Id).ToArray());

            return rs;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="ideaIds">创意Id列表</param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> DeleteProcedural(Int64 accountId, params Int64[] ideaIds)
        {
            // Same shape as Delete, but it uses the procedural delete endpoint and is recorded
            // under EMaterialType.Idea_ProceduralCreativeType.
            var rs = OperManager.BatchOper<Int64, DeleteReturnItem>(EPlatform.Huichuan, accountId, ideaIds,
                (auth, edits) => OperManager.Check<Int64, DeleteReturnItem>(_Idea.DeleteProceduralCreative(auth, new IdeaDelete()
                {
                    IdeaIds = edits
                }), edits, _del =>
                {
                    return _Idea.DeleteProceduralCreative(auth, new IdeaDelete()
                    {
                        IdeaIds = new Int64[] { _del }
                    });
                }), EMaterialType.Idea_ProceduralCreativeType, EOperationType.Del);

            // The event receives the caller's ideaIds as given, not the ids in rs.Datas, and it is
            // raised whatever rs.Status is. A null ideaIds makes DeleteProcedual return 0 without
            // raising the event.
            Idea.DeleteProcedual(Auth.GetAuth(EPlatform.Huichuan, accountId), ideaIds);

            return rs;
        }

        #endregion

        #region 创建

        // 033 EasyCopyHelper adds one IdeaEdit at a time: the batch add of that one.
        public static ReturnArray<IdeaInfo> Add(long accountId, IdeaEdit data) => Add(accountId, new IdeaEdit[] { data });

        /// <summary>
        /// 创建创意（按创意编辑）
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> Add(Int64 accountId, IdeaEdit[] datas)
        {
            // BatchOper drives the call for the account, and the callback posts one create for the
            // edits it is handed. The last argument sets Index on each item to the idx that
            // OperManager supplies.
            var rs = OperManager.BatchOper<IdeaEdit, IdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
               {
                   return _Idea.Add(auth, edits);
               }, EMaterialType.Idea, EOperationType.Add, (idx, t) =>
               {
                   t.Index = idx;
               });

            // Created creatives are reported through ListEvent, the same event a query raises,
            // rather than EditEvent.
            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.List(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }

        /// <summary>
        /// 创建创意（按创意编辑）
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> SearchAdd(Int64 accountId, Int64 style, IdeaEdit[] datas)
        {
            // Same flow as Add, with style forwarded to the instance SearchAdd, which passes it to
            // AddIdea and Mapper.SearchIdeas.
            var rs = OperManager.BatchOper<IdeaEdit, IdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.SearchAdd(auth, style, edits);
            }, EMaterialType.Idea, EOperationType.Add, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.List(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }

        /// <summary>
        /// 创建创意（按推广计划编辑）
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<ProceduralIdeaInfo> AddProceduralCreative(Int64 accountId, ProceduralIdeaEdit[] datas)
        {
            // Procedural create: results are ProceduralIdeaInfo records, recorded under the
            // procedural material type and reported to ListProcedualEvent.
            var rs = OperManager.BatchOper<ProceduralIdeaEdit, ProceduralIdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.AddProceduralCreative(auth, edits);
            }, EMaterialType.Idea_ProceduralCreativeType, EOperationType.Add, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.ListProcedual(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }

        /// <summary>批量添加创意</summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> BatchAdd(Int64 accountId, IdeaEdit[] datas)
        {
            // Same flow as Add, but through the batch-create endpoint, whose conversion pairs
            // every submitted edit with the returned ids (see the instance BatchAdd).
            var rs = OperManager.BatchOper<IdeaEdit, IdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.BatchAdd(auth, edits);
            }, EMaterialType.Idea, EOperationType.Add, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.List(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }

        #endregion

        #region 修改

        /// <summary>
        /// 修改创意（按创意编辑）
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> Edit(Int64 accountId, IdeaEdit[] datas)
        {
            // EditEvent receives infos built from the submitted edits, limited to the ids the
            // platform confirmed in its reply.
            var rs = OperManager.BatchOper<IdeaEdit, IdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.Edit(auth, edits);
            }, EMaterialType.Idea, EOperationType.Edit, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.Edit(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }

        /// <summary>
        /// 修改创意（按创意编辑）
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> SearchEdit(Int64 accountId, Int64 style, IdeaEdit[] datas)
        {
            // Style-specific edit; confirmed infos go to EditEvent exactly as in Edit.
            var rs = OperManager.BatchOper<IdeaEdit, IdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.SearchEdit(auth, style, edits);
            }, EMaterialType.Idea, EOperationType.Edit, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.Edit(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }


        /// <summary>
        /// 修改创意（按推广计划编辑）
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<ProceduralIdeaInfo> EditProcedural(Int64 accountId, ProceduralIdeaEdit[] datas)
        {
            // Procedural edit: the returned infos come from a fresh campaign query when that
            // succeeds, and otherwise from the submitted edits (see EditProceduralCreative).
            var rs = OperManager.BatchOper<ProceduralIdeaEdit, ProceduralIdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.EditProceduralCreative(auth, edits);
            }, EMaterialType.Idea_ProceduralCreativeType, EOperationType.Edit, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.EditProcedual(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }


        /// <summary>批量修改创意</summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="datas">创意设置列表</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> BatchEdit(Int64 accountId, IdeaEdit[] datas)
        {
            // Batch-endpoint edit, with the same EditEvent handling as Edit.
            var rs = OperManager.BatchOper<IdeaEdit, IdeaInfo>(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return _Idea.BatchEdit(auth, edits);
            }, EMaterialType.Idea, EOperationType.Edit, (idx, t) =>
            {
                t.Index = idx;
            });

            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.Edit(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            return rs;
        }

        /// <summary>暂停 开启创意</summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="data">需要暂停或开启的创意ID列表</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> EditPaused(Int64 accountId, HcPauseEdit data)
        {
            // Batches are taken over data.Ids, and every call carries the single data.Pause flag,
            // so all ids in one request move to the same paused or running state.
            var rs = OperManager.BatchOper<Int64, IdeaInfo>(EPlatform.Huichuan, accountId, data.Ids, (auth, edits) =>
            {
                return OperManager.Check<Int64, IdeaInfo>(_Idea.EditPaused(
                    auth, edits, data.Pause), edits, _edit =>
                    {
                        return _Idea.EditPaused(auth, new Int64[] { _edit }, data.Pause);
                    }, (_idata, _rdata) =>
                {
                    // Match rule given to Check: it is true for an input id only when some
                    // returned IdeaInfo carries that IdeaId.
                    return Array.Exists(_rdata, a => a.IdeaId == _idata);
                }, EMaterialType.Idea);
            }, EMaterialType.Idea, EOperationType.Edit);

            // Subscribers receive infos holding only IdeaId and the new Paused value, not full
            // creative records.
            if (rs.Datas != null && rs.Datas.Length > 0)
            {
                Idea.Edit(Auth.GetAuth(EPlatform.Huichuan, accountId), rs.Datas);
            }

            // Rewrites one specific failure message into its operation-level tip; all other
            // failure messages pass through unchanged.
            foreach (var item in rs.Fails)
            {
                if (item.Message == JwMessage.EApiMessage.EMaterialCreative_PausedTransIllegal_Tip)
                {
                    item.Message = JwMessage.EApiMessage.EMaterialCreative_PausedIllegal_OperTip;
                }
            }

            return rs;
        }

        #endregion

        #region Api

        /// <summary>
        /// 创建创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas)
        {
            // Filled inside the request callback and read in the conversion callback, so the
            // conversion relies on ResultArray running the request callback first.
            Fail[] _fails = null;
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.AddCreative.Data, IdeaInfo>(auth, () =>
            {
                // Mapper.Ideas turns the edits into the request payload, and the reply is cast to
                // the typed Return so that its Fails can be captured.
                var rs = (Return<QuaveNor.BelnoDex.TemplateCreative.AddCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.AddCreative.Post(auth, Mapper.Ideas(datas));
                _fails = rs.Fails;
                return rs;
            }, data =>
            {
                // A reply without creativeIds converts to null rather than to an empty array.
                if (data == null || data.creativeIds == null)
                    return null;

                var datasTmp = datas.ToList();
                // When some positions failed, datasTmp is rebuilt without them in the original
                // order, so only edits that produced a creative go to Select. Example: four edits
                // with a fail at Postion 1 leave edits 0, 2 and 3 to pair with the three returned
                // creativeIds.
                if (_fails != null && _fails.Length > 0)
                {
                    datasTmp = new List<IdeaEdit>();
                    // Postion values are treated as zero-based indexes into datas.
                    var intFails = _fails.Select(_ => _.Postion).ToList();

                    for (int i = 0; i < datas.Length; i++)
                    {
                        if (intFails.Contains(i))
                            continue;

                        datasTmp.Add(datas[i]);
                    }
                }

                // Each returned id is joined to one edit: the info is built from the edit, then
                // given the new IdeaId and marked as not paused.
                return OperManager.Select<Int64, IdeaEdit, IdeaInfo>(data.creativeIds, datasTmp.ToArray(), (ti1, ti2) =>
                {
                    var rs = ti2.ToInfo();
                    rs.IdeaId = ti1;
                    rs.Paused = false;

                    return rs;
                });
            });
        }

        /// <summary>
        /// 创建创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<IdeaInfo> SearchAdd(Auth auth, Int64 style, IdeaEdit[] datas)
        {
            // Same as Add, except that style is passed to AddIdea and the payload comes from
            // Mapper.SearchIdeas.
            Fail[] _fails = null;
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.AddIdea.Data, IdeaInfo>(auth, () =>
            {
                var rs = (Return<QuaveNor.BelnoDex.TemplateCreative.AddIdea.Data>)QuaveNor.BelnoDex.TemplateCreative.AddIdea.Post(auth, style, Mapper.SearchIdeas(datas));
                _fails = rs.Fails;
                return rs;
            }, data =>
            {
                if (data == null || data.creativeIds == null)
                    return null;

                // Same failed-position filtering as in Add, keeping the surviving edits in their
                // original order.
                var datasTmp = datas.ToList();
                if (_fails != null && _fails.Length > 0)
                {
                    datasTmp = new List<IdeaEdit>();
                    var intFails = _fails.Select(_ => _.Postion).ToList();

                    for (int i = 0; i < datas.Length; i++)
                    {
                        if (intFails.Contains(i))
                            continue;

                        datasTmp.Add(datas[i]);
                    }
                }

                return OperManager.Select<Int64, IdeaEdit, IdeaInfo>(data.creativeIds, datasTmp.ToArray(), (ti1, ti2) =>
                {
                    var rs = ti2.ToInfo();
                    rs.IdeaId = ti1;
                    rs.Paused = false;

                    return rs;
                });
            });
        }

        /// <summary>
        /// 创建创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<ProceduralIdeaInfo> AddProceduralCreative(Auth auth, ProceduralIdeaEdit[] datas)
        {
            // The create reply names only campaigns, so the conversion re-reads their procedural
            // creatives with ProceduralList to return full records.
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.AddProceduralCreative.Data, ProceduralIdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.AddProceduralCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.AddProceduralCreative.Post(auth, Mapper.ProceduralIdeas(datas));
            }, data =>
            {
                if (data == null || data.campaignIds == null)
                    return null;

                var rr = ProceduralList(auth, data.campaignIds);

                //如果查询全部失败了
                if (!(rr != null && rr.Status == EStatus.Success) || rr.Datas == null)
                {
                    // Fallback when that query fails or returns no data: infos are built from the
                    // submitted edits whose PlanId appears in the create reply.
                    return datas.FindAll(_ => data.campaignIds.Contains(_.PlanId)).Select(_ => _.ToInfo()).ToArray();
                }

                return rr.Datas;
            });
        }

        /// <summary>
        /// 创建创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<IdeaInfo> BatchAdd(Auth auth, IdeaEdit[] datas)
        {
            // Unlike Add, no failed positions are removed here, so all submitted edits go to
            // Select together with the returned creativeIds.
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.BatchAddCreative.Data, IdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.BatchAddCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.BatchAddCreative.Post(auth, Mapper.BatchIdeas(datas));
            }, data =>
            {
                if (data == null || data.creativeIds == null)
                    return null;
                return OperManager.Select<Int64, IdeaEdit, IdeaInfo>(data.creativeIds, datas, (ti1, ti2) =>
                {
                    var rs = ti2.ToInfo();
                    rs.IdeaId = ti1;
                    rs.Paused = false;

                    return rs;
                });
            });
        }

        /// <summary>修改创意</summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas)
        {
            // The update reply lists the confirmed creativeIds, and the infos are built from the
            // edits rather than re-read from the platform.
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.UpdateCreative.Data, IdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.UpdateCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.UpdateCreative.Post(auth, Mapper.Ideas(datas));
            }, data =>
            {
                if (data == null || data.creativeIds == null)
                    return null;

                // Keeps only the edits whose IdeaId the platform returned; every edit must have an
                // IdeaId, because .Value is read on each one.
                var editss = datas.FindAll(_ => data.creativeIds.Contains(_.IdeaId.Value));

                return OperManager.Select<Int64, IdeaEdit, IdeaInfo>(data.creativeIds, editss.ToArray(), (ti1, ti2) =>
                {
                    // Unlike the create path, IdeaId and Paused are not overwritten here; the info
                    // keeps whatever ToInfo copies from the edit.
                    var rs = ti2.ToInfo();

                    return rs;
                });
            });
        }

        /// <summary>修改创意</summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public ReturnArray<IdeaInfo> SearchEdit(Auth auth, Int64 style, IdeaEdit[] datas)
        {
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.UpdateIdea.Data, IdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.UpdateIdea.Data>)QuaveNor.BelnoDex.TemplateCreative.UpdateIdea.Post(auth, style, Mapper.SearchIdeas(datas));
            }, data =>
            {
                if (data == null || data.creativeIds == null)
                    return null;

                // Same confirmed-id filter as Edit, with the same requirement that every edit has
                // an IdeaId.
                var editss = datas.FindAll(_ => data.creativeIds.Contains(_.IdeaId.Value));

                return OperManager.Select<Int64, IdeaEdit, IdeaInfo>(data.creativeIds, editss.ToArray(), (ti1, ti2) =>
                {
                    var rs = ti2.ToInfo();

                    return rs;
                });
            });
        }


        /// <summary>修改创意</summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public ReturnArray<ProceduralIdeaInfo> EditProceduralCreative(Auth auth, ProceduralIdeaEdit[] datas)
        {
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.UpdateProceduralCreative.Data, ProceduralIdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.UpdateProceduralCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.UpdateProceduralCreative.Post(auth, Mapper.ProceduralIdeas(datas));
            }, data =>
            {
                if (data == null || data.campaignIds == null)
                    return null;

                // As in AddProceduralCreative, the campaignIds in the reply are re-queried so that
                // current procedural records are returned.
                var rr = ProceduralList(auth, data.campaignIds);

                //如果查询全部失败了
                if (!(rr != null && rr.Status == EStatus.Success) || rr.Datas == null)
                {
                    return datas.FindAll(_ => data.campaignIds.Contains(_.PlanId)).Select(_ => _.ToInfo()).ToArray();
                }

                return rr.Datas;
            });
        }

        /// <summary>修改创意</summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public ReturnArray<IdeaInfo> BatchEdit(Auth auth, IdeaEdit[] datas)
        {
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.BatchUpdateCreative.Data, IdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.BatchUpdateCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.BatchUpdateCreative.Post(auth, Mapper.BatchIdeas(datas));
            }, data =>
            {
                if (data == null || data.creativeIds == null)
                    return null;

                // Same confirmed-id filter as Edit, applied to the batch-update reply.
                var editss = datas.FindAll(_ => data.creativeIds.Contains(_.IdeaId.Value));

                return OperManager.Select<Int64, IdeaEdit, IdeaInfo>(data.creativeIds, editss.ToArray(), (ti1, ti2) =>
                {
                    var rs = ti2.ToInfo();

                    return rs;
                });
            });
        }


        /// <summary>按创意ID 删除创意</summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata)
        {
            // Posts the id list unchanged, and the ids the reply confirms become the
            // DeleteReturnItem ids.
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.DeleteCreative.Data, DeleteReturnItem>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.DeleteCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.DeleteCreative.Post(auth, ddata.IdeaIds);
            }, data =>
            {
                // Each returned creativeId becomes one DeleteReturnItem; the paired requested id
                // ti2 is not used.
                return OperManager.Select<Int64, Int64, DeleteReturnItem>(data.creativeIds, ddata.IdeaIds, (ti1, ti2) =>
                {
                    return new DeleteReturnItem()
                    {
                        Id = ti1
                    };
                });
            });
        }

        /// <summary>删除详细推广计划</summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public ReturnArray<DeleteReturnItem> DeleteProceduralCreative(Auth auth, IdeaDelete ddata)
        {
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.DeleteProceduralCreative.Data, DeleteReturnItem>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.DeleteProceduralCreative.Data>)QuaveNor.BelnoDex.TemplateCreative.DeleteProceduralCreative.Post(auth, ddata.IdeaIds);
            }, data =>
            {
                // Ids are read from campaignIds, so these DeleteReturnItem ids are campaign ids
                // even though the request field is IdeaIds.
                return OperManager.Select<Int64, Int64, DeleteReturnItem>(data.campaignIds, ddata.IdeaIds, (ti1, ti2) =>
                {
                    return new DeleteReturnItem()
                    {
                        Id = ti1
                    };
                });
            });
        }

        /// <summary>
        /// 获取创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <param name="idType"></param>
        /// <returns></returns>
        public ReturnArray<IdeaInfo> List(Auth auth, Int64[] ids, EIdType idType = EIdType.Idea)
        {
            // Value returned when idType is neither Plan nor Idea: in that case no request is sent
            // and Status stays Null.
            var dataRet = new ReturnArray<IdeaInfo>() { Status = EStatus.Null };
            var rr = dataRet;

            if (idType == EIdType.Plan)
            {
                rr = ResultArray<QuaveNor.BelnoDex.TemplateCreative.GetCreativeByCampaignId.Data, IdeaInfo>(auth, () =>
                {
                    return (Return<QuaveNor.BelnoDex.TemplateCreative.GetCreativeByCampaignId.Data>)QuaveNor.BelnoDex.TemplateCreative.GetCreativeByCampaignId.Post(auth, ids);
                }, data =>
                {
                    if (data == null || data.campaignCreatives == null)
                        return null;

                    var infos = new List<IdeaInfo>();
                    // A campaign query returns creatives grouped per campaign, and the groups are
                    // flattened into one array in reply order.
                    foreach (var item in data.campaignCreatives)
                    {
                        infos.AddRange(Mapper.Ideas(item.creativeTypes));
                    }

                    return infos.ToArray();
                });
            }
            else if (idType == EIdType.Idea)
            {
                rr = ResultArray<QuaveNor.BelnoDex.TemplateCreative.GetCreativeByCreativeId.Data, IdeaInfo>(auth, () =>
                {
                    return (Return<QuaveNor.BelnoDex.TemplateCreative.GetCreativeByCreativeId.Data>)QuaveNor.BelnoDex.TemplateCreative.GetCreativeByCreativeId.Post(auth, ids);
                }, data =>
                {
                    if (data == null || data.creativeTypes == null)
                        return null;

                    return Mapper.Ideas(data.creativeTypes);
                });
            }

            return rr;
        }

        /// <summary>
        /// 获取详细推广计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">推广计划ID</param>
        /// <returns></returns>
        public ReturnArray<ProceduralIdeaInfo> ProceduralList(Auth auth, Int64[] ids)
        {
            // Queries by campaign id and maps every proceduralCreativeTypes entry; a reply without
            // that list converts to null.
            var rr = ResultArray<QuaveNor.BelnoDex.TemplateCreative.GetProceduralCreativeByCampaignId.Data, ProceduralIdeaInfo>(auth, () =>
                {
                    return (Return<QuaveNor.BelnoDex.TemplateCreative.GetProceduralCreativeByCampaignId.Data>)QuaveNor.BelnoDex.TemplateCreative.GetProceduralCreativeByCampaignId.Post(auth, ids);
                }, data =>
                {
                    if (data == null || data.proceduralCreativeTypes == null)
                        return null;

                    return Mapper.ProceduralIdeas(data.proceduralCreativeTypes);
                });
            return rr;
        }


        /// <summary>暂停 开启创意</summary>
        /// <param name="auth"></param>
        /// <param name="datas">需要暂停或开启的创意ID列表</param>
        /// <param name="pause">是否暂停true暂停false开启</param>
        /// <returns></returns>
        public ReturnArray<IdeaInfo> EditPaused(Auth auth, Int64[] datas, bool pause)
        {
            return ResultArray<QuaveNor.BelnoDex.TemplateCreative.UpdatePaused.Data, IdeaInfo>(auth, () =>
            {
                return (Return<QuaveNor.BelnoDex.TemplateCreative.UpdatePaused.Data>)QuaveNor.BelnoDex.TemplateCreative.UpdatePaused.Post(auth, datas, pause);
            }, data =>
            {
                // Unlike the other conversions, a missing reply yields an empty array instead of
                // null. Each confirmed id becomes an info holding only IdeaId and the requested
                // pause state.
                return (data == null || data.creativeIds == null) ? new IdeaInfo[0] :
                    data.creativeIds.Select(_ => new IdeaInfo() { IdeaId = _, Paused = pause }).ToArray();
            });
        }

        #endregion
    }
}
