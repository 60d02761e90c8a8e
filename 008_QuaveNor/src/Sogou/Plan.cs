/*
 * Implements adding, editing, deleting and listing plans against the Sogou CpcPlanService. Each
 * operation hands Results a delegate that makes the service call with the request header, plus a
 * converter that turns the response into models through AdapterPlan. After a call, Add, Edit and
 * List pass any non-empty result to Methods so local plan data follows the remote state. Delete
 * removes local entries only when the whole call succeeded. List first looks up the account and
 * uses it to fill in region targets.
 */
using System;
using System.Linq;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Sogou.Adapter;
using QuaveNor.Sogou.Api;
using ERegionType = QuaveNor.Common.ERegionType;

namespace QuaveNor.Sogou
{
    public class Plan : BasicApiSogou, Interface.IPlan
    {
        /// <summary>
        /// One service client per Plan instance, created in the constructor and reused by every
        /// call.
        /// </summary>
        private readonly CpcPlanService _cpcPlanService;

        public Plan()
        {
            _cpcPlanService = new CpcPlanService();
        }

        public ReturnArray<PlanInfo> Add(Auth auth, PlanEdit[] datas)
        {
            // The edits are converted once, outside the delegate, so the same array is sent
            // whatever header Results supplies.
            var planEdit = AdapterPlan.ToPlanType(datas);
            var result = Results(auth, head => _cpcPlanService.addCpcPlan(head, new CpcPlanService.addCpcPlanRequest
            {
                cpcPlanTypes = planEdit
            }), data =>
              {
                  // A null response or a missing plan list yields null Datas, which also skips the
                  // local write below.
                  if (data?.cpcPlanTypes == null)
                  {
                      return null;
                  }
                  var model = new PlanInfo[data.cpcPlanTypes.Length];
                  for (var i = 0; i < data.cpcPlanTypes.Length; ++i)
                  {
                      model[i] = new AdapterPlan(data.cpcPlanTypes[i]).ToModel();
                  }
                  return model;
              });
            // Only non-empty results are stored, so a response with zero plans leaves local data
            // untouched.
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        public ReturnArray<PlanInfo> Edit(Auth auth, PlanEdit[] datas)
        {
            var planEdit = AdapterPlan.ToPlanType(datas);
            var result = Results(auth, head => _cpcPlanService.updateCpcPlan(head, new CpcPlanService.updateCpcPlanRequest
            {
                cpcPlanTypes = planEdit
            }), data =>
              {
                  if (data?.cpcPlanTypes == null)
                  {
                      return null;
                  }
                  var model = new PlanInfo[data.cpcPlanTypes.Length];
                  for (var i = 0; i < data.cpcPlanTypes.Length; ++i)
                  {
                      model[i] = new AdapterPlan(data.cpcPlanTypes[i]).ToModel();
                  }
                  // The returned models are built from the caller's edits, not from the response.
                  // Only Pause and Status are taken from the response plan with the same PlanId,
                  // and an edit with no matching plan keeps the values ToInfo gave it.
                  return datas.Select(_ =>
                  {
                      var info = _.ToInfo();
                      var status = Array.Find(model, d => d.PlanId == _.PlanId);
                      if (status != null)
                      {
                          info.Pause = status.Pause;
                          info.Status = status.Status;
                      }
                      return info;
                  }).ToArray();
              });
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_UpdateArray(auth, result.Datas);
            }
            return result;
        }

        public ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata)
        {
            // The fail converter reports each requested id that equals the Code of some fail,
            // giving one DeleteReturnItem per matching id in request order.
            var result = Results<object, DeleteReturnItem>(auth, head => _cpcPlanService.deleteCpcPlan(head, ddata.PlanIds),
                            fails => Array.FindAll(ddata.PlanIds, _ => Array.Exists(fails, fail => _ == fail.Code)).Select(_ => new DeleteReturnItem { id = _ }).ToArray());
            // Local rows are removed only when the status is Succeed, so a call that is not fully
            // successful leaves local data as it was.
            if (result.Status == EStatus.Succeed)
            {
                //删除本地数据
                Methods.PlanInfo_Delete(auth, ddata);
            }
            return result;
        }

        public ReturnArray<PlanInfo> List(Auth auth, PlanList datas)
        {
            // The account info is needed below to fill empty region targets, so a failed lookup
            // aborts the listing and returns a single Fail carrying the same code and message.
            var result0 = QuaveNor.Account.Info(auth);
            if (result0.Status != EStatus.Succeed)
            {
                return new ReturnArray<PlanInfo>
                {
                    Status = result0.Status,
                    Code = result0.Code,
                    Message = result0.Message,
                    Fails = new Fail[]
                    {
                        new Fail{
                            Message = result0.Message,
                            Code = result0.Code
                        }
                    }
                };
            }

            var result = Results(auth, head =>
            {
                // A null Ids fetches every plan, while a non-null array, even an empty one, goes
                // to the by-id query.
                if (datas.Ids == null)
                {
                    return _cpcPlanService.getAllCpcPlan(head);
                }
                return _cpcPlanService.getCpcPlanByCpcPlanId(head, new CpcPlanService.getCpcPlanByCpcPlanIdRequest
                {
                    cpcPlanIds = datas.Ids
                });
            }, data =>
            {
                if (data?.cpcPlanTypes == null)
                {
                    return null;
                }
                var model = new PlanInfo[data.cpcPlanTypes.Length];
                for (var i = 0; i < data.cpcPlanTypes.Length; ++i)
                {
                    model[i] = new AdapterPlan(data.cpcPlanTypes[i]).ToModel();
                }
                return model;
            });
            // Region rewriting needs the account data; if it is missing, plans keep the region
            // values the adapter produced.
            if (result0 != null && result0.Data != null && result != null && result.Datas != null)
            {
                foreach (var p in result.Datas)
                {
                    if (p.RegionTarget != null)
                    {
                        // A target of exactly [1] is replaced by the single value below with
                        // County type, and an empty target inherits the account's targets with
                        // Country type. Any other list, such as [5, 7], is kept and marked
                        // District, and null targets are skipped.
                        if (p.RegionTarget.Length == 1 && p.RegionTarget[0] == 1)
                        {
                            p.RegionTarget = new int[] { 10009999 }; //全国
                            p.RegionType = (int)ERegionType.County;
                        }
                        else if (p.RegionTarget.Length < 1)
                        {
                            p.RegionTarget = result0.Data.RegionTarget;
                            p.RegionType = (int)ERegionType.Country;
                        }
                        else
                        {
                            p.RegionType = (int)ERegionType.District;
                        }
                    }
                }
            }
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_AddArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// Performs the same fetch as List but without the account check, region rewriting or local
        /// storage. Each plan is reduced to its id, name, pause flag and a status description from
        /// StatusManager.ToDesc.
        /// </summary>
        public ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList ddata)
        {
            var result = Results(auth, head =>
            {
                if (ddata.Ids == null)
                {
                    return _cpcPlanService.getAllCpcPlan(head);
                }
                return _cpcPlanService.getCpcPlanByCpcPlanId(head, new CpcPlanService.getCpcPlanByCpcPlanIdRequest
                {
                    cpcPlanIds = ddata.Ids
                });
            }, data =>
            {
                if (data?.cpcPlanTypes == null)
                {
                    return null;
                }
                var model = new PlanSimpleInfo[data.cpcPlanTypes.Length];
                for (var i = 0; i < data.cpcPlanTypes.Length; ++i)
                {
                    // PlanId.Value throws InvalidOperationException if the adapter yields a plan
                    // without an id.
                    var planInfo = new AdapterPlan(data.cpcPlanTypes[i]).ToModel();
                    model[i] = new PlanSimpleInfo
                    {
                        planId = planInfo.PlanId.Value,
                        planName = planInfo.PlanName,
                        pause = planInfo.Pause,
                        status = MyStatus.StatusManager.ToDesc(EPlatform.S, EMaterialType.Plan, planInfo.Status,  EDevice.PC)
                    };
                }
                return model;
            });
            return result;
        }
    }
}
