using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // TryApplyBidPrice and ResolvePriceFactor, moved word for word from BPlan.BidDelete.cs (BPlan.BatchPrice calls them; .BidDelete stays out).
    public partial class BPlan
    {
        /// <summary>
        /// Computes the new bid for the column that matches the row's bid stage: stage 2 uses the
        /// optimized bid, stage 3 the deep bid, and any other stage the base bid. It adds the price
        /// and the updated local status to the two parameter arrays. It returns false when the
        /// price is unchanged or when reading the row fails, and the caller then writes nothing for
        /// that row.
        /// </summary>
        private static bool TryApplyBidPrice(DataReaderItem source, MEditPriceItem item, string strLocalStatus, ref ParameterArray parameter, ref ParameterArray extendParameter)
        {
            try
            {
                Column column = PlanEditorBidType.Bid;
                if ((int)source[PlanEditorBidType.BidStage] == 2)
                {
                    column = PlanEditorBidType.OptBid;
                }
                if ((int)source[PlanEditorBidType.BidStage] == 3)
                {
                    column = PlanEditorBidType.DeepBid;
                }
                double num = (double)source[column];
                double convertPrice = item.GetConvertPrice(num, 2);
                double num2 = ResolvePriceFactor((EOptTarget?)MyConvert.ToInt((string)source[PlanEditor.OptTarget], 0), (EDeliveryMode?)MyConvert.ToInt((string)source[GroupEditor.DeliveryMode], 0));
                double num3 = MyConvert.ToDouble((string)source[PlanEditor.Budget], 0);
                double num4 = MyConvert.ToDouble((string)source[StringResources.StringLookup.GetMessage(181448)], 0);
                double num5 = 999.0;
                // A computed price of exactly 0.45 is replaced by the minimum price for this
                // plan's target and delivery mode. This comparison is exact, so a value that only
                // rounds to 0.45 is kept as computed.
                if (convertPrice == 0.45)
                {
                    convertPrice = num2;
                }
                // Negative results from the price conversion are clamped to zero before the
                // no-change check. A clamped zero still runs the range validation below, which
                // will flag it because it is under the minimum price.
                if (convertPrice < 0.0)
                {
                    convertPrice = 0.0;
                }
                // Returning false here means the row is skipped: nothing is written and no tag is
                // recorded. Equality is exact on doubles, so a price that differs only by rounding
                // noise still counts as a change.
                if (num == convertPrice)
                {
                    return false;
                }
                List<LocalStatusModel> status = MyJson.Deserialize<List<LocalStatusModel>>(strLocalStatus);
                ValidResult validResult = null;
                // When the bid stage is 2, the optimized bid may not exceed an existing positive
                // deep bid. A deep bid of zero or less disables this check.
                if ((int)source[PlanEditorBidType.BidStage] == 2 && (double)source[PlanEditorBidType.DeepBid] > 0 && convertPrice > (double)source[PlanEditorBidType.DeepBid])
                {
                    validResult = ValidCommon.GetValidCommon(9020035L, column.Name);
                }
                // When the bid stage is 3, the deep bid may not fall below the base bid. If both
                // checks and the range check below fail, the one assigned last wins, because
                // validResult is overwritten rather than accumulated.
                if ((int)source[PlanEditorBidType.BidStage] == 3 && convertPrice < (double)source[PlanEditorBidType.Bid])
                {
                    validResult = ValidCommon.GetValidCommon(9020034L, column.Name);
                }
                // The upper limit starts at 999 and is lowered to the smaller of the plan budget
                // and the second limit. A value of zero or less counts as unset. For example,
                // budget 300 with the other limit 500 gives an upper limit of 300. Budget 0 with
                // the other limit 500 gives 500. If both are 0, the limit stays 999.
                if (num3 >= 0.0 || num4 >= 0.0)
                {
                    if (num3 <= 0.0 && num4 < 999.0)
                    {
                        num5 = num4;
                    }
                    if (num4 <= 0.0 && num3 < 999.0)
                    {
                        num5 = num3;
                    }
                    if (num3 >= 0.0 && num4 >= 0.0 && num3 > num4)
                    {
                        num5 = num4;
                    }
                    if (num3 >= 0.0 && num4 >= 0.0 && num4 > num3)
                    {
                        num5 = num3;
                    }
                }
                // The range check applies only to the base bid column. For a standard click plan
                // with budget 300, a price of 0.1 or 350 is flagged, because the allowed range is
                // 0.2 to 300. The price is still written, and the error is recorded only in the
                // local status.
                if (column.Name.Equals(PlanEditorBidType.Bid.Name) && (convertPrice < num2 || convertPrice > num5))
                {
                    validResult = new ValidResult
                    {
                        ErrorCode = 9020061L,
                        ColumnName = column.Name,
                        Message = string.Format(StringResources.StringLookup.GetMessage(4894), num2, num5)
                    };
                }
                // Even when validResult is null, this call rebuilds the local status for this
                // column, so a successful edit can clear an earlier error on the same column.
                strLocalStatus = ValidCommon.GetLocalStatus(validResult, status, column.Name);
                extendParameter.Add(column, convertPrice);
                // The stage price always mirrors the value just written to the active bid column,
                // whichever column that is.
                extendParameter.Add(PlanEditorBidType.BidStagePrice, convertPrice);
                parameter.Add(PlanEditor.LocalStatus, strLocalStatus);
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143622), ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the minimum allowed bid. A missing target is treated as click, and a missing
        /// mode as standard. Conversion targets get 2.0 in either mode. Otherwise standard mode
        /// gives 0.2 and smart mode 0.45, and any other mode gives 0.45 whatever the target.
        /// </summary>
        private static double ResolvePriceFactor(EOptTarget? optTarget, EDeliveryMode? deliveryMode)
        {
            if (!optTarget.HasValue)
            {
                optTarget = EOptTarget.Click;
            }
            if (!deliveryMode.HasValue)
            {
                deliveryMode = EDeliveryMode.Standard;
            }
            switch (deliveryMode.Value)
            {
                case EDeliveryMode.Standard:
                    return optTarget == EOptTarget.Conversion ? 2.0 : 0.2;
                case EDeliveryMode.Smart:
                    return optTarget == EOptTarget.Conversion ? 2.0 : 0.45;
                default:
                    return 0.45;
            }
        }
    }
}
