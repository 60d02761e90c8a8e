/*
 * Provides plan operations: reading plans, creating, updating and deleting them through
 * campaignService, and changing one setting across many plan ids. The bulk budget and schedule
 * edits go through OperManager.BatchOper with a callback that calls AdapterPlan for a group of ids
 * and hands the outcome, a single-id retry call and an id-matching predicate to OperManager.Check.
 * The Mult variants run the same work inside a Progress that is registered on the account root,
 * and they advance a counter and log failures as they go. Each Modify_* method builds an Auth from
 * the account id and makes one service call. It turns the echoed campaign ids into PlanHcInfo
 * entries, pairs them with the requested ids through OperManager.Select, and lets PairedResult
 * split the ids into succeeded and failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using static QuaveNor.Lanmenia.Api.CampaignService;
using QuaveNor.Model;


namespace QuaveNor.Lanmenia
{
    public partial class Plan : BasicApiHuichuan
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">计划Id</param>
        /// <returns></returns>
        public ReturnArray<PlanHcInfo> Select(Auth auth, long[] ids)
        {
            // The fixed -1 and null are passed unchanged to AdapterPlan.Plan_Select on every call
            // through this overload.
            return AdapterPlan.Plan_Select(auth, ids, -1, null);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="_edit">计划Id</param>
        /// <returns></returns>
        public ReturnArray<PlanHcInfo> Select(Auth auth, long _edit)
        {
            // Wraps the single id in a one-element array, so it takes the same Plan_Select path as
            // the array overload, with the same -1 and null arguments.
            return AdapterPlan.Plan_Select(auth, new long[] { _edit }, -1, null);
        }

        /// <summary>
        /// 将商品添加到新建计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="plan"></param>
        /// <returns></returns>
        public Return<PlanHcInfo> SelectDataForNewCreate(Auth auth, PlanHcInfo plan)
        {
            // Plan_SelectDataForNewCreate returns the error and hands the plan data back through
            // the out variable. Both are packed into one Return, and ret is passed whether or not
            // error is set.
            var error = AdapterPlan.Plan_SelectDataForNewCreate(auth, plan, out var ret);
            return new Return<PlanHcInfo>(error, ret);
        }

        /// <summary>
        /// 更新日限额
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Result<long> UpdateBudget(long accountId, HcBudgetEdit data)
        {
            // BatchOper receives the account id and all of data.Ids. Each time it calls the
            // lambda, the lambda gets an Auth and an array of ids (edits), and the outcomes end up
            // in r.successIDs and r.failIDs.
            var r = OperManager.BatchOper<long, PlanHcInfo>(EPlatform.Huichuan, accountId
                , data.Ids
                , (auth, edits) =>
                {
                    // The first argument is the bulk UpdateBudget call for the whole edits array.
                    // The second lambda repeats the update for a single id. The predicate counts
                    // an id as present when some returned item has that PlanId. The bulk call and
                    // the single-id call use the same data.Budget and data.force.
                    return OperManager.Check(AdapterPlan.UpdateBudget(auth, edits, data.Budget, data.force), edits, _edit => AdapterPlan.UpdateBudget(auth, new long[] { _edit }, data.Budget, data.force)
                        , (_idata, _items) => _items.Any(a => a.PlanId == _idata)
                        , EMaterialType.Plan);
                }
                , EMaterialType.Plan, EOperationType.Update);

            // Always a SuccessResult with code 200, and the failed ids sit in the nested Return.
            // For example, ids {1,2,3} where only 2 failed give successIDs [1,3], count 2 and
            // failIDs [2]. If every id fails, the result is still a SuccessResult, with zero
            // successes.
            return new SuccessResult<long>(200, "OK", r.successIDs, r.successIDs.Length, new Return<long>(200, "OK", 0, r.failIDs));
        }

        /// <summary>
        /// 批量操作：修改预算
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public IProgress UpdateBudgetMult(long accountId, HcBudgetEdit data)
        {
            // All the update work lives in this delegate. UpdateBudgetMult itself only builds the
            // Progress, registers it and returns it, so the service calls happen whenever Progress
            // invokes func.
            Func<Progress, Common.IProgress, Common.ProgressState> func = (task, parent) =>
            {
                // count is captured by the batch callback and adds up the ids handed over so far.
                // It measures ids attempted, not ids that succeeded.
                var count = 0;

                // The BatchOper outcome, with its success and fail id lists, is kept on task.Tag.
                // The method returns only the Progress, so task.Tag is where a caller finds these
                // lists.
                task.Tag = OperManager.BatchOper<long, PlanHcInfo>(EPlatform.Huichuan, accountId
                    , data.Ids
                    , (auth, edits) =>
                    {
                        var r = OperManager.Check(AdapterPlan.UpdateBudget(auth, edits, data.Budget, data.force), edits, _edit => AdapterPlan.UpdateBudget(auth, new long[] { _edit }, data.Budget, data.force)
                            , (_idata, _items) => _items.Any(a => a.PlanId == _idata)
                            , EMaterialType.Plan);

                        // Raised only after Check returns, so the progress value moves a whole
                        // group at a time. For example, groups of 100, 100 and 50 ids give values
                        // 100, 200 and 250 against a maximum of data.Ids.LongLength.
                        count += edits.Length;
                        task.SetValue(count);

                        return r;
                    }, EMaterialType.Plan, EOperationType.Update
                    , (auth, fail, edits) =>
                    {
                        // Writes one log row per failure with these fields: the platform
                        // description, the account id, the item fail.GetItem picks from edits, an
                        // empty fourth field, the failure code and the message.
                        task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    });

                // Returns Complate however many ids failed. Failures show up only in the log rows
                // and in task.Tag.
                return ProgressState.Complate;
            };

            // The range runs from 0 to the number of requested ids, which is the same scale as the
            // count the callback reports through SetValue.
            var progress = new Progress(0, data.Ids.LongLength, ProgressType.Auto, func);
            // Registers the progress under the account's root, with a description taken from
            // ProgressDesc using the EProgressNewType value as the index.
            GetRoot(accountId).AddProgress(progress, ProgressDesc[(int)EProgressNewType.Plan_UpdateBudget]);
            return progress;
        }

        /// <summary>
        /// 更新投放时间
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Result<long> UpdateSchedule(long accountId, HcScheduleEdit data)
        {
            // Same flow as UpdateBudget. The bulk call and the single-id call go to
            // AdapterPlan.UpdateSchedule with data.Schedule, and there is no force flag.
            var r = OperManager.BatchOper<long, PlanHcInfo>(EPlatform.Huichuan, accountId
                , data.Ids
                , (auth, edits) =>
                {
                    // The predicate again matches an id against PlanId in the returned items, so
                    // an id missing from them is what Check gets to judge.
                    return OperManager.Check(AdapterPlan.UpdateSchedule(auth, edits, data.Schedule), edits, _edit => AdapterPlan.UpdateSchedule(auth, new long[] { _edit }, data.Schedule)
                        , (_idata, _items) => _items.Any(a => a.PlanId == _idata)
                        , EMaterialType.Plan);
                }
                , EMaterialType.Plan, EOperationType.Update);

            // As in UpdateBudget, failures never turn this into a FailResult; they only appear in
            // the nested failIDs.
            return new SuccessResult<long>(200, "OK", r.successIDs, r.successIDs.Length, new Return<long>(200, "OK", 0, r.failIDs));
        }

        /// <summary>
        /// 批量操作：修改投放时间
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public IProgress UpdateScheduleMult(long accountId, HcScheduleEdit data)
        {
            // Mirrors UpdateBudgetMult: the delegate does the work, count tracks ids attempted and
            // task.Tag keeps the BatchOper outcome.
            Func<Progress, Common.IProgress, Common.ProgressState> func = (task, parent) =>
            {
                var count = 0;

                task.Tag = OperManager.BatchOper<long, PlanHcInfo>(EPlatform.Huichuan, accountId
                    , data.Ids
                    , (auth, edits) =>
                    {
                        var r = OperManager.Check(AdapterPlan.UpdateSchedule(auth, edits, data.Schedule), edits, _edit => AdapterPlan.UpdateSchedule(auth, new long[] { _edit }, data.Schedule)
                            , (_idata, _items) => _items.Any(a => a.PlanId == _idata)
                            , EMaterialType.Plan);

                        count += edits.Length;
                        // Progress advances by the size of each group handed to the callback,
                        // whether or not those ids succeeded.
                        task.SetValue(count);

                        return r;
                    }, EMaterialType.Plan, EOperationType.Update
                    , (auth, fail, edits) =>
                    {
                        // Same log layout as the budget variant, one row per failure reported by
                        // BatchOper.
                        task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    });

                return ProgressState.Complate;
            };

            // The maximum is the number of requested ids, so the final SetValue reaches it once
            // every group has been handed over.
            var progress = new Progress(0, data.Ids.LongLength, ProgressType.Auto, func);
            GetRoot(accountId).AddProgress(progress, ProgressDesc[(int)EProgressNewType.Plan_UpdateBudget]);
            return progress;
        }

        /// <summary>
        /// 创建计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Return<PlanHcInfo[]> Add(Auth auth, PlanHcEdit[] datas)
        {
            // GetPlanType converts the edit array into the request type for addCampaign. The call
            // returns an error and a response as a tuple, and the response may be null, which the
            // ?. on the next line allows for.
            var (err, response) = campaignService.addCampaign(AuthHeader.Create(auth), AdapterPlan.GetPlanType(datas));
            // OperManager.Select pairs the returned campaign ids with datas. Each pair becomes a
            // PlanHcInfo whose PlanId comes from the service and whose other fields come from the
            // submitted edit. Only the eight listed targeting fields are copied into a new
            // TargetingHc, or it stays null when the edit has none. Bids is the same list
            // reference as in the edit.
            return new Return<PlanHcInfo[]>(err, OperManager.Select(response?.campaignIds, datas
                , (p1, p2) => new PlanHcInfo()
                {
                    PlanId = p1,
                    Water = p2.Water,
                    Schedule = p2.Schedule,
                    SchType = p2.SchType,
                    StartTime = p2.StartTime,
                    EndTime = p2.EndTime,
                    Budget = p2.Budget,
                    Paused = p2.Paused,
                    ExcludedIdea = p2.ExcludedIdea,
                    Targeting = p2.Targeting != null ? new TargetingHc()
                    {
                        Platform = p2.Targeting.Platform,
                        RegionPeople = p2.Targeting.RegionPeople,
                        NetworkEnv = p2.Targeting.NetworkEnv,
                        Age = p2.Targeting.Age,
                        Gender = p2.Targeting.Gender,
                        ConvertFilter = p2.Targeting.ConvertFilter,
                        IntelliTargeting = p2.Targeting.IntelliTargeting,
                        AudienceType = p2.Targeting.AudienceType,
                    } : null,
                    Bids = p2.Bids,
                }));
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Return<PlanHcInfo[]> Update(Auth auth, PlanHcEdit[] datas)
        {
            // Same request building and mapping as Add, but through updateCampaign. The returned
            // PlanHcInfo values echo what was submitted, not data read back from the service.
            var (err, response) = campaignService.updateCampaign(AuthHeader.Create(auth), AdapterPlan.GetPlanType(datas));
            // Targeting fields outside the eight copied ones, such as Audiences, stay unset in the
            // returned entries even if the edit carried them.
            return new Return<PlanHcInfo[]>(err, OperManager.Select(response?.campaignIds, datas
                , (p1, p2) => new PlanHcInfo()
                {
                    PlanId = p1,
                    Water = p2.Water,
                    Schedule = p2.Schedule,
                    SchType = p2.SchType,
                    StartTime = p2.StartTime,
                    EndTime = p2.EndTime,
                    Budget = p2.Budget,
                    Paused = p2.Paused,
                    ExcludedIdea = p2.ExcludedIdea,
                    Targeting = p2.Targeting != null ? new TargetingHc()
                    {
                        Platform = p2.Targeting.Platform,
                        RegionPeople = p2.Targeting.RegionPeople,
                        NetworkEnv = p2.Targeting.NetworkEnv,
                        Age = p2.Targeting.Age,
                        Gender = p2.Targeting.Gender,
                        ConvertFilter = p2.Targeting.ConvertFilter,
                        IntelliTargeting = p2.Targeting.IntelliTargeting,
                        AudienceType = p2.Targeting.AudienceType,
                    } : null,
                    Bids = p2.Bids,
                }));
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Return<bool> Delete(Auth auth, PlanDelete ddata)
        {
            // The plan ids are taken straight from ddata and sent in a single deleteCampaign call.
            var (err, response) = campaignService.deleteCampaign(AuthHeader.Create(auth), ddata.PlanIds);
            // The bool only says whether a response object came back. It does not say which of the
            // ids were deleted.
            return new Return<bool>(err, response != null);
        }

        /// <summary>
        /// 获取创意对应的计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ReturnArray<Plan_AtIdea> GetPlanByIdea(Auth auth, long[] ids)
        {
            // The ids are idea ids. The service answers with units, each of which links a unit id
            // to its campaign id.
            var (err, data) = campaignService.getCampaignByAdGroupId(AuthHeader.Create(auth), ids);
            // The error is checked first, so a failed call never reaches the data checks.
            if (err != null) return new ReturnArray<Plan_AtIdea>(err);

            // A call with no error but no data is reported as Return.DataIsNull, not as an empty
            // list.
            if (data == null) return new ReturnArray<Plan_AtIdea>(Return.DataIsNull);

            // Each unit becomes one pair, with unitId as IdeaId and campaignId as PlanId. A null
            // units list gives an empty array that is still returned with code 200.
            var ret = data.units?.Select(a => new Plan_AtIdea()
            {
                IdeaId = a.unitId,
                PlanId = a.campaignId,
            }).ToArray() ?? new Plan_AtIdea[0];
            return new ReturnArray<Plan_AtIdea>(200, "OK", ret);
        }

        /// <summary>
        /// 获取计划信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ReturnArray<PlanHcInfo> GetPlanById(Auth auth, long[] ids)
        {
            // Same shape as GetPlanByIdea: an error is returned as is, and a missing response
            // becomes DataIsNull.
            var (err, data) = campaignService.getCampaignByCampaignId(AuthHeader.Create(auth), ids);
            if (err != null) return new ReturnArray<PlanHcInfo>(err);

            if (data == null) return new ReturnArray<PlanHcInfo>(Return.DataIsNull);

            // The mapping converts adType through AdapterSet.AdSugToJwd, casts the service enums
            // to int, maps targeting.audience to IsTargetingByUserGroup and cType to
            // ConvertFilter, and flattens each audience value list to its value fields. Nested
            // lists that are null (strategy, audiences, values, bids) stay null in the model. Only
            // a null campaigns list becomes an empty array.
            var ret = data.campaigns?.Select(a => new PlanHcInfo()
            {
                PlanId = a.campaignId,
                Water = a.watermark,
                AdType = (int)AdapterSet.AdSugToJwd(a.adType),
                Schedule = a.schedule,
                SchType = (int)a.schType,
                StartTime = a.startDate,
                EndTime = a.endDate,
                Budget = a.budget,
                Paused = a.paused,
                CreateTime = a.createTime,
                ModifyTime = a.modifyTime,
                ExcludedIdea = a.isExcludedIdea,
                Strategy = a.strategy?.Select(s => (int)s).ToArray(),
                Targeting = a.targeting != null ? new TargetingHc()
                {
                    Platform = a.targeting.platform,
                    RegionPeople = a.targeting.regionPeople,
                    NetworkEnv = a.targeting.networkEnv,
                    Age = a.targeting.age,
                    Gender = a.targeting.gender,
                    ConvertFilter = a.targeting.cType,
                    IntelliTargeting = a.targeting.intelli,
                    IsTargetingByUserGroup = a.targeting.audience,
                    AudienceType = (int)a.targeting.audienceType,
                    Audiences = a.targeting.audiences?.Select(au => new AudienceTypeHc()
                    {
                        CrowdKey = au.id,
                        CrowdName = au.name,
                        CrowdAlias = au.alias,
                        CrowdType = (int)au.type,
                        CrowdInclude = au.include,
                        CrowdValue = au.value?.Select(v => v.value).ToArray(),
                    }).ToArray(),
                } : null,
                Bids = a.bids?.Select(b => new Model.BidType()
                {
                    Bid = b.bid,
                    BidMax = b.maxBid,
                    BidStage = (int)b.bidStage,
                    DeepBid = b.deepConvertBid,
                    DeepOcpcGoal = b.deepConvertType,
                    OcpcConfirm = (int?)b.convertType,
                    OptBid = b.adjustBid,
                    TargetCpa = b.targetCpa
                }).ToList(),
            })?.ToArray() ?? new PlanHcInfo[0];

            // Returned with code 200 even when the array is empty, because an empty result here
            // means the service sent no campaigns.
            return new ReturnArray<PlanHcInfo>(200, "OK", ret);
        }

        /// <summary>
        /// 修改出价阶段
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="bidStage"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public Result<long> Modify_BidStage(long accountId, long[] datas, EBidStage bidStage, double bid)
        {
            // BidStage2BidType builds the service bid value from the stage and the amount. A null
            // result stops the method before any service call, with code -1 and a message naming
            // the stage. Only the first element, tBidType[0], is sent.
            var tBidType = AdapterSet.BidStage2BidType(bidStage, bid);
            if (tBidType == null) return new FailResult<long>(-1, $"计划出价阶段为{bidStage}已被废弃，无法修改");

            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // One updateBid call carries every requested id with the same bid value.
            var (err, response) = campaignService.updateBid(AuthHeader.Create(auth), datas, tBidType[0]);

            // tData holds a single BidType with the stage set. The switch fills only the field
            // that matches the stage, and any other stage leaves just BidStage. Every datas1 entry
            // shares this one list.
            var tData = new List<Model.BidType>() { new Model.BidType() { BidStage = (int)bidStage } };
            // For example, BidStage2 with bid 1.5 gives {BidStage = (int)BidStage2, OptBid = 1.5},
            // while Bid and DeepBid stay null.
            switch (bidStage)
            {
                case EBidStage.BidStage1:
                    {
                        tData[0].Bid = bid;
                    }
                    break;
                case EBidStage.BidStage2:
                    {
                        tData[0].OptBid = bid;
                    }
                    break;
                case EBidStage.BidDeep:
                    {
                        tData[0].DeepBid = bid;
                    }
                    break;
            }

            // A null response or a null id list gives an empty array, so the pairing below has
            // nothing to match.
            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Bids = tData
            }).ToArray();

            // The requested ids are paired with the echoed entries. The paired ids are the ones
            // reported as succeeded.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Bids = new List<Model.BidType>()
                {
                    new Model.BidType()
                    {
                        // Each paired entry gets its own new Bids list. The amount goes into the
                        // field that matches the stage, the same choice the switch made for tData.
                        BidStage = (int)bidStage,
                        Bid = bidStage == EBidStage.BidStage1 ? new Nullable<double>(bid) : null,
                        OptBid = bidStage == EBidStage.BidStage2 ? new Nullable<double>(bid) : null,
                        DeepBid = bidStage == EBidStage.BidDeep ? new Nullable<double>(bid) : null,
                    }
                }
            });

            // An empty pairing means no requested id was echoed back. The code comes from
            // err.ServerError, or -1 without an error, and the message from err.ErrorMsg, or
            // otherwise from the description of response.Code.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            // Reached only with at least one paired entry, so the result is a success that may
            // still list failed ids.
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// The ids of the paired plans are reported as succeeded, and the other requested ids go
        /// in the fail list.
        /// </summary>
        private static Result<long> PairedResult(long[] datas, PlanHcInfo[] paired)
        {
            // Every paired entry gets its PlanId from an echoed campaign id, which is why Value is
            // read directly. For example, requested {5,6,7} paired to {5,7} give successes [5,7],
            // count 2, and fails [6].
            var succIds = paired.Select(a => a.PlanId.Value).ToArray();
            // Except returns distinct ids, so a duplicated request such as {5,5,6} paired to {5}
            // lists 6 once and drops both 5s.
            return new SuccessResult<long>(200, "OK", succIds, succIds.Length, new Return<long>(200, "OK", 0, datas.Except(succIds).ToArray()));
        }

        /// <summary>
        /// 修改暂停状态
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="pause"></param>
        /// <returns></returns>
        public Result<long> Modify_Pause(long accountId, long[] datas, bool pause)
        {
            // Builds the Auth from the account id, like every Modify_* method, so each call
            // handles exactly one account.
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // The same pause flag is sent for all the requested ids in one call.
            var (err, response) = campaignService.updatePaused(AuthHeader.Create(auth), datas, pause);

            // Each echoed id becomes an entry with only PlanId and the new Paused value set.
            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Paused = pause,
            }).ToArray();

            // The two lambdas that return their second argument leave the compared values as they
            // are. The third builds a fresh entry from a1's PlanId, carrying only the pause flag.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Paused = pause,
            });

            // An empty pairing becomes a failure. Otherwise the paired ids are reported as
            // succeeded and the other requested ids as failed.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改地域
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="regionType"></param>
        /// <param name="regions"></param>
        /// <param name="regionPeople"></param>
        /// <returns></returns>
        public Result<long> Modify_Region(long accountId, long[] datas, ERegionType regionType, int[] regions, string regionPeople)
        {
            // regionType is sent as its int value, and regions and regionPeople are passed as
            // given.
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            var (err, response) = campaignService.updateRegion(AuthHeader.Create(auth), datas, (int)regionType, regions, regionPeople);

            // Region holds the same array reference the caller passed in, not a copy.
            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    AllRegion = regionType,
                    Region = regions,
                    RegionPeople = regionPeople,
                }
            }).ToArray();

            // Each paired entry gets its own TargetingHc, but all of them share the caller's
            // regions array.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    AllRegion = regionType,
                    Region = regions,
                    RegionPeople = regionPeople,
                }
            });

            // As in the other Modify methods, only the ids in a non-empty pairing count as done.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改网络
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="net"></param>
        /// <returns></returns>
        public Result<long> Modify_Network(long accountId, long[] datas, string net)
        {
            // The network value string is sent unchanged for all ids in a single updateNetworkEnv
            // call.
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            var (err, response) = campaignService.updateNetworkEnv(AuthHeader.Create(auth), datas, net);

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    NetworkEnv = net,
                }
            }).ToArray();

            // Only NetworkEnv is set in the paired entries, and every other targeting field stays
            // at its default.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    NetworkEnv = net,
                }
            });

            // An empty pairing falls back to err, or to the response code, for the failure, as in
            // the other Modify methods.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改年龄
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="age"></param>
        /// <returns></returns>
        public Result<long> Modify_Age(long accountId, long[] datas, string age)
        {
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // The age string is passed to updateAge as is, and the returned entries carry the same
            // string.
            var (err, response) = campaignService.updateAge(AuthHeader.Create(auth), datas, age);

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    Age = age,
                }
            }).ToArray();

            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    Age = age,
                }
            });

            // Non-empty pairings go through PairedResult, so the ids that were not echoed are
            // listed as failed.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改性别
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="gender"></param>
        /// <returns></returns>
        public Result<long> Modify_Gender(long accountId, long[] datas, EGender gender)
        {
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // The gender enum is sent as the decimal text of its int value. For example, an enum
            // value of 2 is sent as "2", while the returned entries keep the enum itself.
            var (err, response) = campaignService.updateGender(AuthHeader.Create(auth), datas, ((int)gender).ToString());

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    Gender = gender,
                }
            }).ToArray();

            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    Gender = gender,
                }
            });

            // A null response together with a null err still reaches response.Code in the message
            // expression.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改操作系统
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public Result<long> Modify_Platform(long accountId, long[] datas, string platform)
        {
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // The platform string is passed through unchanged for all the requested ids.
            var (err, response) = campaignService.updatePlatform(AuthHeader.Create(auth), datas, platform);

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    Platform = platform,
                }
            }).ToArray();

            // Paired entries carry only Platform inside a new TargetingHc, one per entry.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    Platform = platform,
                }
            });

            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 更新转化过滤
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="cType"></param>
        /// <returns></returns>
        public Result<long> Modify_ConvertFilter(long accountId, long[] datas, EConvertFilter cType)
        {
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // As with gender, the filter enum is sent as the decimal text of its int value, and
            // the model keeps the enum.
            var (err, response) = campaignService.updateConvertfilter(AuthHeader.Create(auth), datas, ((int)cType).ToString());

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    ConvertFilter = cType,
                }
            }).ToArray();

            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    ConvertFilter = cType,
                }
            });

            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改智能放量
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="intelli"></param>
        /// <returns></returns>
        public Result<long> Modify_Intelli(long accountId, long[] datas, EIntelliTargeting intelli)
        {
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // The intelli enum is sent as a plain int, not as text as the gender and filter enums
            // are.
            var (err, response) = campaignService.updateIntelli(AuthHeader.Create(auth), datas, (int)(intelli));

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    IntelliTargeting = intelli,
                }
            }).ToArray();

            // Each paired entry records the enum value that was sent, under IntelliTargeting.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    IntelliTargeting = intelli,
                }
            });

            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }

        /// <summary>
        /// 修改受众类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="aType"></param>
        /// <param name="audiences"></param>
        /// <returns></returns>
        public Result<long> Modify_Audience(long accountId, long[] datas, int aType, AudienceTypeHc[] audiences)
        {
            // GetAudienceType converts the model audiences into the service type before the call.
            // The returned entries keep the caller's original model array, not the converted one.
            var tAudiences = AdapterPlan.GetAudienceType(audiences);
            var auth = Api.CreateAuth(EPlatform.Huichuan, accountId);
            // aType is sent as the decimal text of the integer the caller passed.
            var (err, response) = campaignService.updateAudience(AuthHeader.Create(auth), datas, aType.ToString(), tAudiences);

            var datas1 = response == null || response.campaignIds == null ? new PlanHcInfo[0] : response.campaignIds.Select(a => new PlanHcInfo()
            {
                PlanId = a,
                Targeting = new TargetingHc()
                {
                    Audiences = audiences,
                }
            }).ToArray();

            // Every paired entry shares the same audiences array reference inside its own
            // TargetingHc.
            var datas2 = OperManager.Select(datas, datas1, (id1, p1) => p1, (id2, p2) => p2, (a1, a2) => new PlanHcInfo()
            {
                PlanId = a1.PlanId,
                Targeting = new TargetingHc()
                {
                    Audiences = audiences,
                }
            });

            // Only a non-empty pairing reports success. An empty one gives a FailResult from err
            // or from the response code.
            if (datas2 == null || datas2.Length == 0)
            {
                return new FailResult<long>(err?.ServerError ?? -1, err?.ErrorMsg ?? response.Code.ToDesc());
            }
            return PairedResult(datas, datas2);
        }
    }
}
