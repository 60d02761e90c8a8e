/*
 * Wraps one advertising account row for a data grid. Its key is the account ID from the base
 * item's DBIndex, and each public string property reads one field through the item's indexer,
 * using a Data.V3.QianChuan field constant, and returns display text. Account settings such as
 * name, budget and balance fall back to fixed literal text when the stored value is null. Report
 * statistics are cast to long? or double? and handed to the matching DisplayHelper method. Every
 * value is read again on each property get, so nothing is cached in the item.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Qianchuan;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    public class AccountItem : ExGridDataItem
    {
        /// <summary>
        /// The key is the account ID as a decimal string, and the platform is not part of it. Two
        /// items with the same ID but different platforms therefore produce the same key.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString();
        }

        /// <summary>
        /// The ID and the platform come straight from the base item's DBIndex rather than from the
        /// field indexer used by the other properties.
        /// </summary>
        public long accountid => DBIndex.ID;
        public int platid => DBIndex.Plat;
        public string accountname
        {
            get
            {
                // A null Value means the field holds nothing, so the placeholder literal is shown.
                // Otherwise the wrapper's own ToString produces the text.
                var val = this[Data.V3.QianChuan.Account.AccountName];
                return val.Value == null ? "不限" : val.ToString();
            }
        }

        public string budget
        {
            get
            {
                var val = this[Data.V3.QianChuan.Account.Budget];
                // There are three outcomes. A null value gives the first literal, a number equal
                // to 0 gives the second literal, and anything else is formatted with at most two
                // decimals, so 1234.5 shows as "1234.5" and 300 shows as "300".
                if (val.Value == null)
                    return "不限";
                double? db = val.ToDouble(0);
                if (db == 0)
                    return "无限";
                // The custom format "0.##" drops trailing zeros and the decimal point when they
                // are not needed, so 12.50 is shown as "12.5".
                return db.Value.ToString("0.##");
            }
        }

        public string budgetmode
        {
            get
            {
                var val = this[Data.V3.QianChuan.Account.BudgetMode];
                return "不限";
            }
        }

        public string balance
        {
            get
            {
                // Unlike budget, the balance gets no numeric formatting; it is shown through the
                // wrapper's ToString, with the same null fallback as the account name.
                var val = this[Data.V3.QianChuan.Account.Balance];
                return val.Value == null ? "不限" : val.ToString();
            }
        }

        /// <summary>
        /// Report metrics share one pattern. Counts are cast to long? and passed to
        /// DisplayHelper.Long, while amounts, costs and ROI values are cast to double? and passed
        /// to DisplayHelper.Double.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.Cost]);
        /// <summary>
        /// Rates such as CTR are cast to double? and go through DoublePercent instead of Double, so
        /// they get percentage formatting.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[Data.V3.QianChuan.AccountReportStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.CPM]);
        public string conv => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.Conv]);
        public string convcost => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.ConvCost]);
        public string convratio => DisplayHelper.DoublePercent((double?)this[Data.V3.QianChuan.IdeaReportStatis.ConvRatio]);
        public string payordercount => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.PayOrderCount]);
        public string payorderamount => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.PayOrderAmount]);
        public string prepayandpayorderroi => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.PrepayAndPayOrderRoi]);

        /// <summary>
        /// Prepay and create-order metrics follow the same pattern: counts go through Long, and
        /// amounts and ROI go through Double.
        /// </summary>
        public string prepayordercount => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.PrepayOrderCount]);
        public string prepayorderamount => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.PrepayOrderAmount]);

        public string createordercount => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.CreateOrderCount]);
        public string createorderamount => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.CreateOrderAmount]);
        public string createorderroi => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.CreateOrderRoi]);

        public string dyfollow => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.DyFollow]);
        public string dyshare => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.DyShare]);
        public string dycomment => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.DyComment]);
        public string dylike => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.DyLike]);

        /// <summary>
        /// Live-room counters all go through Long, except the gift amount and cost per order, which
        /// are monetary and go through Double.
        /// </summary>
        public string lubanliveentercnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveEnterCnt]);
        public string livewatchoneminutecount => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LiveWatchOneMinuteCount]);
        public string livefansclubjoincnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LiveFansClubJoinCnt]);
        public string lubanliveslidecartclickcnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveSlidecartClickCnt]);
        public string lubanliveclickproductcnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveClickProductCnt]);
        public string lubanlivecommentcnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveCommentCnt]);
        public string lubanlivesharecnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveShareCnt]);
        public string lubanlivegiftcnt => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftCnt]);
        public string lubanlivegiftamount => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftAmount]);
        public string livepayordercostperorder => DisplayHelper.Double((double?)this[Data.V3.QianChuan.AccountReportStatis.LivePayOrderCostPerOrder]);

        /// <summary>
        /// Video play counts and quartile play counts use Long, and the completion ratio at the end
        /// uses DoublePercent, like CTR.
        /// </summary>
        public string totalplay => DisplayHelper.Long((long?)this[Data.V3.QianChuan.IdeaReportStatis.TotalPlay]);
        public string playduration3s => DisplayHelper.Long((long?)this[Data.V3.QianChuan.IdeaReportStatis.PlayDuration3s]);
        public string play25feedbreak => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.Play25FeedBreak]);
        public string play50feedbreak => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.Play50FeedBreak]);
        public string play75feedbreak => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.Play75FeedBreak]);
        public string playover => DisplayHelper.Long((long?)this[Data.V3.QianChuan.AccountReportStatis.PlayOver]);
        public string playoverratio => DisplayHelper.DoublePercent((double?)this[Data.V3.QianChuan.IdeaReportStatis.PlayOverRatio]);

    }
}
