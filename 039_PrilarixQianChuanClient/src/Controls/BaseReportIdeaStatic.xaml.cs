/*
 * Exposes one row of a creative-level ad report as string properties for a data grid. The row's
 * raw values are read through the inherited indexer, using column constants from several tables:
 * idea, group, plan, account, and account or idea report statistics. Each metric property formats
 * one value into display text through DisplayHelper. Identity comes from DBIndex (platform and
 * account) plus the first key component, which also supplies the idea id. The day column is not
 * read from the row but from a static call on BaseReport_IdeaStatic.
 */
using System.Windows;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Data.V3.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// Grid item for the idea report; every property is computed on read from the underlying row,
    /// so nothing here holds state of its own.
    /// </summary>
    public class BaseReportIdeaStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the composite key from platform, account and the raw key text, e.g. platform 1,
        /// account 123 and key "456" give "1_123_456".
        /// </summary>
        public override string GetKey()
        {
            // Key[0] is cast straight to string, so the first key component must be a string or
            // null.
            return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + (string)Key[0];
        }
        #region 属性
        public int platid => this.DBIndex.Plat;
        public long accountid => this.DBIndex.ID;
        /// <summary>
        /// Parses the same key text used in GetKey, with 0L passed as the fallback value.
        /// </summary>
        public long ideaid => MyConvert.ToLong((string)Key[0], 0L);
        /// <summary>
        /// A null title is shown as the placeholder "无"; the other name properties below use the
        /// same substitution.
        /// </summary>
        public string title => (string)this[Prilarix.Data.V3.QianChuan.IdeaList.Title] ?? "无";
        /// <summary>
        /// Unlike the metric properties, this uses a non-nullable unboxing cast, so the stored
        /// value must be a boxed long and cannot be null.
        /// </summary>
        public long groupid => (long)this[Prilarix.Data.V3.QianChuan.GroupList.GroupId];
        public string groupname => (string)this[Prilarix.Data.V3.QianChuan.GroupList.GroupName] ?? "无";
        public long planid => (long)this[Prilarix.Data.V3.QianChuan.PlanList.PlanId];
        public string planname => (string)this[Prilarix.Data.V3.QianChuan.PlanList.PlanName] ?? "无";
        public string accountname => (string)this[Prilarix.Data.V3.QianChuan.Account.AccountName] ?? "无";
        /// <summary>
        /// Always empty; this report row carries no device value.
        /// </summary>
        public string device => "";
        /// <summary>
        /// Every row asks the same static method for the day, so the value does not come from this
        /// row's data.
        /// </summary>
        public string day => BaseReport_IdeaStatic.GetDay();
        /// <summary>
        /// The nullable cast lets a missing value reach DisplayHelper as null, but a boxed value
        /// must be exactly a long, since unboxing a boxed int to long? throws.
        /// </summary>
        public string display=> Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Display]);
        public string click => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Click]);
        public string cost => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Cost]);
        /// <summary>
        /// Rate columns go through DoublePercent, while plain amounts and averages such as cpc and
        /// cpm use Double.
        /// </summary>
        public string ctr => Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CTR]);
        public string cpc => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CPC]);
        public string cpm => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CPM]);
        public string conv => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Conv]);
        public string convcost => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.ConvCost]);
        /// <summary>
        /// Conversion ratio is read from the idea statistics table, whereas the neighbouring
        /// conversion count and cost come from the account statistics table.
        /// </summary>
        public string convratio => Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.ConvRatio]);
        public string payordercount => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PayOrderCount]);
        public string payorderamount => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PayOrderAmount]);
        public string prepayandpayorderroi => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayAndPayOrderRoi]);
        public string prepayordercount => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayOrderCount]);
        public string prepayorderamount => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayOrderAmount]);
        public string createordercount => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderCount]);
        public string createorderamount => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderAmount]);
        public string createorderroi => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderRoi]);
        public string dyfollow => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyFollow]);
        public string dyshare => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyShare]);
        public string dycomment => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyComment]);
        public string dylike => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyLike]);
        /// <summary>
        /// The live-room engagement counters below all follow the same long-to-text pattern.
        /// </summary>
        public string lubanliveentercnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveEnterCnt]);
        public string livewatchoneminutecount => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LiveWatchOneMinuteCount]);
        public string livefansclubjoincnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LiveFansClubJoinCnt]);
        public string lubanliveslidecartclickcnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveSlidecartClickCnt]);
        public string lubanliveclickproductcnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveClickProductCnt]);
        public string lubanlivecommentcnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveCommentCnt]);
        public string lubanlivesharecnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveShareCnt]);
        public string lubanlivegiftcnt => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftCnt]);
        /// <summary>
        /// Gift amount is a money value, so it is formatted with Double rather than Long like the
        /// gift count above.
        /// </summary>
        public string lubanlivegiftamount => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftAmount]);
        public string livepayordercostperorder => Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LivePayOrderCostPerOrder]);
        /// <summary>
        /// Play count and 3-second plays come from the idea statistics table, while the quartile
        /// play counters that follow use account statistics columns.
        /// </summary>
        public string totalplay => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.TotalPlay]);
        public string playduration3s => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.PlayDuration3s]);
        public string play25feedbreak => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Play25FeedBreak]);
        public string play50feedbreak => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Play50FeedBreak]);
        public string play75feedbreak => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Play75FeedBreak]);
        public string playover => Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PlayOver]);
        /// <summary>
        /// Completion ratio is read from the idea statistics table and formatted as a percentage,
        /// matching ctr and convratio.
        /// </summary>
        public string playoverratio => Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.PlayOverRatio]);
        #endregion
    }
}
