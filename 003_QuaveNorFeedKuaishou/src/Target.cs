/*
 * Wraps the Kuaishou targeting-template endpoints (create, update, list, delete) and republishes
 * their results through static events. Each public static method resolves an Auth for the account,
 * hands it to the matching internal method on one shared instance, and raises an event when the
 * mapped result is not null. The internal methods pass two lambdas to the BasicApi helpers Result
 * and ResultArray: the first builds and posts the request model, and the second maps the raw
 * response to TargetInfo or DeleteReturnItem. The three event-raising methods skip handlers for
 * missing input and return the handler's count, or 0.
 */
namespace QuaveNor.Feed.Kuaishou
{
    using Prilarix.Common;
    using QuaveNor.Feed.Kuaishou.Model;
    using TemplateCreate = QuaveNor.Kuaishou.Target.Template.Create;
    using TemplateDelete = QuaveNor.Kuaishou.Target.Template.Delete;
    using TemplateList = QuaveNor.Kuaishou.Target.Template.List;
    using TemplateUpdate = QuaveNor.Kuaishou.Target.Template.Update;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// 定向包管理
    /// </summary>
    public class Target : BasicApi
    {
        /// <summary>
        /// Single shared instance that all the static wrappers use, since the request methods are
        /// instance members tied to BasicApi's Result helpers.
        /// </summary>
        static Target instance = new Target();

        /// <summary>
        /// 新建定向包
        /// 调用频率限制 20*调用账户数/秒
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="data">定向包信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<TargetInfo> Add(long accountId, TargetEdit data)
        {
            // The Auth is fetched with DataOperation.Add. It is fetched once here for the event
            // call and again in the next line for the request.
            Auth auth = Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add);
            var da = instance.Add(Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add), data);
            // The event is raised only when the response mapped to a TargetInfo.
            if (da.Data != null)
            {
                // A successful create is published through List(auth, ...), so ListEvent fires
                // here, not EditEvent.
                List(auth, da.Data);
            }

            return da;
        }

        /// <summary>
        /// 修改定向包
        /// 调用频率限制 10*调用账户数/秒
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="data">定向包信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<TargetInfo> Edit(long accountId, TargetEdit data)
        {
            // All four wrappers, including this update, request the Auth with DataOperation.Add.
            Auth auth = Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add);
            var da = instance.Edit(Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add), data);
            if (da.Data != null)
            {
                // da.Data is a TargetInfo, not a TargetEdit, so this call binds to the static
                // Edit(Auth, params TargetInfo[]) that raises EditEvent.
                Edit(auth, da.Data);
            }

            return da;
        }

        /// <summary>
        /// 获取定向包列表
        /// 调用频率限制 20*调用账户数/秒
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页大小,最大200</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<TargetInfo> List(long accountId, int page, int pageSize = 200)
        {
            // page has no default here, while pageSize defaults to 200, the maximum its
            // documentation gives.
            Auth auth = Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add);
            var da = instance.List(Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add), page, pageSize);
            // Datas is null when the response or its details list was null, so no ListEvent fires
            // for an empty reply.
            if (da.Datas != null)
            {
                // The whole page goes to ListEvent in a single call.
                List(auth, da.Datas);
            }

            return da;
        }

        /// <summary>
        /// 删除单个定向包
        /// 调用频率限制 10*调用账户数/秒
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="ddata">定向包id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DeleteReturnItem> Delete(long accountId, long ddata)
        {
            Auth auth = Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add);
            // For example, Delete(5, 42) posts template_id 42 under the account resolved for 5.
            var da = instance.Delete(Auth.GetAuth(Prilarix.Common.EPlatform.Kuaishou, accountId, DataOperation.Add), ddata);
            if (da.Data != null)
            {
                // The event carries the id the caller passed in, not data.template_id from the
                // response, so DeleteEvent gets [42] in that example.
                Delete(auth, new long[] { ddata });
            }

            return da;
        }

        /// <summary>
        /// 新建定向包
        /// 调用频率限制 20*调用账户数/秒
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edata">定向包信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<TargetInfo> Add(Auth auth, TargetEdit edata)
        {
            return Result(auth, () =>
            {
                // Both the behavior-interest and target sections go through To() extension
                // conversions into the API's request shapes.
                var input = new TemplateCreate.Model()
                {
                    advertiser_id = auth.AccountId,
                    behavior_interest = edata.BehaviorInterest.To(),
                    target = edata.Target.To(),
                    template_id = edata.TemplateId,
                    template_name = edata.TemplateName
                };
                return TemplateCreate.Post(auth, input);
            }, data =>
            {
                // A null response maps to a null Data, which tells the static Add not to raise an
                // event.
                if (data == null) return null;

                // Only TemplateId comes back from create, so the TargetInfo sent to ListEvent has
                // no name, times or targeting filled in.
                return new TargetInfo()
                {
                    TemplateId = data.template_id
                };
            });
        }

        /// <summary>
        /// 修改定向包
        /// 调用频率限制 10*调用账户数/秒
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edata">定向包信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<TargetInfo> Edit(Auth auth, TargetEdit edata)
        {
            return Result(auth, () =>
             {
                 // The update request has the same fields as the create request, and template_id
                 // selects which template is replaced.
                 var input = new TemplateUpdate.Model()
                 {
                     advertiser_id = auth.AccountId,
                     behavior_interest = edata.BehaviorInterest.To(),
                     target = edata.Target.To(),
                     template_id = edata.TemplateId,
                     template_name = edata.TemplateName
                 };
                 return TemplateUpdate.Post(auth, input);
             }, data =>
             {
                 if (data == null) return null;

                 // Like create, the result holds only the template id.
                 return new TargetInfo()
                 {
                     TemplateId = data.template_id
                 };
             });
        }

        /// <summary>
        /// 获取定向包列表
        /// 调用频率限制 20*调用账户数/秒
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页大小,最大200</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TargetInfo> List(Auth auth, int page = 1, int pageSize = 200)
        {
            return ResultArray(auth, () =>
            {
                // advertiser_id always comes from the Auth, never from the caller's data.
                var input = new TemplateList.Model()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize
                };
                return TemplateList.Post(auth, input);
            }, data =>
            {
                // A null response or a null details list gives null rather than an empty array.
                if (data == null || data.details == null) return null;

                // Each detail becomes one TargetInfo. create_time and updateTime go through
                // MyConvert.ToNullableDateTime, so the two time fields may be null.
                return data.details.Select(item => new TargetInfo()
                {
                    TemplateId = item.template_id,
                    CreateTime = MyConvert.ToNullableDateTime(item.create_time),
                    Target = item.target.To(),
                    TemplateName = item.template_name,
                    UnitCount = item.unit_count,
                    UpdateTime = MyConvert.ToNullableDateTime(item.updateTime),
                    BehaviorInterest = item.behavior_interest.To(),
                    AutoTarget = item.auto_target,
                    IntentionTarget = item.intention_target
                }).ToArray();
            });
        }

        /// <summary>
        /// 删除单个定向包
        /// 调用频率限制 10*调用账户数/秒
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="ddata">定向包id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DeleteReturnItem> Delete(Auth auth, long ddata)
        {
            return Result(auth, () =>
            {
                // One template id per request; the static Delete wraps that id in a one-element
                // array for its event.
                var input = new TemplateDelete.Model()
                {
                    advertiser_id = auth.AccountId,
                    template_id = ddata
                };
                return TemplateDelete.Post(auth, input);
            }, data =>
            {
                // A null response gives null Data, so the static Delete raises no event.
                if (data == null) return null;

                return new DeleteReturnItem()
                {
                    Id = data.template_id
                };
            });
        }

        /// <summary>
        /// 定向编辑事件
        /// </summary>
        public static event DataRoutedEventHandler<TargetInfo> EditEvent;

        /// <summary>
        /// 定向组列表事件
        /// </summary>
        public static event DataRoutedEventHandler<TargetInfo> ListEvent;

        /// <summary>
        /// 定向删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// 定向编辑事件
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="datas">定向</param>
        /// <returns>事件个数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params TargetInfo[] datas)
        {
            // Null or empty input returns 0 without touching EditEvent.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            // Returns 0 when nobody subscribes. With several handlers, a multicast delegate
            // returns only the last handler's result.
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 定向列表事件
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="datas">定向列表</param>
        /// <returns>事件个数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params TargetInfo[] datas)
        {
            // Same guard as Edit: no items means no ListEvent.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            // Same return rule as EditEvent: 0 with no subscribers, otherwise the last handler's
            // count.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 定向删除事件
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="datas">id</param>
        /// <returns>事件个数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is rejected here. An empty id array still reaches DeleteEvent handlers,
            // unlike Edit and List.
            if (datas == null)
            {
                return 0;
            }
            // The result falls back to 0 when DeleteEvent has no subscribers.
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
