/*
 * Provides creative (idea) operations for the Huichuan platform: add, edit, pause or resume,
 * delete, and read. Public and internal static entry points take an account id and pass item
 * arrays to OperManager.BatchOper, whose lambdas receive an authentication value and an array of
 * items. Those lambdas call the underscore instance methods on the single static instance pThis,
 * so every entry point shares one TemplateCreativeService object. Each instance method sends its
 * request through the inherited Results helper, converts the reply into model objects, and then
 * mirrors non-empty results into the local store through DataManager.Methods. The async variants
 * run the same batch calls inside a Progress task, store the batch outcome in task.Tag, report a
 * running item count and log each failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;
using Huichuan = QuaveNor.Lanmenia;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 汇川推广创意
    /// </summary>
    public class Idea : BasicApiHuichuan
    {
        #region 静态成员

        /// <summary>
        /// 推广创意
        /// </summary>
        private static Idea pThis = new Idea();

        #endregion

        #region 成员

        /// <summary>
        /// 创意服务
        /// </summary>
        private readonly TemplateCreativeService api = new TemplateCreativeService();

        #endregion

        #region 方法

        #region API调用

        /// <summary>
        /// API接口调用（创建创意）
        /// </summary>
        /// <param name="auth">用户认证</param>
        /// <param name="datas">请求数据</param>
        /// <returns></returns>
        internal ReturnArray<Model.IdeaHcInfo> Add_(Auth auth, Model.IdeaHcEdit[] datas)
        {
            // The request lambda sends the whole input array, converted by
            // AdapterIdea.GetIdeaType. The converter lambda passes the reply's creativeIds and the
            // input edits to OperManager.Select, which hands an id (ti1) and an edit (ti2) to the
            // lambda. That lambda builds the model from the edit and stamps the id on it.
            var result = Results<Huichuan.Api.TemplateCreativeService.creativeIdsInfo, Model.IdeaHcInfo>(auth, head => api.addCreative(head, AdapterIdea.GetIdeaType(datas)),
                data => OperManager.Select(data.creativeIds, datas,
                    (ti1, ti2) =>
                    {
                        var info = ti2.ToInfo();
                        info.IdeaId = ti1;
                        // The reply carries only ids, so a newly created creative is recorded
                        // locally as not paused and awaiting audit, rather than with state read
                        // back from the platform.
                        info.Paused = false;
                        info.State = EIdeaStatus.Auditing;
                        return info;
                    }));
            // The store is written only when at least one info came back. A null or empty result
            // leaves local data untouched.
            if (result.Datas != null && result.Datas.Length != 0)
            {
                DataManager.Methods.IdeaInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// API接口调用（修改创意）
        /// </summary>
        /// <param name="auth">用户认证</param>
        /// <param name="datas">请求数据</param>
        /// <returns></returns>
        internal ReturnArray<Model.IdeaHcInfo> Edit_(Auth auth, Model.IdeaHcEdit[] datas)
        {
            // This follows the same shape as Add_ but calls updateCreative. Paused and State are
            // not overridden, so they keep whatever ToInfo produces from the edit.
            var result = Results<Huichuan.Api.TemplateCreativeService.creativeIdsInfo, Model.IdeaHcInfo>(auth, head => api.updateCreative(head, AdapterIdea.GetIdeaType(datas)),
                data => OperManager.Select(data.creativeIds, datas,
                    (ti1, ti2) =>
                    {
                        var info = ti2.ToInfo();
                        info.IdeaId = ti1;
                        return info;
                    }));
            if (result.Datas != null && result.Datas.Length != 0)
            {
                // Edited creatives already exist locally, so this uses UpdateArray instead of
                // AddArray.
                DataManager.Methods.IdeaInfo_UpdateArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// 修改物料暂停状态
        /// </summary>
        /// <param name="auth">用户认证</param>
        /// <param name="datas">请求数据</param>
        /// <param name="pause">是否暂停</param>
        /// <returns></returns>
        internal ReturnArray<Model.IdeaHcInfo> UpdatePaused_(Auth auth, long[] datas, bool pause)
        {
            // A null reply or a null id list yields an empty array, which the check below then
            // skips. Each returned id becomes a sparse info holding only IdeaId and Paused. For
            // example, ids [5, 7] with pause true and a reply of creativeIds [5] give one info
            // {IdeaId = 5, Paused = true}, so 7 is absent from Datas.
            var result = Results(auth, head => api.updatePaused(head, datas, pause),
                                    data => data == null || data.creativeIds == null
                            ? new Model.IdeaHcInfo[] { }
                            : data.creativeIds.Select(a => new Model.IdeaHcInfo { IdeaId = a, Paused = pause }).ToArray());
            if (result.Datas != null && result.Datas.Length != 0)
            {
                DataManager.Methods.IdeaInfo_UpdateArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// API接口调用（提交删除）
        /// </summary>
        /// <param name="auth">用户认证</param>
        /// <param name="ddata">请求数据</param>
        /// <returns></returns>
        internal ReturnArray<Model.DeleteReturnItem> Delete_(Auth auth, Model.IdeaDelete ddata)
        {
            // Result items carry only the id taken from the reply's creativeIds.
            var result = Results(auth, head => api.deleteCreative(head, ddata.IdeaIds),
                    data => OperManager.Select(data.creativeIds, ddata.IdeaIds, (ti1, ti2) => new DeleteReturnItem { id = ti1 }));
            // Unlike the other methods, the local delete runs with the requested ids whatever the
            // API result was.
            DataManager.Methods.IdeaInfo_Delete(auth, ddata);
            return result;
        }

        /// <summary>
        /// API接口调用（读取创意）
        /// </summary>
        /// <param name="auth">用户认证</param>
        /// <param name="ids">数据ID</param>
        /// <param name="idType">ID类型</param>
        /// <returns></returns>
        internal ReturnArray<Model.IdeaHcInfo> List_(Auth auth, long[] ids, EIdType idType = EIdType.Idea)
        {
            // The result starts as Fail, so an idType other than Plan or Idea returns this failure
            // without calling the API.
            var result = new ReturnArray<Model.IdeaHcInfo> { Status = EStatus.Fail };
            if (idType == EIdType.Plan)
            {
                // With Plan, the ids are campaign ids. The reply groups creatives per campaign,
                // and the loops flatten them into one array.
                result = Results<Huichuan.Api.TemplateCreativeService.campaignCreativesResponse, Model.IdeaHcInfo>(auth, head => api.getCreativeByCampaignId(head, ids),
                    data =>
                    {
                        if (data == null || data.campaignCreatives == null)
                        {
                            // Returning null leaves Datas null, which the final check treats the
                            // same as an empty result.
                            return null;
                        }
                        var list = new List<Model.IdeaHcInfo>();
                        foreach (var campaign in data.campaignCreatives)
                        {
                            foreach (var creative in campaign.creativeTypes)
                            {
                                // Each platform creative is converted to the model through an
                                // AdapterIdea wrapper.
                                list.Add(new AdapterIdea(creative).ToModel());
                            }
                        }
                        return list.ToArray();
                    });
            }
            else if (idType == EIdType.Idea)
            {
                // With Idea, the ids are creative ids and the reply is a flat creative list.
                result = Results<Huichuan.Api.TemplateCreativeService.creativeTypesInfo, Model.IdeaHcInfo>(auth, head => api.getCreativeById(head, ids),
                    data =>
                    {
                        if (data == null || data.creativeTypes == null)
                        {
                            return null;
                        }
                        var list = new List<Model.IdeaHcInfo>();
                        foreach (var creative in data.creativeTypes)
                        {
                            list.Add(new AdapterIdea(creative).ToModel());
                        }
                        return list.ToArray();
                    });
            }
            if (result.Datas != null && result.Datas.Length != 0)
            {
                // Read results are stored with AddArray, the same call Add_ uses for newly created
                // creatives.
                DataManager.Methods.IdeaInfo_AddArray(auth, result.Datas);
            }
            return result;
        }
        #endregion

        #region 界面操作接口

        #region 读取

        /// <summary>
        /// 读取部分数据
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ids">数据ID</param>
        /// <param name="idType">ID类型</param>
        /// <returns></returns>
        public static ReturnArray<Model.IdeaHcInfo> List(long accountId, long[] ids, EIdType idType = EIdType.Idea)
        {
            // This builds the auth from the Huichuan platform and the account id and calls List_
            // directly, without BatchOper, so all ids go out in one request.
            return pThis.List_(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId, 0), ids, idType);
        }

        #endregion

        #region 批量操作
        /// <summary>
        /// 物料删除
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ideaIds">创意ID</param>
        /// <returns></returns>
        public static ReturnArray<Model.DeleteReturnItem> Delete(long accountId, params long[] ideaIds)
        {
            // The batch lambda first deletes the whole batch. It also passes OperManager.Check a
            // fallback that deletes a single id, and Check decides whether that fallback is used.
            // The final null means no per-item hook, unlike Add and Edit.
            return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, ideaIds, (a4, ids) =>
                    OperManager.Check(pThis.Delete_(a4, new IdeaDelete { IdeaIds = ids }),
                    ids, _del => pThis.Delete_(a4, new IdeaDelete { IdeaIds = new long[] { _del } })),
                    EMaterialType.Idea, EOperationType.Delete, null);
        }
        #endregion

        #region 基础物料操作
        /// <summary>
        /// 物料添加
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">要添加的数据</param>
        /// <returns></returns>
        public static ReturnArray<Model.IdeaHcInfo> Add(long accountId, Model.IdeaHcEdit[] datas)
        {
            // The last lambda writes the idx value supplied by BatchOper into each edit's Index
            // before the edits reach Add_.
            return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, (a4, edits) => pThis.Add_(a4, edits), EMaterialType.Idea, EOperationType.Add,
                (idx, t) => { t.Index = idx; });
        }

        /// <summary>
        /// 物料编辑
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">要编辑的数据</param>
        /// <returns></returns>
        public static ReturnArray<Model.IdeaHcInfo> Edit(long accountId, Model.IdeaHcEdit[] datas)
        {
            // This is identical to Add apart from calling Edit_ and tagging the operation as
            // Update.
            return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, (a4, edits) => pThis.Edit_(a4, edits), EMaterialType.Idea, EOperationType.Update,
                (idx, t) => { t.Index = idx; });
        }

        ///<summary>
        /// 物料显示暂停
        ///</summary>
        ///<param name="accountId">账户ID</param>
        ///<param name="data">数据</param>
        /// <returns></returns>
        public static ReturnArray<IdeaHcInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // The predicate given to Check counts an input id as handled only if an info with that
            // IdeaId exists in the returned array. Because UpdatePaused_ builds infos only from
            // ids the platform echoed back, an id missing from the reply fails this match. A
            // failing id can then be retried alone through the single-id fallback.
            return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids,
                (a4, edits) =>
                    OperManager.Check(pThis.UpdatePaused_(a4, edits, data.Pause),
                           edits, _edit => pThis.UpdatePaused_(a4, new long[] { _edit }, data.Pause)
                           , (_idata, _rdata) => Array.Exists(_rdata, a => a.IdeaId == _idata), EMaterialType.Idea),
                EMaterialType.Idea, EOperationType.Update, null);
        }

        #endregion

        #region 异步操作
        /// <summary>
        /// 异步物料删除
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ideaIds">创意ID</param>
        /// <returns></returns>
        internal static IProgress Delete_Async(long accountId, params long[] ideaIds)
        {
            // The task title joins the platform description, the account id and the material
            // description, for example "<platform>-123 <material>".
            return new Progress(string.Format("{0}-{1} {2}", QuaveNor.EPlatform.Huichuan.ToDesc(), accountId, EMaterialType.Idea.ToDesc()), null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // The closure captures count and adds each batch's size after its call
                    // returns, so progress counts attempted items, including failed ones. For
                    // example, batches of 100 and 40 report 100, then 140.
                    int count = 0;
                    task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, ideaIds, (a4, edits) =>
                    {
                        var result = pThis.Delete_(a4, new IdeaDelete { IdeaIds = edits });
                        count += edits.Length;
                        task.SetValue(count);
                        return result;
                    }, EMaterialType.Idea, EOperationType.Delete,
                    (auth, fail, edits) => task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(),
                                            fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message),
                    null);
                    // Finish is returned once BatchOper returns, whatever the outcome. Failures
                    // show up only in the log and in task.Tag.
                    return ProgressState.Finish;
                }
            };
        }

        /// <summary>
        /// 异步物料添加
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">要添加的数据</param>
        /// <returns></returns>
        internal static IProgress Add_Async(long accountId, Model.IdeaHcEdit[] datas)
        {
            // This mirrors Add but runs inside a Progress task that reports the running count
            // after each batch.
            return new Progress(string.Format("{0}-{1} 从{2}", QuaveNor.EPlatform.Huichuan.ToDesc(), accountId, EMaterialType.Idea.ToDesc()), null)
            {
                StartRunFunction = (task, parent) =>
                    {
                        int count = 0;
                        task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, (a4, edits) =>
                        {
                            var result = pThis.Add_(a4, edits);
                            count += edits.Length;
                            task.SetValue(count);
                            return result;
                        }, EMaterialType.Idea, EOperationType.Add,
                        (auth, fail, edits) => task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(),
                                                    string.Empty, fail.GetItem(edits)?.Content?.Title, fail.Code.ToString(), fail.Message),
                        (idx, t) => t.Index = idx);
                        return ProgressState.Finish;
                    }
            };
        }

        /// <summary>
        /// 异步物料编辑
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">要编辑的数据</param>
        /// <returns></returns>
        internal static IProgress Edit_Async(long accountId, Model.IdeaHcEdit[] datas)
        {
            // This mirrors Edit, with a running count reported after each batch.
            return new Progress(string.Format("{0}-{1} 从{2}", QuaveNor.EPlatform.Huichuan.ToDesc(), accountId, EMaterialType.Idea.ToDesc()), null)
            {
                StartRunFunction = (task, parent) =>
                      {
                          int count = 0;
                          task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, (a4, edits) =>
                          {
                              var result = pThis.Edit_(a4, edits);
                              count += edits.Length;
                              task.SetValue(count);
                              return result;
                          }, EMaterialType.Idea, EOperationType.Update,
                          (auth, fail, edits) => task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(),
                              (fail.GetItem(edits)?.IdeaId ?? 0).ToString(), string.Empty, fail.Code.ToString(), fail.Message),
                              (idx, t) => t.Index = idx);
                          return ProgressState.Finish;
                      }
            };
        }

        ///<summary>
        /// 异步物料显示暂停
        ///</summary>
        ///<param name="accountId">账户ID</param>
        ///<param name="data">数据</param>
        /// <returns></returns>
        internal static IProgress Edit_Async(long accountId, HcPauseEdit data)
        {
            // This overload runs the same pause check as EditPaused inside a Progress task.
            return new Progress(string.Format("{0}-{1} 从{2}", QuaveNor.EPlatform.Huichuan.ToDesc(), accountId, EMaterialType.Idea.ToDesc()), null)
            {
                StartRunFunction = (task, parent) =>
                   {
                       int count = 0;
                       task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, data.Ids,
                            (a4, edits) =>
                            {
                                // The predicate and single-id fallback match EditPaused: an id
                                // counts as done only if the reply echoed it back.
                                var array = OperManager.Check(pThis.UpdatePaused_(a4, edits, data.Pause),
                                  edits, _edit => pThis.UpdatePaused_(a4, new long[] { _edit }, data.Pause)
                                  , (_idata, _rdata) => Array.Exists(_rdata, a => a.IdeaId == _idata), EMaterialType.Idea);
                                // edits.Length counts the ids requested in the batch, not the ones
                                // the platform confirmed.
                                count += edits.Length;
                                task.SetValue(count);
                                return array;
                            }, EMaterialType.Idea, EOperationType.Update,
                            (auth, fail, edits) => task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(),
                                                                fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message),
                            null);
                       // As with the other async methods, Finish is returned unconditionally, and
                       // any per-item failures are recorded only through WriteLog and the result
                       // in task.Tag.
                       return ProgressState.Finish;
                   }
            };
        }

        #endregion

        #endregion

        #endregion
    }
}
