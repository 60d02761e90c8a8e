/*
 * Rebuilds this table's grouped statistics from the report table over the day range in SelectDate,
 * in one delete-and-insert pass that runs only when GetDate reports SelectState.需要添加. An inner
 * query groups report rows by the given columns, filters them on Day and sums each listed metric.
 * Wrapped as the derived table _rpt, it feeds an outer query that reads the sums back by alias and
 * adds percentage and cost-per-result columns. That query is inserted into this table after
 * this.Delete(), both run together on dbIndex, and the range string is then kept in _nameMap.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class TableReportStatis : Table
    {
        /// <summary>
        /// Rebuilds the whole statistics table from the report rows of the selected day range. It
        /// only does the work when GetDate reports that the range changed. Any other state is stored and
        /// returned unchanged, so an unchanged range leaves the table as it is. On success it
        /// records the range for this dbIndex and returns Completion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectState OnSelect(TableReport tableMain, SqlColumn[] groupColumns, DBIndex dbIndex)
        {
            // Filled by GetDate and left untouched until the map write at the very end; when the
            // method returns early it is simply dropped.
            string strSelect;
            // GetDate both sets the state and supplies strSelect. strSelect is written to
            // the key map (_nameMap) only after the statements have run.
            this.SelectState = this.GetDate(tableMain, dbIndex, out strSelect);
            // When GetDate returns anything but SelectState.需要添加, the method stops before any
            // command is built, so no rows are deleted or inserted and the _nameMap entry for this
            // dbIndex keeps its previous value.
            if (this.SelectState != SelectState.需要添加)
            {
                return this.SelectState;
            }
            // Select list of the inner grouped query: the group columns first, then one SUM per
            // report metric. Each SUM alias is the exact string the outer query later passes to
            // tableRpt["..."], so an alias renamed here without renaming its lookup no longer
            // resolves.
            var columns = new List<SqlColumn>();
            // Each group column is aliased with AsName when present, else Name. The outer
            // select at line 142 looks the columns up again by that same alias, so the two
            // expressions must stay in step.
            columns.AddRange(groupColumns.Select(c => c.As(c.AsName ?? c.Name)));
            // The Display, Click and Cost sums feed most derived columns further down. Click is
            // the divisor of most ratios, Display is the base of CTR and CPM, and Cost is the
            // numerator of CPC, CPM and each cost-per-result column.
            columns.Add(tableMain.Display.SUM().As("Display"));
            columns.Add(tableMain.Click.SUM().As("Click"));
            columns.Add(tableMain.Cost.SUM().As("Cost"));
            columns.Add(tableMain.DownloadFinish.SUM().As("DownloadFinish"));
            columns.Add(tableMain.Active.SUM().As("Active"));
            columns.Add(tableMain.Form.SUM().As("Form"));
            columns.Add(tableMain.Install.SUM().As("Install"));
            columns.Add(tableMain.Register.SUM().As("Register"));
            // The Conv and DeepConv totals are the counts behind ConvRatio/ConvCost and
            // DeepConvRatio/DeepConvCost, computed in the outer query.
            columns.Add(tableMain.Conv.SUM().As("Conv"));
            columns.Add(tableMain.DeepConv.SUM().As("DeepConv"));
            // UpdateTime goes through SUM like the counters around it, so the stored value is the
            // total over the grouped rows, not a single time value.
            columns.Add(tableMain.UpdateTime.SUM().As("UpdateTime"));
            columns.Add(tableMain.Share.SUM().As("Share"));
            columns.Add(tableMain.Comment.SUM().As("Comment"));
            columns.Add(tableMain.Like.SUM().As("Like"));
            columns.Add(tableMain.Follow.SUM().As("Follow"));
            columns.Add(tableMain.DownloadStart.SUM().As("DownloadStart"));
            columns.Add(tableMain.ClickInstall.SUM().As("ClickInstall"));
            columns.Add(tableMain.AttributionNextDayOpenCnt.SUM().As("AttributionNextDayOpenCnt"));
            columns.Add(tableMain.GameAddiction.SUM().As("GameAddiction"));
            columns.Add(tableMain.PayCount.SUM().As("PayCount"));
            columns.Add(tableMain.LoanCompletion.SUM().As("LoanCompletion"));
            columns.Add(tableMain.PreLoanCredit.SUM().As("PreLoanCredit"));
            columns.Add(tableMain.LoanCredit.SUM().As("LoanCredit"));
            columns.Add(tableMain.InAppUv.SUM().As("InAppUv"));
            columns.Add(tableMain.InAppDetailUv.SUM().As("InAppDetailUv"));
            columns.Add(tableMain.InAppCart.SUM().As("InAppCart"));
            columns.Add(tableMain.InAppPay.SUM().As("InAppPay"));
            columns.Add(tableMain.InAppOrder.SUM().As("InAppOrder"));
            columns.Add(tableMain.Phone.SUM().As("Phone"));
            columns.Add(tableMain.MapSearch.SUM().As("MapSearch"));
            columns.Add(tableMain.Button.SUM().As("Button"));
            columns.Add(tableMain.View.SUM().As("View"));
            columns.Add(tableMain.Download.SUM().As("Download"));
            columns.Add(tableMain.Qq.SUM().As("Qq"));
            columns.Add(tableMain.Lottery.SUM().As("Lottery"));
            columns.Add(tableMain.Vote.SUM().As("Vote"));
            columns.Add(tableMain.Message.SUM().As("Message"));
            columns.Add(tableMain.Redirect.SUM().As("Redirect"));
            columns.Add(tableMain.Consult.SUM().As("Consult"));
            columns.Add(tableMain.Wechat.SUM().As("Wechat"));
            columns.Add(tableMain.PhoneConfirm.SUM().As("PhoneConfirm"));
            columns.Add(tableMain.PhoneConnect.SUM().As("PhoneConnect"));
            columns.Add(tableMain.ConsultEffective.SUM().As("ConsultEffective"));
            columns.Add(tableMain.Coupon.SUM().As("Coupon"));
            columns.Add(tableMain.CouponSinglePage.SUM().As("CouponSinglePage"));
            columns.Add(tableMain.TotalPlay.SUM().As("TotalPlay"));
            columns.Add(tableMain.ValidPlay.SUM().As("ValidPlay"));
            columns.Add(tableMain.Play25FeedBreak.SUM().As("Play25FeedBreak"));
            columns.Add(tableMain.Play50FeedBreak.SUM().As("Play50FeedBreak"));
            columns.Add(tableMain.Play75FeedBreak.SUM().As("Play75FeedBreak"));
            columns.Add(tableMain.Play100FeedBreak.SUM().As("Play100FeedBreak"));
            columns.Add(tableMain.AveragePlayTimePerPlay.SUM().As("AveragePlayTimePerPlay"));
            columns.Add(tableMain.WifiPlay.SUM().As("WifiPlay"));
            columns.Add(tableMain.PlayDurationSum.SUM().As("PlayDurationSum"));
            columns.Add(tableMain.AdvancedCreativePhoneClick.SUM().As("AdvancedCreativePhoneClick"));
            columns.Add(tableMain.AdvancedCreativeCounselClick.SUM().As("AdvancedCreativeCounselClick"));
            columns.Add(tableMain.AdvancedCreativeFormClick.SUM().As("AdvancedCreativeFormClick"));
            columns.Add(tableMain.AdvancedCreativeCouponAddition.SUM().As("AdvancedCreativeCouponAddition"));
            columns.Add(tableMain.HomeVisited.SUM().As("HomeVisited"));
            columns.Add(tableMain.IesChallengeClick.SUM().As("IesChallengeClick"));
            columns.Add(tableMain.IesMusicClick.SUM().As("IesMusicClick"));
            columns.Add(tableMain.LocationClick.SUM().As("LocationClick"));
            columns.Add(tableMain.Shopping.SUM().As("Shopping"));
            // The AttributionConvert and AttributionDeepConvert totals are used below only as
            // divisors of cost columns; no ratio column is built for them.
            columns.Add(tableMain.AttributionConvert.SUM().As("AttributionConvert"));
            columns.Add(tableMain.AttributionDeepConvert.SUM().As("AttributionDeepConvert"));
            columns.Add(tableMain.AttributionWechatLogin30dCount.SUM().As("AttributionWechatLogin30dCount"));
            columns.Add(tableMain.WechatLoginCount.SUM().As("WechatLoginCount"));
            columns.Add(tableMain.LubanLivePayOrderCount.SUM().As("LubanLivePayOrderCount"));
            columns.Add(tableMain.LubanLiveClickProductCnt.SUM().As("LubanLiveClickProductCnt"));
            columns.Add(tableMain.LubanLiveSlidecartClickCnt.SUM().As("LubanLiveSlidecartClickCnt"));
            columns.Add(tableMain.LubanLiveGiftAmount.SUM().As("LubanLiveGiftAmount"));
            columns.Add(tableMain.LubanLiveGiftCnt.SUM().As("LubanLiveGiftCnt"));
            columns.Add(tableMain.LubanLiveShareCnt.SUM().As("LubanLiveShareCnt"));
            columns.Add(tableMain.LubanLiveCommentCnt.SUM().As("LubanLiveCommentCnt"));
            columns.Add(tableMain.LiveFansClubJoinCnt.SUM().As("LiveFansClubJoinCnt"));
            columns.Add(tableMain.LubanLiveFollowCnt.SUM().As("LubanLiveFollowCnt"));
            columns.Add(tableMain.LiveWatchOneMinuteCount.SUM().As("LiveWatchOneMinuteCount"));
            columns.Add(tableMain.LubanLiveEnterCnt.SUM().As("LubanLiveEnterCnt"));
            columns.Add(tableMain.LubanOrderRoi.SUM().As("LubanOrderRoi"));
            columns.Add(tableMain.LubanOrderStatAmount.SUM().As("LubanOrderStatAmount"));
            columns.Add(tableMain.LubanOrderCnt.SUM().As("LubanOrderCnt"));
            columns.Add(tableMain.PoiAddressClick.SUM().As("PoiAddressClick"));
            columns.Add(tableMain.PoiCollect.SUM().As("PoiCollect"));
            columns.Add(tableMain.RedirectToShop.SUM().As("RedirectToShop"));
            columns.Add(tableMain.AttributionGamePay7dCount.SUM().As("AttributionGamePay7dCount"));
            columns.Add(tableMain.AttributionActivePay7dPerCount.SUM().As("AttributionActivePay7dPerCount"));
            columns.Add(tableMain.GamePayCount.SUM().As("GamePayCount"));
            columns.Add(tableMain.WechatFirstPayCount.SUM().As("WechatFirstPayCount"));
            columns.Add(tableMain.AttributionWechatFirstPay30dCount.SUM().As("AttributionWechatFirstPay30dCount"));
            columns.Add(tableMain.WechatPayAmount.SUM().As("WechatPayAmount"));
            columns.Add(tableMain.AttributionWechatPay30dAmount.SUM().As("AttributionWechatPay30dAmount"));
            columns.Add(tableMain.AttributionWechatPay30dRoi.SUM().As("AttributionWechatPay30dRoi"));
            columns.Add(tableMain.PhoneEffective.SUM().As("PhoneEffective"));
            columns.Add(tableMain.AdvancedCreativeFormSubmit.SUM().As("AdvancedCreativeFormSubmit"));
            columns.Add(tableMain.CardShow.SUM().As("CardShow"));
            columns.Add(tableMain.MessageAction.SUM().As("MessageAction"));
            columns.Add(tableMain.ClickLandingPage.SUM().As("ClickLandingPage"));
            columns.Add(tableMain.ClickShopwindow.SUM().As("ClickShopwindow"));
            columns.Add(tableMain.ClickWebsite.SUM().As("ClickWebsite"));
            columns.Add(tableMain.ClickDownload.SUM().As("ClickDownload"));
            columns.Add(tableMain.ClickCallDy.SUM().As("ClickCallDy"));
            columns.Add(tableMain.LiveComponentClickCount.SUM().As("LiveComponentClickCount"));
            columns.Add(tableMain.ApprovalCount.SUM().As("ApprovalCount"));
            columns.Add(tableMain.FirstRentalOrderCount.SUM().As("FirstRentalOrderCount"));
            columns.Add(tableMain.FirstOrderCount.SUM().As("FirstOrderCount"));
            columns.Add(tableMain.CommuteFirstPayCount.SUM().As("CommuteFirstPayCount"));
            columns.Add(tableMain.SubmitCertificationCount.SUM().As("SubmitCertificationCount"));
            // tableMain.Select creates the inner command from the whole list. The group-by and the
            // day filter are attached to this same object next, so they are part of the query that
            // is wrapped as a table afterwards.
            Command cmdMain = tableMain.Select(columns.ToArray());
            // Grouping uses each entry's underlying Column, not its alias, so each distinct
            // combination of group values gives one summed row. Example: grouping by one account
            // column plus Day over a three-day range gives up to three rows per account.
            cmdMain.Group = new GroupBy(
                groupColumns.Select(c => c.Column).ToArray());
            // Only report rows whose Day lies between SelectDate.DayStart and SelectDate.DayEnd
            // enter the sums. Both bounds are read when this expression is built, so the range in
            // SelectDate at this moment is the one applied.
            cmdMain.WhereBuilder =
                tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);

            // Wraps the grouped query as the derived table _rpt. From here on the sums are reached
            // only through tableRpt by their alias strings, never through tableMain's columns.
            Table tableRpt = cmdMain.AsTable("_rpt");
            // Nothing here gives the outer command its own filter or grouping, so it produces one
            // output row for each row of the inner grouped result.
            var cmdRpt = Command.From(tableRpt);
            // Order of this list: group columns, then the plain sums in the same order as the
            // inner select, then the derived columns. The target list built further down has to
            // follow the same order.
            var cmdRptColumns = new List<SqlColumn>();
            // Group columns are read back by alias as plain Column objects. An entry whose Column
            // is the very instance tableMain.Day (ReferenceEquals, not a name match) is left out,
            // so Day takes part in the inner grouping but is neither selected here nor stored.
            cmdRptColumns.AddRange(groupColumns.Select(c => c).Where(c => !ReferenceEquals(c.Column, tableMain.Day))
                .Select(c => (SqlColumn)new Column(c.AsName ?? c.Name)));
            // Pass-through of each summed metric. Every indexer string must equal an alias given
            // in the inner select, and the sequence must match both that select and the target
            // columns.
            cmdRptColumns.Add(tableRpt["Display"]);
            cmdRptColumns.Add(tableRpt["Click"]);
            cmdRptColumns.Add(tableRpt["Cost"]);
            cmdRptColumns.Add(tableRpt["DownloadFinish"]);
            cmdRptColumns.Add(tableRpt["Active"]);
            cmdRptColumns.Add(tableRpt["Form"]);
            cmdRptColumns.Add(tableRpt["Install"]);
            cmdRptColumns.Add(tableRpt["Register"]);
            cmdRptColumns.Add(tableRpt["Conv"]);
            cmdRptColumns.Add(tableRpt["DeepConv"]);
            cmdRptColumns.Add(tableRpt["UpdateTime"]);
            cmdRptColumns.Add(tableRpt["Share"]);
            cmdRptColumns.Add(tableRpt["Comment"]);
            cmdRptColumns.Add(tableRpt["Like"]);
            cmdRptColumns.Add(tableRpt["Follow"]);
            cmdRptColumns.Add(tableRpt["DownloadStart"]);
            cmdRptColumns.Add(tableRpt["ClickInstall"]);
            cmdRptColumns.Add(tableRpt["AttributionNextDayOpenCnt"]);
            cmdRptColumns.Add(tableRpt["GameAddiction"]);
            cmdRptColumns.Add(tableRpt["PayCount"]);
            cmdRptColumns.Add(tableRpt["LoanCompletion"]);
            cmdRptColumns.Add(tableRpt["PreLoanCredit"]);
            cmdRptColumns.Add(tableRpt["LoanCredit"]);
            cmdRptColumns.Add(tableRpt["InAppUv"]);
            cmdRptColumns.Add(tableRpt["InAppDetailUv"]);
            cmdRptColumns.Add(tableRpt["InAppCart"]);
            cmdRptColumns.Add(tableRpt["InAppPay"]);
            cmdRptColumns.Add(tableRpt["InAppOrder"]);
            cmdRptColumns.Add(tableRpt["Phone"]);
            cmdRptColumns.Add(tableRpt["MapSearch"]);
            cmdRptColumns.Add(tableRpt["Button"]);
            cmdRptColumns.Add(tableRpt["View"]);
            cmdRptColumns.Add(tableRpt["Download"]);
            cmdRptColumns.Add(tableRpt["Qq"]);
            cmdRptColumns.Add(tableRpt["Lottery"]);
            cmdRptColumns.Add(tableRpt["Vote"]);
            cmdRptColumns.Add(tableRpt["Message"]);
            cmdRptColumns.Add(tableRpt["Redirect"]);
            cmdRptColumns.Add(tableRpt["Consult"]);
            cmdRptColumns.Add(tableRpt["Wechat"]);
            cmdRptColumns.Add(tableRpt["PhoneConfirm"]);
            cmdRptColumns.Add(tableRpt["PhoneConnect"]);
            cmdRptColumns.Add(tableRpt["ConsultEffective"]);
            cmdRptColumns.Add(tableRpt["Coupon"]);
            cmdRptColumns.Add(tableRpt["CouponSinglePage"]);
            cmdRptColumns.Add(tableRpt["TotalPlay"]);
            cmdRptColumns.Add(tableRpt["ValidPlay"]);
            cmdRptColumns.Add(tableRpt["Play25FeedBreak"]);
            cmdRptColumns.Add(tableRpt["Play50FeedBreak"]);
            cmdRptColumns.Add(tableRpt["Play75FeedBreak"]);
            cmdRptColumns.Add(tableRpt["Play100FeedBreak"]);
            cmdRptColumns.Add(tableRpt["AveragePlayTimePerPlay"]);
            cmdRptColumns.Add(tableRpt["WifiPlay"]);
            cmdRptColumns.Add(tableRpt["PlayDurationSum"]);
            cmdRptColumns.Add(tableRpt["AdvancedCreativePhoneClick"]);
            cmdRptColumns.Add(tableRpt["AdvancedCreativeCounselClick"]);
            cmdRptColumns.Add(tableRpt["AdvancedCreativeFormClick"]);
            cmdRptColumns.Add(tableRpt["AdvancedCreativeCouponAddition"]);
            cmdRptColumns.Add(tableRpt["HomeVisited"]);
            cmdRptColumns.Add(tableRpt["IesChallengeClick"]);
            cmdRptColumns.Add(tableRpt["IesMusicClick"]);
            cmdRptColumns.Add(tableRpt["LocationClick"]);
            cmdRptColumns.Add(tableRpt["Shopping"]);
            cmdRptColumns.Add(tableRpt["AttributionConvert"]);
            cmdRptColumns.Add(tableRpt["AttributionDeepConvert"]);
            cmdRptColumns.Add(tableRpt["AttributionWechatLogin30dCount"]);
            cmdRptColumns.Add(tableRpt["WechatLoginCount"]);
            cmdRptColumns.Add(tableRpt["LubanLivePayOrderCount"]);
            cmdRptColumns.Add(tableRpt["LubanLiveClickProductCnt"]);
            cmdRptColumns.Add(tableRpt["LubanLiveSlidecartClickCnt"]);
            cmdRptColumns.Add(tableRpt["LubanLiveGiftAmount"]);
            cmdRptColumns.Add(tableRpt["LubanLiveGiftCnt"]);
            cmdRptColumns.Add(tableRpt["LubanLiveShareCnt"]);
            cmdRptColumns.Add(tableRpt["LubanLiveCommentCnt"]);
            cmdRptColumns.Add(tableRpt["LiveFansClubJoinCnt"]);
            cmdRptColumns.Add(tableRpt["LubanLiveFollowCnt"]);
            cmdRptColumns.Add(tableRpt["LiveWatchOneMinuteCount"]);
            cmdRptColumns.Add(tableRpt["LubanLiveEnterCnt"]);
            cmdRptColumns.Add(tableRpt["LubanOrderRoi"]);
            cmdRptColumns.Add(tableRpt["LubanOrderStatAmount"]);
            cmdRptColumns.Add(tableRpt["LubanOrderCnt"]);
            cmdRptColumns.Add(tableRpt["PoiAddressClick"]);
            cmdRptColumns.Add(tableRpt["PoiCollect"]);
            cmdRptColumns.Add(tableRpt["RedirectToShop"]);
            cmdRptColumns.Add(tableRpt["AttributionGamePay7dCount"]);
            cmdRptColumns.Add(tableRpt["AttributionActivePay7dPerCount"]);
            cmdRptColumns.Add(tableRpt["GamePayCount"]);
            cmdRptColumns.Add(tableRpt["WechatFirstPayCount"]);
            cmdRptColumns.Add(tableRpt["AttributionWechatFirstPay30dCount"]);
            cmdRptColumns.Add(tableRpt["WechatPayAmount"]);
            cmdRptColumns.Add(tableRpt["AttributionWechatPay30dAmount"]);
            cmdRptColumns.Add(tableRpt["AttributionWechatPay30dRoi"]);
            cmdRptColumns.Add(tableRpt["PhoneEffective"]);
            cmdRptColumns.Add(tableRpt["AdvancedCreativeFormSubmit"]);
            cmdRptColumns.Add(tableRpt["CardShow"]);
            cmdRptColumns.Add(tableRpt["MessageAction"]);
            cmdRptColumns.Add(tableRpt["ClickLandingPage"]);
            cmdRptColumns.Add(tableRpt["ClickShopwindow"]);
            cmdRptColumns.Add(tableRpt["ClickWebsite"]);
            cmdRptColumns.Add(tableRpt["ClickDownload"]);
            cmdRptColumns.Add(tableRpt["ClickCallDy"]);
            cmdRptColumns.Add(tableRpt["LiveComponentClickCount"]);
            cmdRptColumns.Add(tableRpt["ApprovalCount"]);
            cmdRptColumns.Add(tableRpt["FirstRentalOrderCount"]);
            cmdRptColumns.Add(tableRpt["FirstOrderCount"]);
            cmdRptColumns.Add(tableRpt["CommuteFirstPayCount"]);
            cmdRptColumns.Add(tableRpt["SubmitCertificationCount"]);
            // Rates are percentages: the numerator is wrapped in Column.ToRound, multiplied by 100
            // and divided by the base count. Example: Click 50 and Display 2000 give 50 * 100 /
            // 2000 = 2.5 for CTR.
            cmdRptColumns.Add((Column.ToRound(tableRpt["Click"]) * 100 / tableRpt["Display"]).As("CTR"));
            // Cost per click. Example: Cost 30 over Click 50 gives 0.6.
            cmdRptColumns.Add((Column.ToRound(tableRpt["Cost"]) / tableRpt["Click"]).As("CPC"));
            // Cost per thousand displays. Unlike the other divisors here, Display is passed
            // through Column.To. Example: Cost 30 and Display 2000 give 30 / 2000 * 1000 = 15.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["Cost"]) / Column.To(tableRpt["Display"]) * 1000).As("CPM"));
            // Conversions per hundred clicks. Example: Conv 5 and Click 50 give 10.
            cmdRptColumns.Add((Column.ToRound(tableRpt["Conv"]) * 100 / tableRpt["Click"]).As("ConvRatio"));
            // Each cost-per-result column hands CaseWhen the Cost column plus the condition Conv >
            // 0 joined by & with Cost / Conv, tying the division to a positive count. Example:
            // Cost 30 and Conv 5 give 6. The same pattern repeats for each ...Cost column below
            // with its own count.
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["Conv"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["Conv"])).As("ConvCost"));
            // The Ratio/Cost pairs that follow all use Click as the ratio base and the matching
            // count as the cost divisor.
            cmdRptColumns.Add((Column.ToRound(tableRpt["Active"]) * 100 / tableRpt["Click"]).As("ActiveRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["Active"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["Active"])).As("ActiveCost"));
            cmdRptColumns.Add((Column.ToRound(tableRpt["Register"]) * 100 / tableRpt["Click"]).As("RegisterRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["Register"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["Register"])).As("RegisterCost"));
            // ShoppingRatio and ShoppingCost build on the Shopping total summed in the inner
            // query.
            cmdRptColumns.Add((Column.ToRound(tableRpt["Shopping"]) * 100 / tableRpt["Click"]).As("ShoppingRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["Shopping"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["Shopping"])).As("ShoppingCost"));
            cmdRptColumns.Add((Column.ToRound(tableRpt["DeepConv"]) * 100 / tableRpt["Click"]).As("DeepConvRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["DeepConv"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["DeepConv"])).As("DeepConvCost"));
            // DownloadStart and Download are separate totals, so DownloadStartRatio and
            // DownloadRatio, with their cost columns, are computed independently.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["DownloadStart"]) * 100 / tableRpt["Click"]).As("DownloadStartRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["DownloadStart"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["DownloadStart"])).As("DownloadStartCost"));
            cmdRptColumns.Add((Column.ToRound(tableRpt["Download"]) * 100 / tableRpt["Click"]).As("DownloadRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["Download"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["Download"])).As("DownloadCost"));
            cmdRptColumns.Add((Column.ToRound(tableRpt["Install"]) * 100 / tableRpt["Click"]).As("InstallRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["Install"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["Install"])).As("InstallCost"));
            // AttributionConvertCost and the AttributionDeepConvertCost below it are cost-only; no
            // ratio column sits beside them in the list.
            cmdRptColumns.Add(
                tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["AttributionConvert"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["AttributionConvert"])).As(
                    "AttributionConvertCost"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["AttributionDeepConvert"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["AttributionDeepConvert"])).As(
                    "AttributionDeepConvertCost"));
            // The next-day-open totals come from AttributionNextDayOpenCnt, so the ratio and cost
            // aliases drop the "Cnt" of the source name.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["AttributionNextDayOpenCnt"]) * 100 / tableRpt["Click"]).As(
                    "AttributionNextDayOpenRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                tableRpt["AttributionNextDayOpenCnt"] > 0 &
                (Column.ToRound(tableRpt["Cost"]) / tableRpt["AttributionNextDayOpenCnt"])).As(
                "AttributionNextDayOpenCost"));
            // The alias LubanLivePayOrderStatCost differs from its count column
            // LubanLivePayOrderCount. Its stored target is this.LubanLivePayOrderStatCost, matched
            // by position.
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                tableRpt["LubanLivePayOrderCount"] > 0 &
                (Column.ToRound(tableRpt["Cost"]) / tableRpt["LubanLivePayOrderCount"])).As(
                "LubanLivePayOrderStatCost"));
            // Cost-only column for the AttributionGamePay7dCount total.
            // AttributionActivePay7dPerCount, summed above, gets no derived column.
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                tableRpt["AttributionGamePay7dCount"] > 0 &
                (Column.ToRound(tableRpt["Cost"]) / tableRpt["AttributionGamePay7dCount"])).As(
                "AttributionGamePay7dCost"));
            // The alias is spelled GameAddictionRation, the same as its target member.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["GameAddiction"]) * 100 / tableRpt["Click"]).As("GameAddictionRation"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["GameAddiction"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["GameAddiction"])).As("GameAddictionCost"));
            // ActivePayRatio and ActivePayCost take PayCount as their count, even though their
            // names differ from the source column.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["PayCount"]) * 100 / tableRpt["Click"]).As(
                    "ActivePayRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["PayCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["PayCount"])).As(
                    "ActivePayCost"));
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["LoanCompletion"]) * 100 / tableRpt["Click"]).As("LoanCompletionRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["LoanCompletion"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["LoanCompletion"])).As("LoanCompletionCost"));
            // PreLoanCreditCost has no ratio partner; the list moves straight on to
            // LoanCreditRatio.
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["PreLoanCredit"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["PreLoanCredit"])).As("PreLoanCreditCost"));
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["LoanCredit"]) * 100 / tableRpt["Click"]).As("LoanCreditRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["LoanCredit"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["LoanCredit"])).As("LoanCreditCost"));
            // GamePayCost, WechatLoginCost and AttributionWechatLogin30dCost are cost-only
            // columns, each divided by its own count.
            cmdRptColumns.Add(
                tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["GamePayCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["GamePayCount"])).As(
                    "GamePayCost"));
            cmdRptColumns.Add(
                tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["WechatLoginCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["WechatLoginCount"])).As(
                    "WechatLoginCost"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["AttributionWechatLogin30dCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["AttributionWechatLogin30dCount"])).As(
                    "AttributionWechatLogin30dCost"));
            // WechatFirstPayRatio and the 30-day variant below follow the same per-click
            // percentage and guarded cost pattern.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["WechatFirstPayCount"]) * 100 / tableRpt["Click"]).As(
                    "WechatFirstPayRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["WechatFirstPayCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["WechatFirstPayCount"])).As(
                    "WechatFirstPayCost"));
            cmdRptColumns.Add((Column.ToRound(tableRpt["AttributionWechatFirstPay30dCount"]) * 100 /
                               tableRpt["Click"]).As("AttributionWechatFirstPay30dRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["AttributionWechatFirstPay30dCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["AttributionWechatFirstPay30dCount"])).As(
                    "AttributionWechatFirstPay30dCost"));
            // ValidPlayRatio is per click. PlayOverRatio further down uses the same ValidPlay
            // total but divides by TotalPlay.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["ValidPlay"]) * 100 / tableRpt["Click"]).As("ValidPlayRatio"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["ValidPlay"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["ValidPlay"])).As("ValidPlayCost"));
            // The play ratios divide by TotalPlay rather than Click. Example: WifiPlay 30 out of
            // TotalPlay 120 gives 30 * 100 / 120 = 25.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["WifiPlay"]) * 100 / tableRpt["TotalPlay"]).As("WifiPlayRatio"));
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["ValidPlay"]) * 100 / tableRpt["TotalPlay"]).As("PlayOverRatio"));
            // The LiveComponentClickCount rate and cost close the derived list; they are also the
            // last two entries of the target list.
            cmdRptColumns.Add(
                (Column.ToRound(tableRpt["LiveComponentClickCount"]) * 100 / tableRpt["Click"]).As(
                    "LiveComponentClickRate"));
            cmdRptColumns.Add(tableRpt["Cost"].CaseWhen<SqlColumn>(tableRpt["Cost"],
                    tableRpt["LiveComponentClickCount"] > 0 &
                    (Column.ToRound(tableRpt["Cost"]) / tableRpt["LiveComponentClickCount"])).As(
                    "LiveComponentClickCost"));
            // Fixes the outer select list. From here on the order of its entries is what the
            // target list must mirror.
            cmdRpt.Columns =
            cmdRptColumns.ToArray();

            // Columns of this table that receive the outer query's output, in the same order as
            // cmdRpt.Columns after the group columns are inserted at the front. Adding a metric
            // means adding it in four places: the inner SUM, the tableRpt lookup, this list, and,
            // for derived values, the calculation itself.
            var saveColumns =
                new List<SqlColumn>
                {
                    this.Display,
                    this.Click,
                    this.Cost,
                    this.DownloadFinish,
                    this.Active,
                    this.Form,
                    this.Install,
                    this.Register,
                    this.Conv,
                    this.DeepConv,
                    this.UpdateTime,
                    this.Share,
                    this.Comment,
                    this.Like,
                    this.Follow,
                    this.DownloadStart,
                    this.ClickInstall,
                    this.AttributionNextDayOpenCnt,
                    this.GameAddiction,
                    this.PayCount,
                    this.LoanCompletion,
                    this.PreLoanCredit,
                    this.LoanCredit,
                    this.InAppUv,
                    this.InAppDetailUv,
                    this.InAppCart,
                    this.InAppPay,
                    this.InAppOrder,
                    this.Phone,
                    this.MapSearch,
                    this.Button,
                    this.View,
                    this.Download,
                    this.Qq,
                    this.Lottery,
                    this.Vote,
                    this.Message,
                    this.Redirect,
                    this.Consult,
                    this.Wechat,
                    this.PhoneConfirm,
                    this.PhoneConnect,
                    this.ConsultEffective,
                    this.Coupon,
                    this.CouponSinglePage,
                    this.TotalPlay,
                    this.ValidPlay,
                    this.Play25FeedBreak,
                    this.Play50FeedBreak,
                    this.Play75FeedBreak,
                    this.Play100FeedBreak,
                    this.AveragePlayTimePerPlay,
                    this.WifiPlay,
                    this.PlayDurationSum,
                    this.AdvancedCreativePhoneClick,
                    this.AdvancedCreativeCounselClick,
                    this.AdvancedCreativeFormClick,
                    this.AdvancedCreativeCouponAddition,
                    this.HomeVisited,
                    this.IesChallengeClick,
                    this.IesMusicClick,
                    this.LocationClick,
                    this.Shopping,
                    this.AttributionConvert,
                    this.AttributionDeepConvert,
                    this.AttributionWechatLogin30dCount,
                    this.WechatLoginCount,
                    this.LubanLivePayOrderCount,
                    this.LubanLiveClickProductCnt,
                    this.LubanLiveSlidecartClickCnt,
                    this.LubanLiveGiftAmount,
                    this.LubanLiveGiftCnt,
                    this.LubanLiveShareCnt,
                    this.LubanLiveCommentCnt,
                    this.LiveFansClubJoinCnt,
                    this.LubanLiveFollowCnt,
                    this.LiveWatchOneMinuteCount,
                    this.LubanLiveEnterCnt,
                    this.LubanOrderRoi,
                    this.LubanOrderStatAmount,
                    this.LubanOrderCnt,
                    this.PoiAddressClick,
                    this.PoiCollect,
                    this.RedirectToShop,
                    this.AttributionGamePay7dCount,
                    this.AttributionActivePay7dPerCount,
                    this.GamePayCount,
                    this.WechatFirstPayCount,
                    this.AttributionWechatFirstPay30dCount,
                    this.WechatPayAmount,
                    this.AttributionWechatPay30dAmount,
                    this.AttributionWechatPay30dRoi,
                    this.PhoneEffective,
                    this.AdvancedCreativeFormSubmit,
                    this.CardShow,
                    this.MessageAction,
                    this.ClickLandingPage,
                    this.ClickShopwindow,
                    this.ClickWebsite,
                    this.ClickDownload,
                    this.ClickCallDy,
                    this.LiveComponentClickCount,
                    this.ApprovalCount,
                    this.FirstRentalOrderCount,
                    this.FirstOrderCount,
                    this.CommuteFirstPayCount,
                    this.SubmitCertificationCount,
                    this.CTR,
                    this.CPC,
                    this.CPM,
                    this.ConvRatio,
                    this.ConvCost,
                    this.ActiveRatio,
                    this.ActiveCost,
                    this.RegisterRatio,
                    this.RegisterCost,
                    this.ShoppingRatio,
                    this.ShoppingCost,
                    this.DeepConvRatio,
                    this.DeepConvCost,
                    this.DownloadStartRatio,
                    this.DownloadStartCost,
                    this.DownloadRatio,
                    this.DownloadCost,
                    this.InstallRatio,
                    this.InstallCost,
                    this.AttributionConvertCost,
                    this.AttributionDeepConvertCost,
                    this.AttributionNextDayOpenRatio,
                    this.AttributionNextDayOpenCost,
                    this.LubanLivePayOrderStatCost,
                    this.AttributionGamePay7dCost,
                    this.GameAddictionRation,
                    this.GameAddictionCost,
                    this.ActivePayRatio,
                    this.ActivePayCost,
                    this.LoanCompletionRatio,
                    this.LoanCompletionCost,
                    this.PreLoanCreditCost,
                    this.LoanCreditRatio,
                    this.LoanCreditCost,
                    this.GamePayCost,
                    this.WechatLoginCost,
                    this.AttributionWechatLogin30dCost,
                    this.WechatFirstPayRatio,
                    this.WechatFirstPayCost,
                    this.AttributionWechatFirstPay30dRatio,
                    this.AttributionWechatFirstPay30dCost,
                    this.ValidPlayRatio,
                    this.ValidPlayCost,
                    this.WifiPlayRatio,
                    this.PlayOverRatio,
                    this.LiveComponentClickRate,
                    this.LiveComponentClickCost
                };
            // The group columns are put first to line up with the outer select, which also starts
            // with them. Day is excluded here for the same reason as at line 142. The target uses
            // Name, whereas the select side uses AsName ?? Name.
            saveColumns.InsertRange(0, groupColumns.Where(c => !ReferenceEquals(c.Column, tableMain.Day)).Select(c => (SqlColumn)new Column(c.Name)).ToArray());

            // The target list and the outer select are passed together. An insert-select matches
            // columns by position rather than by name, so an entry missing or extra on either side
            // moves every later value into the wrong column or makes the statement fail.
            Command cmdInsertSelect = this.InsertSelect(saveColumns.ToArray(), cmdRpt);

            // this.Delete() is built with no condition passed here. Placed ahead of the insert, it
            // makes the run replace this table's rows with the fresh result instead of adding to
            // them.
            Command command = this.Delete();

            // Both commands go to one ExecuteNonQuery call against dbIndex, delete first and
            // insert second. Swapping the order would remove the rows that were just inserted.
            Operation.ExecuteNonQuery(dbIndex, command, cmdInsertSelect);
            // Written only once execution has returned, so an exception from ExecuteNonQuery
            // leaves the old _nameMap value in place for this dbIndex. The key is dbIndex
            // concatenated with an empty string, that is, its string form.
            _nameMap[dbIndex + ""] = strSelect;
            // The assignment inside the return stores Completion in SelectState and returns that
            // same value, so the caller and later reads of the property agree.
            return this.SelectState = SelectState.Completion;
        }
    }
}
