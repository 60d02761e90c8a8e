/*
 * Wraps the campaign service's read and update calls for plans and copies their results into local
 * plan records through Methods. Each method sends one kind of change for a batch of campaign IDs
 * through Results. Results receives the auth, a lambda that makes the service call and a lambda
 * that converts the response. Budget and schedule updates store the returned plans only on Done
 * status. Targeting updates pass the result to FormatTargeting, which reloads targeting per plan
 * before storing. A service instance in ebl5mHw7y6G is created for each Plan instance, and a
 * static instance is kept in vjy5m1gPK4i.
 */
using static QuaveNor.DataManager;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;
using System;
using System.Linq;
using System.Collections.Generic;

namespace QuaveNor.Lanmenia
{
	/// <summary>
	/// 推广计划 待批量提交
	/// </summary>
    public partial class Plan : BasicApiHuichuan
    {
        /// <summary>
        /// Runs once, before the first use of Plan, and creates the shared instance held in
        /// vjy5m1gPK4i.
        /// </summary>
        static Plan()
        {
            vjy5m1gPK4i = new Plan();
        }

        public Plan() : base()
        {
            // Every method below calls the service through ebl5mHw7y6G, so it must be set before
            // any of them runs.
            ebl5mHw7y6G = new CampaignService();
        }

        /// <summary>
        /// Loads plans from the service either by their own IDs or by ad group IDs, depending on
        /// type, and stores whatever comes back. The type defaults to Plan.
        /// </summary>
        internal ReturnArray<PlanHcInfo> Add(Auth auth, long[] uids, EIdType type = EIdType.Plan)
        {
            // Starts as Fail, so an EIdType other than Group or Plan returns Fail without any
            // service call or local store.
            ReturnArray<PlanHcInfo> res = new ReturnArray<PlanHcInfo> { Status = EStatus.Fail };
            if (type == EIdType.Group)
                res = Results(auth, a => ebl5mHw7y6G.getCampaignByAdGroupId(a, uids), i => Methods.plan2HcToInfo(i.Data));
            else if (type == EIdType.Plan)
                res = Results(auth, a => ebl5mHw7y6G.getCampaign(a, uids), i => Methods.campaign2HcToInfo(i.Data));
            // Guards against a null or empty result, so a failed or empty fetch stores nothing.
            if (res.Datas != null && res.Datas.Length > 0)
            {
                Methods.PlanInfo_AddArray(auth, res.Datas);
            }
            return res;
        }

        /// <summary>
        /// 根据ID更新出价信息
        /// </summary>
        internal ReturnArray<PlanHcInfo> UBid(Auth auth, long[] datas, EBidStage bidStage, double bid)
        {
            #region 计划出价
            // Wraps the single bid and stage in a one-item list because GetBidType takes a list.
            // For example, bid 1.5 becomes one BidType with Bid 1.5 and BidStage set to the enum's
            // integer value.
            var tData = new List<BidType>() { new BidType() { Bid = bid, BidStage = (int)bidStage } };
            var tBidType = BasicAdapterHuichuan<CampaignService.CampaignType>.GetBidType(tData);
            #endregion

            #region 接口操作
            // The converter returns null, so no response conversion is supplied here. The same bid
            // type is sent for every ID in datas.
            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignBidType(a, new
            {
                campaignIds = datas,
                bidType = tBidType
            }), m => null);
            if (res.Datas != null && res.Datas.Length > 0)
            {
                // Converts each returned entry with ToModel before storing it, and skips storing
                // when nothing came back.
                Methods.PlanInfo_UpdateArray(auth, res.Datas.Select(a => a.ToModel()).ToArray());
            }
            #endregion
            return res;
        }

        /// <summary>
        /// 更新最新的物料状态
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="datas">数据</param>
        internal ReturnArray<PlanHcInfo> SetState(Auth auth, long[] datas, bool pause)
        {
            // Pauses the given campaigns when pause is true and resumes them when it is false, in
            // a single request.
            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignPauseState(a, new
            {
                campaignIds = datas,
                pause
            }), m => null);
            // Storing here is not gated on Status or on Datas being non-empty, unlike UBid, UBud
            // and USch.
            Methods.PlanInfo_UpdateArray(auth, res.Datas);
            return res;
        }

        /// <summary>
        /// 根据ID更新地域信息
        /// </summary>
        internal ReturnArray<PlanHcInfo> USto(Auth auth, long[] datas, ERegionType regionType, int[] regions, string regionPeople)
        {
            // Sends only the sto region fields, with the region type as its enum name, for every
            // ID in datas.
            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {
                    sto = new
                    {
                        regionType = regionType.ToString(),
                        regions,
                        regionPeople
                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            // Reloads targeting for the returned plans and stores them. Its int result is
            // discarded, so callers see only res.
            FormatTargeting(auth, res);
            return res;
        }

        /// <summary>
        /// 根据ID更新网络信息
        /// </summary>
        internal ReturnArray<PlanHcInfo> USto(Auth auth, long[] datas, string net)
        {
            // Wraps the single net value in a one-element array because netTypes is sent as a
            // list.
            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {
                    sto = new
                    {
                        netTypes =new string[] { net } ,
                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }

        /// <summary>
        /// 根据ID更新年龄段
        /// </summary>
        internal ReturnArray<PlanHcInfo> UAge(Auth auth, long[] datas, string age)
        {
            // Sends the age string unchanged as the only sto field, so other targeting fields are
            // left out of the request.
            ReturnArray<PlanHcInfo> res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {

                    sto = new
                    {

                        age =  age ,

                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }

        internal ReturnArray<PlanHcInfo> USto(Auth auth, long[] datas, EGender gender)
        {
            // Gender is sent by its enum name through ToString.
            ReturnArray<PlanHcInfo> res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {

                    sto = new
                    {
                        gender = gender.ToString(),

                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }

        /// <summary>
        /// 根据ID更新平台信息
        /// </summary>
        internal ReturnArray<PlanHcInfo> UPlatform(Auth auth, long[] datas, string platform)
        {
            // Sends the platform string unchanged as the only sto field.
            ReturnArray<PlanHcInfo> res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {
                    sto = new
                    {
                        platform = platform
                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }


        internal ReturnArray<PlanHcInfo> USto(Auth auth, long[] datas, EConvertFilter cType)
        {
            // cType is placed in the request as the enum value itself, not as a string the way
            // gender and intelli are.
            ReturnArray<PlanHcInfo> res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {
                    sto = new
                    {
                        feedType = cType
                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }

        internal ReturnArray<PlanHcInfo> USto(Auth auth, long[] datas, EIntelliTargeting intelli)
        {
            // Sends intelli by its enum name as the only sto field.
            ReturnArray<PlanHcInfo> res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {
                    sto = new
                    {
                        intelli = intelli.ToString()
                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }

        internal ReturnArray<PlanHcInfo> USto(Auth auth, long[] datas, int aType, AudienceTypeHc[] audiences)
        {
            #region 人群
            // Converts the audiences to the service's audience type before the request, which
            // sends them together with aType.
            var tAudiences = BasicAdapterHuichuan<CampaignService.CampaignType>.GetAudienceType(audiences);
            #endregion

            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignTargeting(a, new
            {
                campaignIds = datas,
                targeting = new
                {
                    sto = new
                    {
                        aType = aType,
                        audiences = tAudiences
                    }
                }
            }), i => Methods.campaigns2HcToInfo(i.Data));
            FormatTargeting(auth, res);
            return res;
        }

        /// <summary>
        /// 根据ID更新预算信息
        /// </summary>
        internal ReturnArray<PlanHcInfo> UBud(Auth auth, long[] datas, double budget, bool force = true)
        {
            // force defaults to true and is passed through unchanged, together with the budget,
            // for every ID in datas.
            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignBudget(a, new
            {
                campaignIds = datas,
                budget,
                force
            }), i => Methods.campaigns2HcToInfo(i.Data));
            // Stores the returned plans only when the call reports Done, so a failed update leaves
            // local records untouched.
            if(res.Status == EStatus.Done)
            {
                Methods.PlanInfo_UpdateArray(auth, res.Datas);
            }
            return res;
        }

        /// <summary>
        /// 根据ID更新时间排期信息
        /// </summary>
        internal ReturnArray<PlanHcInfo> USch(Auth auth, long[] datas, ScheduleType schedule)
        {
            #region 排期转换
            // Converts the schedule to the service's format once, outside the request lambda.
            var tSchedule = BasicAdapterHuichuan<CampaignService.CampaignType>.GetSchedule(schedule);
            #endregion
            var res = Results(auth, a => ebl5mHw7y6G.updateCampaignPeriod(a, new
            {
                campaignIds = datas,
                schedule = tSchedule
            }), i => Methods.campaigns2HcToInfo(i.Data));
            // Same Done check as in UBud, so local records change only after a successful period
            // update.
            if (res.Status == EStatus.Done)
            {
                Methods.PlanInfo_UpdateArray(auth, res.Datas);
            }
            return res;
        }

        /// <summary>
        /// 更新定位信息
        /// </summary>
        /// <param name="plans"></param>
        internal int FormatTargeting(Auth auth, ReturnArray<PlanHcInfo> plans, Action<Model.TargetingHc> action = null)
        {
            // Only Done leads to any work. Every other status returns -1 without touching local
            // records.
            switch (plans.Status)
            {
                case EStatus.Done:
                    {
                        // Fetches targeting for all returned plans in one call keyed by plan ID.
                        // For example, plans 11 and 12 give one lookup for [11, 12], and each plan
                        // then reads its own list. Every PlanId must have a value, and every ID
                        // must be present in the result.
                        var dicT = Methods.GetHcTargeting(auth, plans.Datas.Select(p => p.PlanId.Value).ToArray());
                        foreach (var p in plans.Datas)
                        {
                            // OptTarget and Type come from the first targeting entry only, so each
                            // plan's list needs at least one item.
                            p.OptTarget = dicT[p.PlanId.Value][0].OptTarget;
                            p.Type=dicT[p.PlanId.Value][0].ObjectiveType;
                            p.Targetings = dicT[p.PlanId.Value];
                            foreach (var t in p.Targetings)
                            {
                                // Lets the caller adjust each targeting entry before the plans are
                                // stored.
                                action?.Invoke(t);
                            }
                        }
                        // Returns the result of the local update, whose meaning is set by
                        // PlanInfo_UpdateArray.
                        return Methods.PlanInfo_UpdateArray(auth, plans.Datas);
                    }
            }
            return -1;
        }

    }
}
