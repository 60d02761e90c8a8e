/*
 * Wraps the Huichuan creative endpoints for ideas (query, add, update, pause or resume, delete)
 * and raises static events when data comes back. The public static methods take an account id and
 * build an Auth for the Huichuan platform from it. Writes go through OperManager.BatchOper, and
 * reads call the shared instance directly. The instance methods each post one
 * Ali.Feed.TemplateCreative request through ResultArray and map the response into IdeaInfo or
 * DeleteReturnItem arrays. Successful results are then passed to ListEvent, EditEvent or
 * DeleteEvent, so subscribers see ideas only after the remote call has returned them.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.SEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
     /// <summary>
     /// 灵感创意
     /// </summary>
     public class Idea:BasicApi
     {
          /// <summary>
          /// The one instance the static methods use to reach the internal request methods; the
          /// class keeps no other instance state, so every call shares it.
          /// </summary>
          static readonly Idea instance = new Idea();
          #region Routed 事件
          /// <summary>
          /// 查询事件
          /// </summary>
          public static event DataRoutedEventHandler<IdeaInfo> ListEvent;
          /// <summary>
          /// 编辑事件
          /// </summary>
          public static event DataRoutedEventHandler<IdeaInfo> EditEvent;
          /// <summary>
          /// 删除事件
          /// </summary>
          public static event DataRoutedEventHandler<long> DeleteEvent;
          /// <summary>
          /// 触发查询事件
          /// </summary>
          public static int List(Auth auth, params IdeaInfo[] datas)
          {
               // Returns 0 without calling subscribers when the array is null or empty or nobody
               // has subscribed; otherwise it returns the handler's count.
               return datas == null || datas.Length == 0 ? 0 : (ListEvent?.Invoke(auth, datas) ?? 0);
          }
          /// <summary>
          /// 触发编辑事件
          /// </summary>
          public static int Edit(Auth auth, params IdeaInfo[] datas)
          {
               return datas == null || datas.Length == 0 ? 0 : (EditEvent?.Invoke(auth, datas) ?? 0);
          }
          /// <summary>
          /// 触发删除事件
          /// </summary>
          public static int Delete(Auth auth, params long[] datas)
          {
               // Unlike List and Edit, only null is screened out here, so an empty id array still
               // reaches DeleteEvent subscribers; callers must screen empty input themselves.
               return datas == null ? 0 : (DeleteEvent?.Invoke(auth, datas) ?? 0);
          }
          #endregion
          /// <summary>
          /// 查询方法
          /// </summary>
          /// <param name="accountId"></param>
          /// <param name="ids">ids数量不区分接口</param>
          /// <param name="idType"></param>
          /// <returns></returns>
          public static ReturnArray<IdeaInfo> List(long accountId, long[] ids, EIdType idType = EIdType.idea)
          {
               // The events are raised with this read-level auth, the same kind the write methods
               // below use when they raise events.
               var auth = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.read);
               // For EIdType.campaign the ids are campaign ids, and the result holds the ideas of
               // those campaigns.
               var ret = instance.GetIdeas(auth, ids, idType);
               if (ret.Datas?.Length > 0)
               {
                    // ListEvent fires only when something came back, so a NoData or failed query
                    // notifies nobody.
                    List(auth, ret.Datas);
               }
               return ret;
          }
          /// <summary>
          /// 删除
          /// </summary>
          /// <param name="accountId"></param>
          /// <param name="ideaIds"></param>
          /// <returns></returns>
          public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] ideaIds)
          {
               // Each batch is deleted in one request, and Check receives a callback that repeats
               // the delete for a single id.
               var ret = OperManager.BatchOper(EPlatform.Huichuan, accountId, ideaIds, (auth, edits) =>
               {
                    return (instance.DeleteIdeas(auth, new IdeaDelete { IdeaIds = edits })).Check(edits, _del =>
                    {
                         return instance.DeleteIdeas(auth, new IdeaDelete { IdeaIds = new[] { _del } });
                    });
               }, EMaterialType.idea, EOperationType.delete);
               // Subscribers get only the ids in ret, after the batch delete has finished; with
               // none deleted they are not called, since an empty list would clear every idea.
               if (ret.Datas?.Length > 0)
                    Delete(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.read), ret.Datas.Select(i => i.Id).ToArray());
               return ret;
          }
          /// <summary>
          /// 添加
          /// </summary>
          /// <param name="accountId"></param>
          /// <param name="datas"></param>
          /// <returns></returns>
          public static ReturnArray<IdeaInfo> Add(long accountId, IdeaEdit[] datas)
          {
               // The extra callback receives a position and an item and stores the position in the
               // item's Index.
               var ret = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) => instance.AddIdeas(auth, edits), EMaterialType.idea, EOperationType.insert, (idx, t) =>
               {
                    t.Index = idx;
               });
               if (ret.Datas?.Length > 0)
               {
                    // New ideas are sent to ListEvent rather than EditEvent, so subscribers handle
                    // them like freshly queried ones.
                    List(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.read), ret.Datas);
               }
               return ret;
          }
          /// <summary>
          /// 编辑
          /// </summary>
          /// <param name="accountId"></param>
          /// <param name="datas"></param>
          /// <returns></returns>
          public static ReturnArray<IdeaInfo> Edit(long accountId, IdeaEdit[] datas)
          {
               var ret = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) => instance.UpdateIdeas(auth, edits), EMaterialType.idea, EOperationType.update, (idx, t) =>
               {
                    t.Index = idx;
               });
               if (ret.Datas?.Length > 0)
               {
                    // Subscribers get IdeaInfo objects built from the submitted edits plus the
                    // returned ids, not a fresh read from the platform.
                    Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.read), ret.Datas);
               }
               return ret;
          }
          /// <summary>
          /// 启停
          /// </summary>
          /// <param name="accountId"></param>
          /// <param name="data"></param>
          /// <returns></returns>
          public static ReturnArray<IdeaInfo> EditPaused(long accountId, HcPauseEdit data)
          {
               var ret = OperManager.BatchOper(EPlatform.Huichuan, accountId, data.Ids, (auth, edits) =>
               {
                    // The single-id callback lets Check handle one idea at a time. The match
                    // callback counts an id as handled when any returned item carries that IdeaId.
                    // For example, with ids {5, 7} and returned items with IdeaId 5 only, 7 is not
                    // matched.
                    return (instance.UpdateIdeasPaused(auth, edits, data.Pause)).Check(edits, _edit =>
                     {
                          return instance.UpdateIdeasPaused(auth, new[] { _edit }, data.Pause);
                     }, (_idata, _rdata) =>
                     {
                          return Array.Exists(_rdata, i => i.IdeaId == _idata);
                     }, EMaterialType.idea);
               }, EMaterialType.idea, EOperationType.update);
               if (ret.Datas?.Length > 0)
               {
                    // These IdeaInfo objects carry only IdeaId and Paused, so EditEvent
                    // subscribers must not expect other fields to be filled.
                    Edit(Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.read), ret.Datas);
               }
               return ret;
          }
          /// <summary>
          /// 增加
          /// </summary>
          /// <param name="auth"></param>
          /// <param name="datas"></param>
          /// <returns></returns>
          internal ReturnArray<IdeaInfo> AddIdeas(Auth auth, IdeaEdit[] datas)
          {
               return ResultArray<Ali.Feed.TemplateCreative.AddCreative.Data, IdeaInfo>(auth, () =>
               {
                    // Work() converts the edits into the request body before posting.
                    return Ali.Feed.TemplateCreative.AddCreative.Post(auth, datas.Work());
               }, data =>
               {
                    // Returned creative ids are paired with the input edits by OperManager.Select.
                    // Each result starts from the edit's ToInfo(), takes the returned id as
                    // IdeaId, and is marked not paused. A null response or id list yields null
                    // instead of an empty array.
                    return data?.creativeIds == null ? null : OperManager.Select(data.creativeIds, datas, (ti1, ti2) =>
                      {
                           var ret = ti2.ToInfo();
                           ret.IdeaId = ti1;
                           ret.Paused = false;
                           return ret;
                      });
               });
          }
          /// <summary>
          /// 更新
          /// </summary>
          /// <param name="auth"></param>
          /// <param name="datas"></param>
          /// <returns></returns>
          internal ReturnArray<IdeaInfo> UpdateIdeas(Auth auth, IdeaEdit[] datas)
          {
               return ResultArray<Ali.Feed.TemplateCreative.UpdateCreative.Data, IdeaInfo>(auth, () =>
               {
                    return Ali.Feed.TemplateCreative.UpdateCreative.Post(auth, datas.Work());
               }, data =>
               {
                    // Mapped the same way as in AddIdeas: IdeaId comes from the returned id, and
                    // Paused is set to false.
                    return data?.creativeIds == null ? null : OperManager.Select(data.creativeIds, datas, (ti1, ti2) =>
                    {
                         var ret = ti2.ToInfo();
                         ret.IdeaId = ti1;
                         ret.Paused = false;
                         return ret;
                    });
               });
          }
          /// <summary>
          /// 删除
          /// </summary>
          /// <param name="auth"></param>
          /// <param name="ddata"></param>
          /// <returns></returns>
          internal ReturnArray<DeleteReturnItem> DeleteIdeas(Auth auth, IdeaDelete ddata)
          {
               return ResultArray<Ali.Feed.TemplateCreative.DeleteCreative.Data, DeleteReturnItem>(auth, () =>
               {
                    return Ali.Feed.TemplateCreative.DeleteCreative.Post(auth, ddata.IdeaIds);
               }, data =>
               {
                    // Only the returned creative ids become DeleteReturnItems; the paired input id
                    // is not used in the result.
                    return OperManager.Select(data.creativeIds, ddata.IdeaIds, (ti1, ti2) =>
                    {
                         return new DeleteReturnItem
                         {
                              Id = ti1
                         };
                    });
               });
          }
          /// <summary>
          /// 获取
          /// </summary>
          /// <param name="auth"></param>
          /// <param name="ids"></param>
          /// <param name="idType"></param>
          /// <returns></returns>
          internal ReturnArray<IdeaInfo> GetIdeas(Auth auth, long[] ids, EIdType idType = EIdType.idea)
          {
               // Starts as NoData, so an idType other than campaign or idea returns this without
               // any remote call.
               var ret = new ReturnArray<IdeaInfo> { Status = EStatus.NoData };
               if (idType == EIdType.campaign)
               {
                    ret = ResultArray<Ali.Feed.TemplateCreative.GetCreativeByCampaignId.Data, IdeaInfo>(auth, () =>
                    {
                         return Ali.Feed.TemplateCreative.GetCreativeByCampaignId.Post(auth, ids);
                    }, data =>
                    {
                         if (data == null || data.campaignCreatives == null)
                         {
                              return null;
                         }
                         var datas = new List<IdeaInfo>();
                         // Flattens the creatives of every campaign into one array; two campaigns
                         // holding 3 and 2 creatives give 5 IdeaInfo items.
                         foreach (var i in data.campaignCreatives)
                         {
                              datas.AddRange(i.creativeTypes.Work());
                         }
                         return datas.ToArray();
                    });
               }
               else if (idType == EIdType.idea)
               {
                    ret = ResultArray<Ali.Feed.TemplateCreative.GetCreativeById.Data, IdeaInfo>(auth, () =>
                    {
                         return Ali.Feed.TemplateCreative.GetCreativeById.Post(auth, ids);
                    }, data =>
                    {
                         // A null response or null creative list maps to null.
                         return data == null || data.creativeTypes == null ? null : data.creativeTypes.Work();
                    });
               }
               return ret;
          }
          /// <summary>
          /// 启停
          /// </summary>
          /// <param name="auth"></param>
          /// <param name="datas"></param>
          /// <param name="pause"></param>
          /// <returns></returns>
          internal ReturnArray<IdeaInfo> UpdateIdeasPaused(Auth auth, long[] datas, bool pause)
          {
               return ResultArray<Ali.Feed.TemplateCreative.UpdatePaused.Data, IdeaInfo>(auth, () =>
               {
                    return Ali.Feed.TemplateCreative.UpdatePaused.Post(auth, datas, pause);
               }, data =>
               {
                    // Unlike the other mappers, a missing id list gives an empty array rather than
                    // null. Each returned id becomes an IdeaInfo with the requested pause state
                    // and no other data.
                    return data?.creativeIds == null ? new IdeaInfo[0] : data.creativeIds.Select(i => new IdeaInfo
                    {
                         IdeaId = i,
                         Paused = pause
                    }).ToArray();
               });
          }
     }
}
