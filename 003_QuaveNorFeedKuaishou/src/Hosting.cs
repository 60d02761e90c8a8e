/*
 * Wraps the hosting-project requests of the Kuaishou platform as static calls keyed by account id,
 * and broadcasts their results to subscribers through static events. Each public API method builds
 * an Auth for the account and passes it to the matching internal request method on a single shared
 * instance. That method posts the request and converts the response through the inherited Result
 * or ResultArray helpers. When the result qualifies, the API method raises ListEvent, EditEvent or
 * DeleteEvent, and in some cases also forwards plan changes to Plan.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Kuaishou
{
    public class Hosting : BasicApi
    {
        /// <summary>
        /// Single instance created by the static constructor, so that the static API methods can
        /// reach the internal instance request methods and the helpers inherited from BasicApi.
        /// </summary>
        static Hosting _noinstance;
        static Hosting()
        {
            _noinstance = new Hosting();
        }

        #region Object
        #region ListEvent Event
        /// <summary>
        /// Subscribers receive fetched or created projects; the value a handler returns becomes the
        /// result of List(Auth, ...).
        /// </summary>
        public static event DataRoutedEventHandler<HostingProjectInfo> ListEvent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params HostingProjectInfo[] datas)
        {
            // A null or empty batch never reaches subscribers and counts as 0.
            if (datas == null || datas.Length == 0)
                return 0;

            // With no subscribers the null-conditional yields null, so the method returns 0.
            return ListEvent?.Invoke(auth, datas: datas) ?? 0;
        }
        #endregion

        #region EditEvent Event
        public static event DataRoutedEventHandler<HostingProjectInfo> EditEvent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params HostingProjectInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            return EditEvent?.Invoke(auth, datas: datas) ?? 0;
        }
        #endregion

        #region DeleteEvent Event
        public static event DataRoutedEventHandler<long> DeleteEvent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is filtered here, unlike List and Edit, so an empty id array is still
            // passed to DeleteEvent handlers.
            if (datas == null)
                return 0;

            return DeleteEvent?.Invoke(auth, datas: datas) ?? 0;
        }
        #endregion
        #endregion

        #region API
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<HostingProjectInfo> List(long accountId, HostingProjectList ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query);
            // ListEvent is raised whenever Datas is non-null, without checking Status, unlike
            // Detail and Add.
            var rtn = _noinstance.List(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query), ldata);
            if (rtn.Datas != null)
                List(auth, rtn.Datas);
            return rtn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<HostingProjectInfo> Detail(long accountId, long data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query);
            var rtn = _noinstance.Detail(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query), data);
            // A fetched single project goes through ListEvent, the same channel as listed
            // projects.
            if (rtn.Status == EStatus.Succeed && rtn.Data != null)
                List(auth, rtn.Data);
            return rtn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<HostingProjectInfo> Add(long accountId, HostingProjectInfo data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query);
            var rtn = _noinstance.Add(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query), data);
            // A created project is also announced through ListEvent rather than EditEvent.
            if (rtn.Status == EStatus.Succeed && rtn.Data != null)
                List(auth, rtn.Data);
            return rtn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<HostingProjectInfo> Edit(long accountId, HostingProjectInfo data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query);
            var rtn = _noinstance.Edit(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query), data);
            // The project is wrapped in a one-element array for the params overload.
            if (rtn.Data != null)
                Edit(auth, new HostingProjectInfo[] { rtn.Data });
            return rtn;
        }

        /// <summary>
        /// planIds is read by the same index as datas, so it must hold at least as many entries as
        /// datas. planIds[i] is taken as the plan of project datas[i].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<HostingProjectInfo> EditPutStatus(long accountId, long[] datas, long[] planIds, EPutStatus status)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query);
            var rtn = _noinstance.EditPutStatus(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query), datas, status);
            if (rtn.Datas != null)
            {
                // rtn.Datas holds only the projects that the response did not list as invalid. The
                // plan loop below still walks every entry of datas.
                Edit(auth, rtn.Datas);
                var plans = new List<PlanInfo>();
                for (int i = 0; i < datas.Length; i++)
                {
                    // A plan is marked paused only when status is EPutStatus.Pause.
                    plans.Add(new PlanInfo() { AccountId = accountId, PlanId = planIds[i], Pause = status == EPutStatus.Pause });
                }
                Plan.Edit(auth, plans.ToArray());
            }
            return rtn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<object> Delete(long accountId, HostingProjectDelete ddata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query);
            var rtn = _noinstance.Delete(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Query), ddata);
            // The local Delete event and Plan.Delete run only on success, using the ids from the
            // request object rather than from the response.
            if (rtn.Status == EStatus.Succeed)
            {
                Delete(auth, ddata.ProjectIds);
                Plan.Delete(auth, ddata.PlanIds);
            }
            // The object result is repackaged as an array result carrying only Code, Fails,
            // Message and Status, with no data.
            var array = new ReturnArray<object>();
            array.Code = rtn.Code;
            array.Fails = rtn.Fails;
            array.Message = rtn.Message;
            array.Status = rtn.Status;
            return array;
        }
        #endregion

        #region Request
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<HostingProjectInfo> List(Auth o, HostingProjectList ldata)
        {
            // Page and PageSize are sent unchanged. The converter returns null when the response
            // or its details list is missing, and otherwise maps each detail with ToMyModel.
            return ResultArray(o, () => QuaveNor.Kuaishou.Hosting.Material.List.Post(o, new QuaveNor.Kuaishou.Hosting.Material.List.Model() { advertiser_id = o.AccountId, page = ldata.Page, page_size = ldata.PageSize }),
                     data =>
                     {
                         if (data == null || data.details == null)
                             return null;

                         return data.details.Select(d => d.ToMyModel()).ToArray();
                     });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<HostingProjectInfo> Detail(Auth o, long id)
        {
            return Result(o, () => QuaveNor.Kuaishou.Hosting.Detail.Post(o, new QuaveNor.Kuaishou.Hosting.Detail.Model() { advertiser_id = o.AccountId, project_id = id }),
                     data =>
                     {
                         // A response without project_id converts to null, which the public Detail
                         // method treats as no data and raises no event.
                         if (data != null && data.project_id != null)
                             return data.ToMyModel();
                         else
                             return null;
                     });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<HostingProjectInfo> Add(Auth o, HostingProjectInfo p)
        {
            // On a non-null response, the converter returns the submitted object with ProjectId
            // set from the response's project_id.
            return Result(o, () => QuaveNor.Kuaishou.Hosting.Create.Post(o, p.ToPModel()),
                     data =>
                     {
                         if (data != null)
                         {
                             var rp = p;
                             rp.ProjectId = data.project_id;
                             return rp;
                         }
                         else
                             return null;
                     });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<HostingProjectInfo> Edit(Auth o, HostingProjectInfo p)
        {
            // Same conversion as Add, but posted to the update endpoint, so ProjectId is
            // overwritten with the id the response returns.
            return Result(o, () => QuaveNor.Kuaishou.Hosting.Update.Post(o, p.ToPModel()),
                     data =>
                     {
                         if (data != null)
                         {
                             var rp = p;
                             rp.ProjectId = data.project_id;
                             return rp;
                         }
                         else
                             return null;
                     });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<HostingProjectInfo> EditPutStatus(Auth o, long[] datas, EPutStatus status)
        {
            // The enum value is sent as its integer code in put_status.
            return ResultArray(o, () => QuaveNor.Kuaishou.Hosting.Update.PutStatus.Post(o, new QuaveNor.Kuaishou.Hosting.Update.PutStatus.Model() { advertiser_id = o.AccountId, project_ids = datas, put_status = (int)status }),
                     data =>
                     {
                         if (data != null)
                         {
                             // The invalid ids are dropped. For example, datas {1, 2, 3} with
                             // invalid_project_ids {2} yields entries for 1 and 3. Pause is true
                             // for any status other than EPutStatus.Enable.
                             if (data.invalid_project_ids != null)
                                 return datas.FindAll(p => !data.invalid_project_ids.Contains(p)).Select(id => new HostingProjectInfo() { AccountId = o.AccountId, ProjectId = id, Pause = status == EPutStatus.Enable ? false : true }).ToArray();
                             else
                                 return datas.Select(id => new HostingProjectInfo() { AccountId = o.AccountId, ProjectId = id, Pause = status == EPutStatus.Enable ? false : true }).ToArray();
                         }
                         else
                             return null;
                     });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<object> Delete(Auth o, HostingProjectDelete ddata)
        {
            // Only ProjectIds is posted; PlanIds in the same object is used only by the public
            // Delete method. The converter passes the response through unchanged.
            return Result(o, () => QuaveNor.Kuaishou.Hosting.Delete.Post(o, new QuaveNor.Kuaishou.Hosting.Delete.Model() { advertiser_id = o.AccountId, project_ids = ddata.ProjectIds }),
                     data =>
                     {
                         return data;
                     });
        }
        #endregion
    }
}
