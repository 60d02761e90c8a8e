/*
 * Holds the plan settings a user enters for smart create and turns them into a PlanEdit request.
 * SetPlanEdit fills a given or new PlanEdit with the opt target, delivery speed, cost flags, auto
 * targeting, tracking arguments, budget and schedule. It then sets the first bid entry, using the
 * opt target to choose which bid fields to write. Copy builds a separate model with the same
 * values and puts each schedule entry, copied through its own Copy method, into a new array.
 */
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using System;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public class SmartCreatePlanModel
    {
        /// <summary>
        /// 加亮显示
        /// </summary>
        public bool? Edit { get; set; }

        /// <summary>
        /// 模版名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 投放速度
        /// </summary>
        public SDK.Feed.Lanmenia.EDelivery EDelivery { get; set; }

        /// <summary>
        /// 为空使用通投
        /// 1:拥有EnableAnxt
        /// 2:拥有EnableChengxt
        /// </summary>
        public int? CostStatus { get; set; }

        /// <summary>
        /// 智能优化
        /// </summary>
        public int? autotargeting { get; set; }

        /// <summary>
        /// 追踪链接
        /// </summary>
        public string trackArgs { get; set; }

        /// <summary>
        /// 计划预算
        /// </summary>
        public double Budget { get; set; }

        /// <summary>
        /// 投放时间
        /// </summary>
        public SDK.Model.PlanSchedule[] Schedules { get; set; }

        /// <summary>
        /// 计划开始时间
        /// </summary>
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// 计划结束时间
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 关键词出价
        /// </summary>
        public double Bid { get; set; }

        /// <summary>
        /// 优化目标出价
        /// </summary>
        public double? ConvertBid { get; set; }

        /// <summary>
        /// 深度优化转化价
        /// </summary>
        public double? DeepConvertBid { get; set; }

        /// <summary>        
        /// 目标ROI
        /// </summary>
        public double? Roi { get; set; }

        /// <summary>
        /// 深度转化目标
        /// </summary>
        public int? DeepConvertStrategy { get; set; }

        /// <summary>
        /// 设置智能搜索创建计划的设置
        /// </summary>
        /// <param name="aPlanEdit"></param>
        /// <param name="aOptTarget"></param>
        /// <returns></returns>
        public SDK.Feed.Lanmenia.Model.PlanEdit SetPlanEdit(SDK.Feed.Lanmenia.Model.PlanEdit aPlanEdit, SDK.Feed.Lanmenia.EOptTarget aOptTarget)
        {
            try
            {
                // A null argument gets a fresh PlanEdit; otherwise the caller's object is changed
                // in place and returned, so any of its fields not written below keep their values.
                if (aPlanEdit == null)
                {
                    aPlanEdit = new SDK.Feed.Lanmenia.Model.PlanEdit();
                }

                //推广目标
                aPlanEdit.OptTarget = aOptTarget;

                //设置配送方式 -- 投放速度
                aPlanEdit.Delivery = this.EDelivery;

                // CostStatus 1 turns on EnableAnxt and 2 turns on EnableChengxt, while null or any
                // other value leaves both flags as they were; neither flag is ever set back to
                // false here, so a reused PlanEdit keeps a flag set earlier.
                if (this.CostStatus != null)
                {
                    if (this.CostStatus.Value == 1)
                    {
                        aPlanEdit.EnableAnxt = true;
                    }

                    if (this.CostStatus.Value == 2)
                    {
                        aPlanEdit.EnableChengxt = true;
                    }
                }

                //是否自动扩展定位
                aPlanEdit.AutoTargeting = this.autotargeting ?? 0;

                // 追踪URL参数
                aPlanEdit.TrackArgs = this.trackArgs;                

                // 计划预算
                aPlanEdit.Budget = this.Budget;

                // 投放计划
                aPlanEdit.Schedule = new ScheduleType() {
                    Schedule = this.Schedules,
                    StartDate = this.BeginDate,
                    EndDate = this.EndDate
                };
                if (aPlanEdit.Schedule.Schedule == null)
                {
                    aPlanEdit.Schedule.Schedule = MyJson.Deserialize<PlanSchedule[]>("");
                }

                // 初始化赋值。
                if (aPlanEdit.Bids == null)
                {
                    // Bids are created only when missing, as one entry whose Bid is the default
                    // for the opt target and whose SkipFirstStage is 1 only for
                    // AcquireDeepConvert. A caller that passes its own Bids array must give it at
                    // least one entry, since every step below writes to Bids[0].
                    aPlanEdit.Bids = new SDK.Feed.Lanmenia.Model.BidType[]
                    {
                        new SDK.Feed.Lanmenia.Model.BidType()
                    };

                    aPlanEdit.Bids[0].Bid = BPlanEditorBidType.DefaultBid(aOptTarget);
                    aPlanEdit.Bids[0].SkipFirstStage = aOptTarget== SDK.Feed.Lanmenia.EOptTarget.AcquireDeepConvert ? 1 : 0;
                }
                

                // 初始化流量获取价格
                if (aOptTarget == SDK.Feed.Lanmenia.EOptTarget.AcquisitionTraffic)
                {
                    // For AcquisitionTraffic the model's Bid replaces the default or existing
                    // first bid; for every other target the model's Bid is not used at all.
                    aPlanEdit.Bids[0].Bid = this.Bid;
                }

                // 设置 OptBid 参数
                if (aOptTarget == SDK.Feed.Lanmenia.EOptTarget.AcquireDeepConvert)
                {
                    // Only AcquireDeepConvert copies the conversion bid, deep conversion strategy
                    // and deep bid; for other targets these Bids[0] fields keep whatever they
                    // already held.
                    aPlanEdit.Bids[0].OptBid = this.ConvertBid;

                    //深度转化目标
                    aPlanEdit.Bids[0].DeepConvertStrategy = this.DeepConvertStrategy;

                    //深度转化目标出价
                    aPlanEdit.Bids[0].DeepBid = this.DeepConvertBid;
                }

                //目标ROI
                aPlanEdit.Bids[0].RoiTarget = this.Roi == null ? "" : this.Roi.Value.ToString("0.00");

                // RoiTarget has been written for every target, as text with two decimals when Roi
                // is set (1.5 becomes "1.50") and as an empty string when Roi is null.
                return aPlanEdit;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and passed on to the caller, so a partly filled
                // request is never returned.
                Log.LogInfo.Error("SmartCreatePlanModel.SetPlanEdit",ex);
                throw;
            }
        }
        /// <summary>
        /// Returns a new model with each property copied except Edit, which is not assigned and so
        /// keeps its default in the copy.
        /// </summary>
        public SmartCreatePlanModel Copy()
        {
            SmartCreatePlanModel aRst = new SmartCreatePlanModel();
            aRst.TemplateName = this.TemplateName;
            aRst.PlanName = this.PlanName;
            aRst.EDelivery = this.EDelivery;
            aRst.CostStatus = this.CostStatus;
            aRst.autotargeting = this.autotargeting;
            aRst.trackArgs = this.trackArgs;
            aRst.Budget = this.Budget;
            // A null Schedules stays null in the copy; otherwise a new array of the same length is
            // filled by position, with null entries kept null and others copied, so [s0, null]
            // becomes [s0.Copy(), null] and the two models never share the array.
            if (this.Schedules != null)
            {
                aRst.Schedules = new PlanSchedule[this.Schedules.Length];
                foreach (var aSchedule in this.Schedules.Select((a1, a2) => new { Value = a1, Key = a2 }))
                {
                    if (aSchedule.Value == null)
                    {
                        aRst.Schedules[aSchedule.Key] = null;
                    }
                    else
                    {
                        aRst.Schedules[aSchedule.Key] = aSchedule.Value.Copy();
                    }
                }
            }
            // The remaining members are value types or nullable value types, so plain assignment
            // already gives the copy its own values.
            aRst.BeginDate = this.BeginDate;
            aRst.EndDate = this.EndDate;
            aRst.Bid = this.Bid;
            aRst.ConvertBid = this.ConvertBid;
            aRst.DeepConvertBid = this.DeepConvertBid;
            aRst.Roi = this.Roi;
            aRst.DeepConvertStrategy = this.DeepConvertStrategy;
            return aRst;
        }
    }
}
