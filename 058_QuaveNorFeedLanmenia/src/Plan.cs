/*
 * Exposes static operations for reading, creating, editing and deleting ad plans (campaigns) under
 * the Common.EPlatform.Huichuan platform value. Each public method resolves an Auth for the
 * account, sends the request through OperManager.BatchOper, and turns the response into PlanInfo
 * rows. The private Post* methods on the shared instance do the remote calls and the row
 * conversion. Successful rows are then passed to ListEvent, EditEvent or DeleteEvent so
 * subscribers see the change. Targeting edits first read each plan's current targetings from the
 * DicTargetingEvent subscriber, apply the new value to every one of them, and return the whole set
 * as the plan's Targetings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.SEM.Model;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ali.Feed.Campaign;
using QuaveNor.Feed.Lanmenia.Enum;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 计划
    /// </summary>
    public class Plan : BasicApi
    {
        /// <summary>
        /// The one shared instance lets the static API reach the instance-level Post* methods and
        /// the ResultArray helper inherited from BasicApi; none of the methods shown change its
        /// state.
        /// </summary>
        private static Plan _instance = new Plan();

        #region 方法


        /// <summary>
        /// 获取计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ids"></param>
        /// <param name="idType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> List(long accountId, long[] ids, EIdType idType = EIdType.PlanId)
        {
            // The Auth is taken with DataOperation.Add even for this read, and the same Auth is
            // reused below for the ListEvent call.
            var auth = Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add);
            // idType chooses the lookup: plan ids go straight to the campaign query, unit ids are
            // resolved to their parent plans, and any other value returns an empty success.
            var ret = _instance.PostList(auth, ids, idType);
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // Only a non-empty result reaches ListEvent subscribers; the returned value does
                // not depend on the count they report back.
                List(auth, ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] planIds)
        {
            // BatchOper receives the whole id array and calls the lambda with an Auth and a group
            // of ids, tagged as a plan delete.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, planIds,
                (auth, edits) =>
                {
                    // Check gets the batch delete result, the ids that were sent, and a callback
                    // that deletes a single id in its own request.
                    return OperManager.Check(
                        _instance.PostDelete(auth, new PlanDelete() { PlanIds = edits }),
                        edits,
                        (_del) =>
                        {
                            // A fresh PlanDelete carrying just this id, so a single-plan request
                            // is independent of the rest of the group.
                            return _instance.PostDelete(auth, new PlanDelete() { PlanIds = new long[] { _del } });
                        }
                    );
                }, EMaterialType.Plan, EOperationType.Delete);
            // The delete event is raised only with the plan ids present in ret. Local data is
            // therefore kept for plans the platform did not confirm; with none confirmed it is not
            // raised, since an empty list would clear every local plan.
            var auth = Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add);
            // The null-conditional makes a null Datas compare as false, so a missing result and an
            // empty one both skip the event.
            if (ret.Datas?.Length > 0)
                Delete(auth, ret.Datas.Select(i => i.Id).ToArray());
            return ret;
        }

        /// <summary>
        /// 增加计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> Add(long accountId, PlanEdit[] datas)
        {
            // PostAdd is passed as the per-group handler, so each group of PlanEdit items goes to
            // the platform's add endpoint in one request.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, datas,
                _instance.PostAdd,
                EMaterialType.Plan, EOperationType.Insert, (idx, t) =>
                {
                    // The index BatchOper supplies for each item is written into PlanEdit.Index
                    // before the item is posted.
                    t.Index = idx;
                }
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // New plans are announced through ListEvent, not EditEvent, because to subscribers
                // they are records that did not exist before.
                List(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> Edit(long accountId, PlanEdit[] datas)
        {
            // Same batching as Add, but tagged EOperationType.Replace and routed to the update
            // endpoint through PostEdit.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, datas,
                _instance.PostEdit,
                EMaterialType.Plan, EOperationType.Replace, (idx, t) =>
                {
                    // The per-item index is stamped the same way as in Add.
                    t.Index = idx;
                }
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // The rows from PostEdit carry the edited fields from each PlanEdit, with Paused
                // forced to false, and go to EditEvent in that form.
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 暂停和启用计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // Only data.Ids is batched; the single data.Pause flag applies to every id in every
            // group.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    return OperManager.Check(
                        _instance.PostPaused(auth, edits, data.Pause),
                        edits,
                        (_edit) =>
                        {
                            // A one-id request with the same pause flag, given to Check as the
                            // single-plan path.
                            return _instance.PostPaused(auth, new long[] { _edit }, data.Pause);
                        },
                        (_idata, _rdata) =>
                        {
                            // Tells Check whether an input id succeeded: it counts as done when
                            // some returned row carries that PlanId. For example, input 7 with
                            // returned rows for 5 and 7 gives true.
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // The rows hold only PlanId and Paused, so EditEvent subscribers get partial
                // PlanInfo objects for this edit.
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑计划对应的出价类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditBid(long accountId, HcBidTypeEdit[] datas)
        {
            // Collects the results of every HcBidTypeEdit; if datas is empty the loop never runs
            // and this object is returned as constructed.
            var ret = new ReturnArray<PlanInfo>();
            // Each entry carries its own stage, bid and original type, so each one runs through
            // its own BatchOper call instead of being merged into one request.
            foreach (var data in datas)
            {
                // data.Ids is converted with ToArray because BatchOper is given an array here; the
                // lambda below captures this iteration's data.
                var sret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids.ToArray(),
                        (auth, edits) =>
                        {
                            return OperManager.Check(
                                _instance.PostBid(auth, edits, data.BidStage, data.Bid, data.OriginalType),
                                edits,
                                (_edit) =>
                                {
                                    return _instance.PostBid(auth, new long[] { _edit }, data.BidStage, data.Bid, data.OriginalType);
                                },
                                (_idata, _rdata) =>
                                {
                                    return Array.Exists(_rdata, i => i.PlanId == _idata);
                                },
                                EMaterialType.Plan
                            );
                        },
                        EMaterialType.Plan, EOperationType.Replace
                    );
                // Results from each entry are merged into one return value, so a failure in one
                // entry is combined with the others instead of stopping the loop.
                ret.Add(sret);
            }
            // EditEvent is raised once, after every entry has been processed, with the merged
            // rows.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑计划地域
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditRegion(long accountId, HcRegionEdit data)
        {
            // Region type, region list and region-people string are posted together for each group
            // of ids.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    return OperManager.Check(
                        _instance.PostRegion(auth, edits, data.RegionType, data.Regions, data.RegionPepole),
                        edits,
                        (_edit) =>
                        {
                            // The single-id request repeats the same three region values.
                            return _instance.PostRegion(auth, new long[] { _edit }, data.RegionType, data.Regions, data.RegionPepole);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑网络环境
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditNetworkEnv(long accountId, HcNetEdit data)
        {
            // Only the network environment string changes; it is sent as given for every id.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    return OperManager.Check(
                        _instance.PostNetworkEnv(auth, edits, data.Net),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostNetworkEnv(auth, new long[] { _edit }, data.Net);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑年龄
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditAge(long accountId, HcAgeEdit data)
        {
            // Age, gender, platform, conversion-target, smart-targeting and audience edits share
            // this shape: the batch post goes through CheckIgnore before its result reaches Check.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    // Declared here so it can be passed by ref to CheckIgnore; the value
                    // CheckIgnore leaves in it is not read afterwards in this method.
                    List<Fail> fails = null;
                    // The outer Check gets the result of CheckIgnore in place of a direct batch
                    // post; the retry and match callbacks match those of the other edits.
                    return OperManager.Check(
                        OperManager.CheckIgnore(auth, edits,
                            (i) =>
                            {
                                // CheckIgnore calls this with its own id set i, which it derives
                                // from edits and the targeting relation read by
                                // Audience.GetTargetingRelation for the same edits.
                                return _instance.PostAge(auth, i, data.Age);
                            }
                            , ref fails, Audience.GetTargetingRelation(auth, edits)
                        ),
                        edits,
                        (_edit) =>
                        {
                            // The single-id fallback calls PostAge directly and does not go
                            // through CheckIgnore.
                            return _instance.PostAge(auth, new long[] { _edit }, data.Age);
                        },
                        (_idata, _rdata) =>
                        {
                            // Matches input ids to returned rows by PlanId, as in the other edits.
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑性别
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditGender(long accountId, HcGenderEdit data)
        {
            // Same flow as EditAge, posting data.Gender.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    List<Fail> fails = null;
                    return OperManager.Check(
                        OperManager.CheckIgnore(auth, edits,
                            (i) =>
                            {
                                return _instance.PostGender(auth, i, data.Gender);
                            }
                            , ref fails, Audience.GetTargetingRelation(auth, edits)
                        ),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostGender(auth, new long[] { _edit }, data.Gender);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑投放端
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditPlatform(long accountId, HcPlatformEdit data)
        {
            // Same flow as EditAge, posting the data.Platform string.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    List<Fail> fails = null;
                    return OperManager.Check(
                        OperManager.CheckIgnore(auth, edits,
                            (i) =>
                            {
                                return _instance.PostPlatform(auth, i, data.Platform);
                            }
                            , ref fails, Audience.GetTargetingRelation(auth, edits)
                        ),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostPlatform(auth, new long[] { _edit }, data.Platform);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 修改转化目标
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditConvertfilter(long accountId, HcConvTypeEdit data)
        {
            // Same flow as EditAge, posting data.ConvertType.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    List<Fail> fails = null;
                    return OperManager.Check(
                        OperManager.CheckIgnore(auth, edits,
                            (i) =>
                            {
                                return _instance.PostConvertfilter(auth, i, data.ConvertType);
                            }
                            , ref fails, Audience.GetTargetingRelation(auth, edits)
                        ),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostConvertfilter(auth, new long[] { _edit }, data.ConvertType);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑智能优选定向
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditIntelli(long accountId, HcIntelliTargetingEdit data)
        {
            // Same flow as EditAge, posting data.IntelliTargeting.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    List<Fail> fails = null;
                    return OperManager.Check(
                        OperManager.CheckIgnore(auth, edits,
                            (i) =>
                            {
                                return _instance.PostIntelli(auth, i, data.IntelliTargeting);
                            }
                            , ref fails, Audience.GetTargetingRelation(auth, edits)
                        ),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostIntelli(auth, new long[] { _edit }, data.IntelliTargeting);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑人群包
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditAudience(long accountId, HcAudienceEdit data)
        {
            // Same flow as EditAge, but PostAudience is given two values, the audience targeting
            // type and the audience list.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    List<Fail> fails = null;
                    return OperManager.Check(
                        OperManager.CheckIgnore(auth, edits,
                            (i) =>
                            {
                                return _instance.PostAudience(auth, i, data.AudienceType, data.Audiences);
                            }
                            , ref fails, Audience.GetTargetingRelation(auth, edits)
                        ),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostAudience(auth, new long[] { _edit }, data.AudienceType, data.Audiences);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑预算
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditBudget(long accountId, HcBudgetEdit data)
        {
            // data.force is passed through to the budget endpoint along with the budget on both
            // the batch and the single-id path.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    return OperManager.Check(
                        _instance.PostBudget(auth, edits, data.Budget, data.force),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostBudget(auth, new long[] { _edit }, data.Budget, data.force);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        /// <summary>
        /// 编辑时间
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditDateAndPeriod(long accountId, HcScheduleEdit data)
        {
            // The same ScheduleType object is sent for every id and copied by reference into every
            // result row.
            var ret = OperManager.BatchOper(Common.EPlatform.Huichuan, accountId, data.Ids,
                (auth, edits) =>
                {
                    return OperManager.Check(
                        _instance.PostDateAndPeriod(auth, edits, data.Schedule),
                        edits,
                        (_edit) =>
                        {
                            return _instance.PostDateAndPeriod(auth, new long[] { _edit }, data.Schedule);
                        },
                        (_idata, _rdata) =>
                        {
                            return Array.Exists(_rdata, i => i.PlanId == _idata);
                        },
                        EMaterialType.Plan
                    );
                },
                EMaterialType.Plan, EOperationType.Replace
            );
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Edit(Auth.GetAuth(Common.EPlatform.Huichuan, accountId, DataOperation.Add), ret.Datas);
            }
            return ret;
        }

        #endregion

        #region 接口实现

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostAdd(Auth auth, PlanEdit[] datas)
        {
            // ResultArray is given the Auth, a callback that performs the remote add, and a
            // converter from the response to PlanInfo rows.
            return ResultArray(
              auth,
              () => { return QuaveNor.Ali.Feed.Campaign.AddCampaign.Post(auth, datas.ToCampaignTypes()); },
              (data) =>
              {
                  // A missing response or a missing id list gives null from the converter, unlike
                  // the bid, pause, budget and schedule converters, which give an empty array.
                  if (data == null || data.campaignIds == null) return null;

                  // OperManager.Select pairs returned campaign ids with the submitted PlanEdit
                  // items; the lambda receives the id first and the edit second.
                  var rs = OperManager.Select(data.campaignIds, datas,
                      (id, it) =>
                      {
                          var info = it.ToInfo();
                          // The id comes from the platform's response, not from the PlanEdit, so a
                          // new plan gets its real id here.
                          info.PlanId = id;
                          // Added plans are always reported as not paused.
                          info.Paused = false;
                          return info;
                      });

                  return rs;
              }
          );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostEdit(Auth auth, PlanEdit[] datas)
        {
            // Mirrors PostAdd against the update endpoint; the converter builds its rows the same
            // way.
            var resuslt = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateCampaign.Post(auth, datas.ToCampaignTypes()); },
                (data) =>
                {
                    // As in PostAdd, a response without campaignIds gives null.
                    if (data == null || data.campaignIds == null) return null;

                    var rs = OperManager.Select(data.campaignIds, datas,
                        (id, it) =>
                        {
                            var info = it.ToInfo();
                            info.PlanId = id;
                            // Paused is set to false on every edited row as well, whatever the
                            // plan's paused state was before the edit.
                            info.Paused = false;
                            return info;
                        });

                    return rs;
                }
            );
            return resuslt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> PostDelete(Auth auth, PlanDelete ddata)
        {
            // Deletes by sending the raw id array from the PlanDelete.
            return ResultArray(
                 auth,
                 () => { return QuaveNor.Ali.Feed.Campaign.DeleteCampaign.Post(auth, ddata.PlanIds); },
                 (data) =>
                 {
                     // Pairs returned campaignIds with the requested ids; only the returned id is
                     // kept, so each DeleteReturnItem holds the id the platform answered with.
                     return OperManager.Select(data.campaignIds, ddata.PlanIds,
                         (_data, id) =>
                         {
                             var ret = new DeleteReturnItem()
                             {
                                 Id = _data
                             };
                             return ret;
                         });
                 }
             );
        }

        /// <summary>
        /// 获取计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <param name="idType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostList(Auth auth, long[] ids, EIdType idType = EIdType.PlanId)
        {
            // The default is an empty success, so an idType other than UnitId or PlanId still
            // returns a success with no rows.
            var ret = new ReturnArray<PlanInfo>()
            {
                Status = EStatus.Success,
            };

            // Unit ids are looked up through their ad groups, and each ad group contributes the
            // plan rows of its campaigns.
            if (idType == EIdType.UnitId)
            {
                ret = ResultArray(
                    auth,
                    () => { return GetCampaignByAdGroupId.Post(auth, ids); },
                    (data) =>
                    {
                        if (data == null || data.adGroupCampaigns == null) return null;

                        var list = new List<PlanInfo>();
                        // Results are flattened, so if several unit ids point at the same plan,
                        // that plan appears once per unit.
                        foreach (var d in data.adGroupCampaigns)
                        {
                            list.AddRange(d.campaignTypes.GetPlanInfo());
                        }
                        return list.ToArray();
                    }
                );
            }
            else if (idType == EIdType.PlanId)
            {
                // Plan ids are queried directly and the campaign list is converted to PlanInfo in
                // one step.
                ret = ResultArray(
                    auth,
                    () => { return QuaveNor.Ali.Feed.Campaign.GetCampaignByCampaignId.Post(auth, ids); },
                    (data) =>
                    {
                        if (data == null || data.campaignTypes == null) return null;
                        return data.campaignTypes.GetPlanInfo();
                    }
                );
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostBid(Auth auth, long[] datas, EBidStage stage, double bid, int originalType = 0)
        {
            // Truncates toward zero to two decimals through decimal arithmetic: 1.239 becomes
            // 123.9, then 123, then 1.23; -1.239 becomes -1.23. A value outside the decimal range,
            // or NaN, makes the cast throw OverflowException.
            bid = (double)(Math.Truncate((decimal)bid * 100m) / 100m);
            // The request carries one BidType with the truncated bid and the requested stage,
            // converted to the platform form, and it is applied to every id in datas.
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateBid.Post(auth, datas, (new BidType[] { new BidType() { Bid = bid, BidStage = (int)stage } }).ToAliBidTypes()[0]); },
                (data) =>
                {
                    // A missing response gives an empty array, so no row is reported as changed.
                    if (data == null || data.campaignIds == null) return new PlanInfo[0];

                    return data.campaignIds.Select(i =>
                    {
                        // A positive originalType replaces the stage recorded in the row. For
                        // example, a stage-2 request with originalType 3 gives BidStage 3 while
                        // the value still goes to OptBid.
                        var dat = new BidType() { BidStage = (int)(originalType > 0 ? (EBidStage)originalType : stage) };
                        // The requested stage, not originalType, decides which field holds the
                        // bid. Any stage other than the three below leaves Bid, OptBid and DeepBid
                        // unset.
                        switch (stage)
                        {
                            case EBidStage.BidStage1:
                                dat.Bid = bid;
                                break;
                            case EBidStage.BidStage2:
                                dat.OptBid = bid;
                                break;
                            case EBidStage.BidDeep:
                                dat.DeepBid = bid;
                                break;
                        }
                        // Each row holds only the id and this one BidType, so subscribers get a
                        // partial plan.
                        return new PlanInfo() { PlanId = i, Bids = new BidType[] { dat } };
                    })
                    .ToArray();
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostPaused(Auth auth, long[] datas, bool pause)
        {
            // Sends one pause flag for all ids in datas.
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdatePaused.Post(auth, datas, pause); },
                (data) =>
                {
                    // A missing response gives an empty array, so no plan is reported paused or
                    // resumed.
                    if (data == null || data.campaignIds == null) return new PlanInfo[0];

                    return data.campaignIds.Select(i =>
                    {
                        // Only ids the platform returned get a row, each carrying the requested
                        // pause flag.
                        return new PlanInfo() { PlanId = i, Paused = pause };
                    })
                    .ToArray();
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostRegion(Auth auth, long[] datas, ERegionType regionType, int[] regions, string regionPeople)
        {
            // The region type is sent as its integer value along with the region codes and the
            // people string.
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateRegion.Post(auth, datas, (int)regionType, regions, regionPeople); },
                (data) =>
                {
                    // SetTargetings rebuilds each returned plan's full targeting list from the
                    // DicTargetingEvent data and applies the region change to each entry. A null
                    // id list gives an empty array.
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            // All three region fields are overwritten together, so an entry never
                            // keeps an old region list under a new region type.
                            i.AllRegion = regionType;
                            i.Region = regions;
                            i.RegionPeople = regionPeople;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostNetworkEnv(Auth auth, long[] datas, string net)
        {
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateNetworkEnv.Post(auth, datas, net); },
                (data) =>
                {
                    // The new network environment string is written into every targeting entry of
                    // each returned plan.
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            i.NetworkEnv = net;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostAge(Auth auth, long[] datas, string age)
        {
            var ret = ResultArray(
                auth,
                () =>
                {
                    // The age string is passed as given; the same value is written into the
                    // targetings below.
                    return QuaveNor.Ali.Feed.Campaign.UpdateAge.Post(auth, datas, age);
                },
                (data) =>
                {
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            i.Age = age;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostGender(Auth auth, long[] datas, EGender gender)
        {
            var ret = ResultArray(
                auth,
                () =>
                {
                    // The gender enum is sent as the decimal string of its integer value, while
                    // the targetings keep the enum itself.
                    return QuaveNor.Ali.Feed.Campaign.UpdateGender.Post(auth, datas, ((int)gender).ToString());
                },
                (data) =>
                {
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            i.Gender = gender;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostPlatform(Auth auth, long[] datas, string platform)
        {
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdatePlatform.Post(auth, datas, platform); },
                (data) =>
                {
                    // The platform string is copied into every targeting entry of each returned
                    // plan.
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            i.Platform = platform;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostConvertfilter(Auth auth, long[] datas, EConvertFilter cType)
        {
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateConvertfilter.Post(auth, datas, (int)cType); },
                (data) =>
                {
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            i.ConvertFilter = cType;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostIntelli(Auth auth, long[] datas, EIntelliTargeting intelli)
        {
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateIntelli.Post(auth, datas, (int)intelli); },
                (data) =>
                {
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            i.IntelliTargeting = intelli;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostAudience(Auth auth, long[] datas, EAudienceTargeting aType, AudienceType[] audiences)
        {
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateAudience.Post(auth, datas, ((int)aType).ToString(), audiences.ToAliAudiences()); },
                (data) =>
                {
                    return this.SetTargetings(auth, data?.campaignIds,
                        (i) =>
                        {
                            // The same AudienceType array instance is assigned to every targeting
                            // entry of every returned plan.
                            i.Audiences = audiences;
                            i.AudienceTargeting = aType;
                        }
                    );
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostBudget(Auth auth, long[] datas, double budget, bool force = true)
        {
            // force is forwarded to the budget endpoint unchanged; its default here is true.
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateBudget.Post(auth, datas, budget, force); },
                (data) =>
                {
                    // A missing response gives an empty array, so EditEvent gets no budget rows.
                    if (data == null || data.campaignIds == null) return new PlanInfo[0];

                    return data.campaignIds.Select(i =>
                    {
                        // Rows carry only the id and the new budget.
                        return new PlanInfo() { PlanId = i, Budget = budget };
                    })
                    .ToArray();
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> PostDateAndPeriod(Auth auth, long[] datas, ScheduleType schedule)
        {
            // The schedule is converted to the platform form for the request; the original
            // ScheduleType is kept for the result rows.
            var ret = ResultArray(
                auth,
                () => { return QuaveNor.Ali.Feed.Campaign.UpdateDateAndPeriod.Post(auth, datas, schedule.ToAliSchedule()); },
                (data) =>
                {
                    if (data == null || data.campaignIds == null) return new PlanInfo[0];

                    return data.campaignIds.Select(i =>
                    {
                        return new PlanInfo() { PlanId = i, Schedule = schedule };
                    })
                    .ToArray();
                }
            );
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlanInfo[] SetTargetings(Auth auth, long[] datas, Action<Targeting> setAction)
        {
            // A null id list, for example from a response without campaignIds, gives an empty
            // array rather than calling DicTargeting.
            if (datas == null) return new PlanInfo[0];

            // Reads current targetings for every returned id in one call. Each id must map to a
            // non-empty list, because it is looked up with dic[i] and its first entry is read.
            var dic = DicTargeting(auth, datas);
            return datas.Select(i =>
                {
                    // setAction changes the Targeting objects inside the dictionary's own lists,
                    // so the rows returned below hold the updated entries.
                    foreach (var item in dic[i])
                    {
                        setAction?.Invoke(item);
                    }
                    // OptTarget and Type come from the first targeting entry, and Targetings is a
                    // new array copy of the list for that id.
                    return new PlanInfo()
                    {
                        PlanId = i,
                        OptTarget = dic[i][0].OptTarget,
                        Type = dic[i][0].ObjectiveType,
                        Targetings = dic[i].ToArray()
                    };
                }
            ).ToArray();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 获取计划事件
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> ListEvent;

        /// <summary>
        /// 编辑计划事件
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> EditEvent;

        /// <summary>
        /// 删除计划事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// 自定义默认设置定向
        /// </summary>
        public static event Func<Auth, long[], Dictionary<long, List<Targeting>>> DicTargetingEvent;


        /// <summary>
        /// 获取计划事件调用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params PlanInfo[] datas)
        {
            // Null or empty input returns 0 without raising the event.
            if (datas == null || datas.Length == 0) return 0;

            // With no subscriber the result is 0. With several, a multicast delegate that returns
            // a value gives back only the last handler's value.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 编辑计划事件调用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params PlanInfo[] datas)
        {
            // Null or empty input returns 0 without raising EditEvent.
            if (datas == null || datas.Length == 0) return 0;

            // The same rule holds here: no subscriber gives 0, and several subscribers give the
            // last one's count.
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 删除计划事件调用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is filtered, so an empty id array still reaches DeleteEvent subscribers.
            if (datas == null) return 0;

            // Returns 0 when no one subscribes; otherwise the last handler's result.
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 获取计划推广目标事件调用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<long, List<Targeting>> DicTargeting(Auth auth, params long[] datas)
        {
            // A null id array gives an empty dictionary without consulting subscribers.
            if (datas == null) return new Dictionary<long, List<Targeting>>();

            // With no subscriber, or a subscriber returning null, the result is an empty
            // dictionary, so SetTargetings will not find any id in it. With several subscribers
            // only the last one's dictionary is used.
            return DicTargetingEvent?.Invoke(auth, datas) ?? new Dictionary<long, List<Targeting>>();
        }
        #endregion
    }
}
