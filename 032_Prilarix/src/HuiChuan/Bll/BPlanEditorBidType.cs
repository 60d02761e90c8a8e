/*
 * Builds the default bid settings for a plan and can insert them as a row. DefaultBid picks the
 * bid from the optimisation target, and that value is used for both Bid and BidStagePrice, with
 * BidStage set to 1. The same settings come in three forms: a parameter array for a database row,
 * a column dictionary and a one-element model array. OptBid is 1 only for EOptTarget.优先转化. For any
 * other target the parameter array writes 0, while the dictionary and the model leave OptBid out.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    public class BPlanEditorBidType
    {
        /// <summary>
        /// Only this form adds PlanId and TargetIndex 0, so it is the one used for inserts.
        /// Example: with 优先粉丝关注, Bid and BidStagePrice are both 2 and OptBid is 0.
        /// </summary>
        public static ParameterArray GetDefaultParameter(long aID, int aSkipFirstState, EOptTarget aDeliveryMode = EOptTarget.优先上下文优化, EDeliveryMode aObjectiveType = EDeliveryMode.标准投放)
        {
            ParameterArray pArray = new ParameterArray();
            pArray.Add(PlanEditorBidType.PlanId, aID);
            pArray.Add(PlanEditorBidType.TargetIndex, 0);
            pArray.Add(PlanEditorBidType.BidStage, 1);
            var bid = DefaultBid(aDeliveryMode);
            pArray.Add(PlanEditorBidType.Bid, bid);
            pArray.Add(PlanEditorBidType.BidStagePrice, bid);
            pArray.Add(PlanEditorBidType.SkipFirstStage, aSkipFirstState);
            if (aDeliveryMode == EOptTarget.优先转化)
            {
                pArray.Add(PlanEditorBidType.OptBid, 1);
            }
            else
            {
                pArray.Add(PlanEditorBidType.OptBid, 0);
            }
            return pArray;
        }

        /// <summary>
        /// There is no PlanId or TargetIndex key here. For targets other than 优先转化, the OptBid key
        /// is absent rather than set to 0.
        /// </summary>
        public static Dictionary<Column, object> GetDefaultDic(int aSkip, EOptTarget aDeliveryMode = EOptTarget.优先上下文优化, EDeliveryMode aObjectiveType = EDeliveryMode.标准投放)
        {
            var bid = DefaultBid(aDeliveryMode);
            var dic = new Dictionary<Column, object>
            {
                { PlanEditorBidType.BidStage,1},
                { PlanEditorBidType.Bid,bid},
                { PlanEditorBidType.SkipFirstStage,aSkip},
                { PlanEditorBidType.BidStagePrice,bid},
            };
            if (aDeliveryMode == EOptTarget.优先转化)
            {
                dic.Add(PlanEditorBidType.OptBid , 1 );
            }

            return dic;
        }

        /// <summary>
        /// OptBid keeps the BidType default unless the target is 优先转化.
        /// </summary>
        public static BidType[] GetDefaultModel(int aSkip, EOptTarget aDeliveryMode = EOptTarget.优先上下文优化, EDeliveryMode aObjectiveType = EDeliveryMode.标准投放)
        {
            var model = new BidType();
            model.BidStage = 1;
            model.Bid = DefaultBid(aDeliveryMode);
            model.SkipFirstStage = aSkip;
            if (aDeliveryMode == EOptTarget.优先转化)
            {
                model.OptBid = 1;
            }
            return new BidType[] { model };
        }

        /// <summary>
        /// Runs the insert at once on aIndex and returns what ExecuteNonQuery reports.
        /// </summary>
        public static int InsertDefault(long aID, DBIndex aIndex, int aSkipFirstState, EOptTarget aDeliveryMode = EOptTarget.优先上下文优化, EDeliveryMode aObjectiveType = EDeliveryMode.标准投放)
        {
            var pArray = GetDefaultParameter(aID, aSkipFirstState, aDeliveryMode, aObjectiveType);
            return PlanEditorBidType.Insert(pArray.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same insert but does not run it, so the caller decides when to execute it and
        /// on which index.
        /// </summary>
        public static Command InsertDefaultCommand(long aID, int aSkipFirstState, EOptTarget aDeliveryMode = EOptTarget.优先上下文优化, EDeliveryMode aObjectiveType = EDeliveryMode.标准投放)
        {
            var pArray = GetDefaultParameter(aID, aSkipFirstState, aDeliveryMode, aObjectiveType);
            return PlanEditorBidType.Insert(pArray.ToArray());
        }

        /// <summary>
        /// Example: 优先转化 gives 1 and 优先粉丝关注 gives 2. Every other target, including the default
        /// 优先上下文优化, gives 0.45.
        /// </summary>
        public static double DefaultBid(EOptTarget aOptTarget )
        {
            if (aOptTarget == EOptTarget.优先转化)
            {
                return 1;
            }
            else if (aOptTarget == EOptTarget.优先粉丝关注)
            {
                return 2;
            }
            return 0.45;
        }
    }
}
