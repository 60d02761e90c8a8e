/*
 * Collects a promotion objective and its bid from two child controls, Module_Object and
 * Module_BidType, and merges them into one ObjectAddModel. GetValue checks the objective first and
 * then reads the bid in one of two modes. The flag that picks the mode is set per account by
 * SetAccountItems, so that call must come before GetValue or SetValue; until then the single-bid
 * path is used. SetValue pushes a model back into both children. Condition, delivery-mode and
 * conversion-target changes are forwarded to the children; objective-type changes go only to
 * Module_Object.
 */
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 新建推广目标控件
    /// </summary>
    public partial class ModuleObjectiveAdd : UserControlPopup, IResultFilter<ObjectAddModel>
    {
        /// <summary>
        /// Holds the AppConfig.GetAccountWhiteList result for the first account. When true, bids
        /// are read and written as a list of conversion chain entries instead of a single MPlanBid.
        /// </summary>
        private bool isMultiOptLoadModeType = false;

        public ModuleObjectiveAdd()
        {
            // Result is created before the designer controls exist, because every GetValue outcome
            // is built through Result.Success or Result.Fail.
            Result = new Result<ObjectAddModel>();
            InitializeComponent();
            // A conversion target picked in the objective control is passed on to the bid control
            // through this handler.
            Module_Object.TargetConvertSelectedEvent += Module_Object_TargetConvertSelectedEvent;
        }



        /// <summary>
        /// 转化目标选中
        /// </summary>
        /// <param name="item"></param>
        private void Module_Object_TargetConvertSelectedEvent(JwComboBoxItem item)
        {
            try
            {
                Module_BidType.TargetEvent_TargetConvertSelectedEvent(item);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so an error in the bid control does
                // not reach the control that raised the event.
                CLOG.Error(Provide.HuichuanClient_070, ex);
            }
        }

        #region IResultFilter<ObjectAddModel>

        public Result<ObjectAddModel> Result { get; private set; }

        /// <summary>
        /// 实现IResultFilter接口
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        /// <summary>
        /// 获取单元数据
        /// </summary>
        /// <returns></returns>
        public Result<ObjectAddModel> GetValue()
        {
            try
            {
                ObjectAddModel ret = new ObjectAddModel();

                #region 检验目标

                // Each check returns at its first failure, so the bid is read only after the
                // objective has passed.
                Result<ObjectiveModel> rtobject = Module_Object.GetValue();
                if (rtobject.State != EResultState.Success)
                {
                    return Result.Fail(rtobject.Fails);
                }
                else if (rtobject.Data == null)
                {
                    return Result.Fail(Provide.HuichuanClient_069);
                }
                else if (rtobject.Data.Objective.AppName != null)
                {
                    // Rejects a name outside 2 to 20 bytes inclusive in the default encoding. For
                    // example, with two bytes per character, 10 characters (20 bytes) pass and 11
                    // (22 bytes) fail. A null AppName skips the check.
                    if (Encoding.Default.GetByteCount(rtobject.Data.Objective.AppName) > 20 ||
                        Encoding.Default.GetByteCount(rtobject.Data.Objective.AppName) < 2)
                    {
                        return Result.Fail(Provide.HuichuanClient_075);
                    }
                }

                // ret.Objective and rtobject.Data are the same object, so the change at the
                // ConvertChainTypes assignment below is also visible in ret.Objective.
                ret.Objective = rtobject.Data;

                #endregion

                #region 检验出价

                if (isMultiOptLoadModeType)
                {
                    Result<List<ConvertChainType>> rtbid = Module_BidType.GetWliteListValue();
                    if (rtbid.State != EResultState.Success)
                    {
                        return Result.Fail(rtbid.Fails);
                    }
                    else if (rtbid.Data == null)
                    {
                        return Result.Fail(Provide.HuichuanClient_071);
                    }


                    if (rtobject.Data.ConvertInfoType == null)
                    {
                        // With no conversion info, only the first entry of the bid list sets
                        // CpcBid and Delivery. Any other entries are ignored.
                        ret.CpcBid = rtbid.Data[0].TCpa;
                        ret.Delivery = MyConvert.ToString(rtbid.Data[0].DeliveryType);
                    }
                    else
                    {
                        // With conversion info, the whole bid list becomes the chain types. The
                        // mapping below then copies it into PlanConvertInfoType.
                        rtobject.Data.ConvertInfoType.ConvertChainTypes = rtbid.Data.ToArray();
                    }
                }
                else
                {
                    Result<MPlanBid> rtbid = Module_BidType.GetValue();
                    if (rtbid.State != EResultState.Success)
                    {
                        return Result.Fail(rtbid.Fails);
                    }
                    else if (rtbid.Data == null)
                    {
                        return Result.Fail(Provide.HuichuanClient_071);
                    }

                    // A deep bid may not be lower than the optimisation bid. For example, DeepBid
                    // 5 with OptBid 8 fails, while 8 and 8 pass. A missing DeepBid skips the
                    // check.
                    if (rtbid.Data.DeepBid.HasValue && rtbid.Data.DeepBid < rtbid.Data.OptBid)
                    {
                        return Result.Fail(Provide.HuichuanClient_063);
                    }

                    ret.BidType = bidType(rtbid.Data);
                    ret.Delivery = rtbid.Data.Delivery;
                }

                #region 互动工具

                // This runs in both bid modes. It copies the objective's conversion info into the
                // PlanConvertInfoType form, turning each chain type into a PlanConvertChainType.
                if (ret.Objective.ConvertInfoType != null)
                {
                    ret.Objective.PlanConvertInfoType = new PlanConvertInfoType
                    {
                        ConvertChainId = ret.Objective.ConvertInfoType.ConvertChainId,
                        ConvertChainTypes = convertChainTypes(ret.Objective.ConvertInfoType.ConvertChainTypes),
                        ConvertId = ret.Objective.ConvertInfoType.ConvertId,
                        SkipFirstStage = ret.Objective.ConvertInfoType.SkipFirstStage,
                        TrackMethod = ret.Objective.ConvertInfoType.TrackMethod,
                    };
                }

                #endregion

                #endregion



                return Result.Success(ret);
            }
            catch (Exception ex)
            {
                CLOG.Error(Provide.HuichuanClient_072, ex);
                // Any exception is logged and then turned into a failure result with a general
                // message instead of being thrown to the caller.
                return Result.Fail(Provide.Client_000);
            }
        }

        public void SetValue(ObjectAddModel data)
        {
            // A null data passes nulls to both child controls. In the single-bid path,
            // bidType(null) gives an empty MPlanBid.
            Module_Object.SetValue(data?.Objective,true);
            if (isMultiOptLoadModeType)
            {
                Module_BidType.SetWholeLinkValue(data?.Objective, data?.CpcBid,data?.Delivery);
            }
            else
            {
                Module_BidType.SetValue(bidType(data?.BidType));
            }
        }

        #endregion

        internal void SetAccountItems(List<AccItem> accounts)
        {
            // Only the first account decides the bid mode, and it also supplies the Aid passed to
            // the bid control.
            isMultiOptLoadModeType = AppConfig.GetAccountWhiteList(accounts[0].Aid);
            Module_Object.SetAccountItems(accounts,isMultiOptLoadModeType);
            Module_BidType.SetAcc(accounts[0].Aid);
        }

        internal void ConditionChanged(long v, EOptTarget oT, EObjectiveType oType)
        {
            Module_Object.TargetEvent_ConditionChangedEvent(v,oT,oType);
            Module_BidType.TargetEvent_ConditionChangedEvent(v,oT,oType);
        }

        internal void ObjectiveTypeChanged(EObjectiveType v)
        {
            Module_Object.TargetEvent_ObjectiveTypeChangedEvent(v);
        }

        public void SetDeliveryMode(EDeliveryMode aDeliveryMode)
        {
            Module_Object.SetDeliveryMode(aDeliveryMode);
            Module_BidType.SetDeliveryMode(aDeliveryMode);
        }

        /// <summary>
        /// Copies the same ten bid fields from the control's MPlanBid into the model's BidType.
        /// Null gives a default BidType instead of null.
        /// </summary>
        private BidType bidType(MPlanBid value)
        {
            if (value == null)
            {
                return new BidType();
            }

            return new BidType
            {
                Bid = value.Bid,
                BidStage = value.BidStage,
                DeepBid = value.DeepBid,
                DeepConvertStrategy = value.DeepConvertStrategy,
                OperateNum = value.OperateNum,
                OptBid = value.OptBid,
                Percentage = value.Percentage,
                RoiTarget = value.RoiTarget,
                SkipFirstStage = value.SkipFirstStage,
                SlotBidding = value.SlotBidding
            };
        }
        /// <summary>
        /// Does the reverse of the overload above for SetValue, with null giving a default
        /// MPlanBid.
        /// </summary>
        private MPlanBid bidType(BidType value)
        {
            if (value == null)
            {
                return new MPlanBid();
            }

            return new MPlanBid
            {
                Bid = value.Bid,
                BidStage = value.BidStage,
                DeepBid = value.DeepBid,
                DeepConvertStrategy = value.DeepConvertStrategy,
                OperateNum = value.OperateNum,
                OptBid = value.OptBid,
                Percentage = value.Percentage,
                RoiTarget = value.RoiTarget,
                SkipFirstStage = value.SkipFirstStage,
                SlotBidding = value.SlotBidding
            };
        }

        /// <summary>
        /// Builds one PlanConvertChainType per entry, in the same order, copying six fields. An
        /// empty array gives an empty array.
        /// </summary>
        private PlanConvertChainType[] convertChainTypes(ConvertChainType[] values)
        {
            var values2 = new List<PlanConvertChainType>();
            for (int i = 0; i < values.Length; i++)
            {
                values2.Add(new PlanConvertChainType
                {
                    ConvertType = values[i].ConvertType,
                    CvrRatio = values[i].CvrRatio,
                    DeliveryType = values[i].DeliveryType,
                    RoiDeliveryType = values[i].RoiDeliveryType,
                    RoiTarget = values[i].RoiTarget,
                    TCpa = values[i].TCpa
                });
            }
            return values2.ToArray();
        }
    }
}
