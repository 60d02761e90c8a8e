/*
 * Writes feed idea data and per-day idea reports to the database through the FeedBaiduFeed table
 * helpers. An update turns each IdeaBfInfo into two parameter sets, one for the Idea table and one
 * for the IdeaList table, and executes all the resulting update commands together through
 * Operation.ExecuteNonQuery. Report insertion builds an IdeaList row and a report row for each
 * IdeaBfReport. It insert-ignores the IdeaList rows first and only then inserts the report rows.
 * Both Build methods return the main parameter set and hand back the IdeaList set through an out
 * parameter, so each caller must keep both.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Baidu;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using Material = QuaveNor.Baidu.Feed.Model.Material;

namespace QuaveNor
{
    public partial class DataMethods
    {
        #region Create

        /// <summary>
        /// Builds one Idea update and one IdeaList update for each element, both filtered on that
        /// element's IdeaId. It returns the single result of executing the whole command array. An
        /// empty input array produces an empty command array, which is still passed to
        /// ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaBfInfo[] infoArray)
        {
            var cmds = new List<Command>();
            foreach (var info in infoArray)
            {
                // Passes true for useDefault, which BuildIdeaParameters forwards unchanged to
                // every Add call for both tables.
                var ideaPms = BuildIdeaParameters(info, out Parameter[] ideaListPms, true);
                // The Idea and IdeaList commands for one element sit next to each other in cmds
                // and are keyed on the same IdeaId.
                cmds.Add(FeedBaiduFeed.Idea.Update(ToDataAuth(auth), ideaPms, FeedBaiduFeed.Idea.IdeaId == info.IdeaId));
                cmds.Add(FeedBaiduFeed.IdeaList.Update(ToDataAuth(auth), ideaListPms, FeedBaiduFeed.IdeaList.IdeaId == info.IdeaId));
            }
            // Returns whatever Operation.ExecuteNonQuery reports for the whole batch, not a count
            // per idea.
            return Operation.ExecuteNonQuery(cmds.ToArray());
        }

        /// <summary>
        /// Splits one IdeaBfInfo into the IdeaList columns, returned through ideaListPms, and the
        /// Idea columns, returned as the result. The Idea columns include the flattened Material
        /// fields. useDefault is handed unchanged to every ParameterArray.Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildIdeaParameters(IdeaBfInfo ideaBfInfo, out Parameter[] ideaListPms, bool useDefault = false)
        {
            //IdeaList
            var ideaListPm = new ParameterArray();
            // The IdeaList set carries PlanId and GroupId alongside IdeaId and Name. Title is
            // appended later, once Material is known to be non-null.
            ideaListPm.Add(FeedBaiduFeed.IdeaList.PlanId, ideaBfInfo.PlanId, useDefault);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.GroupId, ideaBfInfo.GroupId, useDefault);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.IdeaId, ideaBfInfo.IdeaId, useDefault);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.Name, ideaBfInfo.IdeaName, useDefault);

            var ideaPm = new ParameterArray();
            ideaPm.Add(FeedBaiduFeed.Idea.IdeaId, ideaBfInfo.IdeaId, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.MaterialStyle, ideaBfInfo.Materialstyle, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Pause, ideaBfInfo.Pause, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Status, ideaBfInfo.Status, useDefault);
            // The Material object itself is added as a column value here, before the null check
            // below runs.
            ideaPm.Add(FeedBaiduFeed.Idea.Material, ideaBfInfo.Material, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Refusereason, ideaBfInfo.Refusereason, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.IdeaType, ideaBfInfo.IdeaType, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.ShowMt, ideaBfInfo.ShowMt, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.AddTime, ideaBfInfo.AddTime, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Pageid, ideaBfInfo.Pageid, useDefault);
            // Substituting an empty Material keeps every ideaBfInfo.Material read below from
            // throwing on null. It assigns to the caller's object, so the IdeaBfInfo passed in
            // comes back with a non-null Material.
            if (ideaBfInfo.Material == null)
            {
                ideaBfInfo.Material = new Material();
            }
            ideaListPm.Add(FeedBaiduFeed.IdeaList.Title, ideaBfInfo.Material.Title, useDefault);
            // ToArray is taken only after Title has been added; moving it above the Title line
            // would drop Title from the IdeaList update.
            ideaListPms = ideaListPm.ToArray();
            // The remaining Material fields go only into the Idea parameter set, not into
            // IdeaList.
            ideaPm.Add(FeedBaiduFeed.Idea.Brand, ideaBfInfo.Material.Brand, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Subtitle, ideaBfInfo.Material.Subtitle, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.UserPortrait, ideaBfInfo.Material.UserPortrait, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Pictures, ideaBfInfo.Material.Pictures, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.PictureWidth, ideaBfInfo.Material.PictureWidth, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.PictureHeight, ideaBfInfo.Material.PictureHeight, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Url, ideaBfInfo.Material.Url, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.DownloadUrl, ideaBfInfo.Material.DownloadUrl, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Videoid, ideaBfInfo.Material.Videoid, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Poster, ideaBfInfo.Material.Poster, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.VideoText1, ideaBfInfo.Material.VideoText1, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.VideoText2, ideaBfInfo.Material.VideoText2, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.NaUrl, ideaBfInfo.Material.NaUrl, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.MonitorUrl, ideaBfInfo.Material.MonitorUrl, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.ExposureUrl, ideaBfInfo.Material.ExposureUrl, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.BrandEshop, ideaBfInfo.Material.BrandEshop, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.UserPortraitEshop, ideaBfInfo.Material.UserPortraitEshop, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.UrlEshop, ideaBfInfo.Material.UrlEshop, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.IsDeprecatePictureSize, ideaBfInfo.Material.IsDeprecatePictureSize, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.IsDeleteDownloadUrl, ideaBfInfo.Material.IsDeleteDownloadUrl, useDefault);
            ideaPm.Add(FeedBaiduFeed.Idea.Elements, ideaBfInfo.Material.Elements, useDefault);
            return ideaPm.ToArray();
        }

        /// <summary>
        /// 添加数据报表【无判断重复，需要先判断是否存在重复数据】
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArrayEvent(Auth auth, IdeaBfReport[] infoArray)
        {
            // The two lists are filled in step, so index i in each belongs to the same
            // IdeaBfReport.
            var reportPmsList = new List<Parameter[]>();
            var ideaListPmsList = new List<Parameter[]>();
            foreach (var reportInfo in infoArray)
            {
                reportPmsList.Add(BuildIdeaReportParameters(reportInfo, out Parameter[] ideaListPms));
                ideaListPmsList.Add(ideaListPms);
            }

            // Runs the IdeaList insert-ignore first. A negative result makes the method return -1
            // and skip the report insert; otherwise the method returns the report insert's
            // ExecuteNonQuery result.
            return FeedBaiduFeed.IdeaList.InsertIgnore(ToDataAuth(auth), ideaListPmsList.ToArray()).ExecuteNonQuery() < 0 ? -1 : FeedBaiduFeed.IdeaReport.Insert(ToDataAuth(auth), reportPmsList.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// Builds the IdeaList row, returned through pms, and the report row for one IdeaBfReport.
        /// Unlike BuildIdeaParameters it takes no useDefault flag, and its IdeaList set takes Title
        /// directly from IdeaTitle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildIdeaReportParameters(IdeaBfReport reportInfo, out Parameter[] pms)
        {
            //IdeaList Info
            var ideaListPm = new ParameterArray();
            ideaListPm.Add(FeedBaiduFeed.IdeaList.PlanId, reportInfo.PlanId);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.GroupId, reportInfo.GroupId);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.IdeaId, reportInfo.IdeaId);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.Name, reportInfo.IdeaName);
            ideaListPm.Add(FeedBaiduFeed.IdeaList.Title, reportInfo.IdeaTitle);
            pms = ideaListPm.ToArray();

            // GetDate supplies the Day, Year, Month and Week columns, all derived from the single
            // report Date.
            var date = reportInfo.Date.GetDate();
            var reportPm = new ParameterArray();
            // Device is written as 0 for every report row.
            reportPm.Add(FeedBaiduFeed.IdeaReport.Device, 0);
            reportPm.Add(FeedBaiduFeed.IdeaReport.IdeaId, reportInfo.IdeaId);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Day, date.Day);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Year, date.Year);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Month, date.Month);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Week, date.Week);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Display, reportInfo.Display);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Click, reportInfo.Click);
            reportPm.Add(FeedBaiduFeed.IdeaReport.Cost, reportInfo.Cost);
            // CTR is Click divided by Display, for example 25 clicks on 1000 displays gives 0.025.
            // CPC on the next line is Cost divided by Click.
            reportPm.Add(FeedBaiduFeed.IdeaReport.CTR, MyConvert.Division(reportInfo.Click, reportInfo.Display, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.CPC, MyConvert.Division(reportInfo.Cost, reportInfo.Click, 4));
            // CPM multiplies Cost by 1000 before dividing by Display, for example Cost 50 over
            // 2000 displays gives 50000 / 2000 = 25.
            reportPm.Add(FeedBaiduFeed.IdeaReport.CPM, MyConvert.Division(reportInfo.Cost * 1000, reportInfo.Display, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrFormSubmitSuccess, reportInfo.AggrFormSubmitSuccess);
            // Each derived cost below divides Cost by the count on its own line; a zero count goes
            // to MyConvert.Division as the divisor.
            reportPm.Add(FeedBaiduFeed.IdeaReport.FormSubmitCost, MyConvert.Division(reportInfo.Cost, reportInfo.AggrFormSubmitSuccess, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrOrderSubmitSuccess, reportInfo.AggrOrderSubmitSuccess);
            reportPm.Add(FeedBaiduFeed.IdeaReport.OrderSubmitCost, MyConvert.Division(reportInfo.Cost, reportInfo.AggrOrderSubmitSuccess, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrEffectiveConsults, reportInfo.AggrEffectiveConsults);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EffectiveConsultCost, MyConvert.Division(reportInfo.Cost, reportInfo.AggrEffectiveConsults, 4));
            // The source property is HighQualityConsults, while the column names spell it
            // Highquality.
            reportPm.Add(FeedBaiduFeed.IdeaReport.HighqualityConsults, reportInfo.HighQualityConsults);
            reportPm.Add(FeedBaiduFeed.IdeaReport.HighqualityConsultsCost, MyConvert.Division(reportInfo.Cost, reportInfo.HighQualityConsults, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrFormClickSuccess, reportInfo.AggrFormClickSuccess);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrReverseClicks, reportInfo.AggrReverseClicks);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrConcultClicks, reportInfo.AggrConcultClicks);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrPhoneClicks, reportInfo.AggrPhoneClicks);
            reportPm.Add(FeedBaiduFeed.IdeaReport.ActiveConversions, reportInfo.ActiveConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.ActiveCost, MyConvert.Division(reportInfo.Cost, reportInfo.ActiveConversions, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AppRegisterConversions, reportInfo.AppRegisterConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AppRegisterCost, MyConvert.Division(reportInfo.Cost, reportInfo.AppRegisterConversions, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AppPayConversions, reportInfo.AppPayConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AppPayCost, MyConvert.Division(reportInfo.Cost, reportInfo.AppPayConversions, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrPageViews, reportInfo.AggrPageViews);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrTongJiConversions, reportInfo.AggrTongJiConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EffectiveClient, reportInfo.EffectiveClient);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EffectiveClientCost, MyConvert.Division(reportInfo.Cost, reportInfo.EffectiveClient, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.WeiXinCopyConversions, reportInfo.WeixinCopyConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.WeiXinCopyConversionsCost, MyConvert.Division(reportInfo.Cost, reportInfo.WeixinCopyConversions, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcBuy, reportInfo.EcBuy);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcBuyCost, MyConvert.Division(reportInfo.Cost, reportInfo.EcBuy, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcShoppingCart, reportInfo.EcShoppingCart);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcShoppingCartCost, MyConvert.Division(reportInfo.Cost, reportInfo.EcShoppingCart, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcFavorite, reportInfo.EcFavorite);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcFavoriteCost, MyConvert.Division(reportInfo.Cost, reportInfo.EcFavorite, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcPageArrival, reportInfo.EcPageArrival);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcPageArrivalCost, MyConvert.Division(reportInfo.Cost, reportInfo.EcPageArrival, 4));
            // ReserveDownloadConversions is stored without a matching cost column.
            reportPm.Add(FeedBaiduFeed.IdeaReport.ReserveDownloadConversions, reportInfo.ReserveDownloadConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcPaidSuccess, reportInfo.EcPaidSuccess);
            reportPm.Add(FeedBaiduFeed.IdeaReport.EcPaidSuccessCost, MyConvert.Division(reportInfo.Cost, reportInfo.EcPaidSuccess, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.PhoneDialUpConversions, reportInfo.PhoneDialupConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.PhoneDialUpConversionsCost, MyConvert.Division(reportInfo.Cost, reportInfo.PhoneDialupConversions, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.Retentions, reportInfo.Retentions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.RetentionsCost, MyConvert.Division(reportInfo.Cost, reportInfo.Retentions, 4));
            // Reads the Keybehavior property into the KeyBehavior column and derives
            // KeyBehaviorCost from it.
            reportPm.Add(FeedBaiduFeed.IdeaReport.KeyBehavior, reportInfo.Keybehavior);
            reportPm.Add(FeedBaiduFeed.IdeaReport.KeyBehaviorCost, MyConvert.Division(reportInfo.Cost, reportInfo.Keybehavior, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.OrderSubmit, reportInfo.OrderSubmit);
            // OrderSubmit's cost goes to the DeepOrderSubmitCost column. This is separate from
            // OrderSubmitCost above, which divides by AggrOrderSubmitSuccess.
            reportPm.Add(FeedBaiduFeed.IdeaReport.DeepOrderSubmitCost, MyConvert.Division(reportInfo.Cost, reportInfo.OrderSubmit, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrMiniProgramFormSubmit, reportInfo.AggrMiniProgramFormSubmit);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AggrMiniProgramFormSubmitCost, MyConvert.Division(reportInfo.Cost, reportInfo.AggrMiniProgramFormSubmit, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpOrderSuccess, reportInfo.MpOrderSuccess);
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpOrderSuccessCost, MyConvert.Division(reportInfo.Cost, reportInfo.MpOrderSuccess, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpCallButtonClicks, reportInfo.MpCallButtonClicks);
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpCallButtonClicksCost, MyConvert.Division(reportInfo.Cost, reportInfo.MpCallButtonClicks, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpEffectiveConsults, reportInfo.MpEffectiveConsults);
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpEffectiveConsultsCost, MyConvert.Division(reportInfo.Cost, reportInfo.MpEffectiveConsults, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpThreeConsults, reportInfo.MpThreeConsults);
            reportPm.Add(FeedBaiduFeed.IdeaReport.MpThreeConsultsCost, MyConvert.Division(reportInfo.Cost, reportInfo.MpThreeConsults, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.AdvisoryClueCount, reportInfo.AdvisoryClueCount);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AdvisoryClueCountCost, MyConvert.Division(reportInfo.Cost, reportInfo.AdvisoryClueCount, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.DeepPageVisitConversions, reportInfo.DeepPageVisitConversions);
            reportPm.Add(FeedBaiduFeed.IdeaReport.DeepPageVisitConversionsCost, MyConvert.Division(reportInfo.Cost, reportInfo.DeepPageVisitConversions, 4));
            // OcpcTransType is stored as given. The OcpcTrans count itself is stored further down
            // under the Conv column.
            reportPm.Add(FeedBaiduFeed.IdeaReport.OcpcTransType, reportInfo.OcpcTransType);
            // The four play counts and AvgPlayTime are stored as raw values with no derived cost.
            // Only CompletePlayCount gets a cost column.
            reportPm.Add(FeedBaiduFeed.IdeaReport.PlayCount1, reportInfo.PlayCount1);
            reportPm.Add(FeedBaiduFeed.IdeaReport.PlayCount2, reportInfo.PlayCount2);
            reportPm.Add(FeedBaiduFeed.IdeaReport.PlayCount3, reportInfo.PlayCount3);
            reportPm.Add(FeedBaiduFeed.IdeaReport.PlayCount4, reportInfo.PlayCount4);
            reportPm.Add(FeedBaiduFeed.IdeaReport.AvgPlayTime, reportInfo.AvgPlayTime);
            reportPm.Add(FeedBaiduFeed.IdeaReport.CompletePlayCount, reportInfo.CompletePlayCount);
            reportPm.Add(FeedBaiduFeed.IdeaReport.CompletePlayCost, MyConvert.Division(reportInfo.Cost, reportInfo.CompletePlayCount, 4));
            reportPm.Add(FeedBaiduFeed.IdeaReport.Conv, reportInfo.OcpcTrans);
            reportPm.Add(FeedBaiduFeed.IdeaReport.ConvCost, MyConvert.Division(reportInfo.Cost, reportInfo.OcpcTrans, 4));
            // ConvRatio is conversions per hundred clicks, for example 3 conversions over 60
            // clicks gives 3 * 100 / 60 = 5.
            reportPm.Add(FeedBaiduFeed.IdeaReport.ConvRatio, MyConvert.Division(reportInfo.OcpcTrans * 100, reportInfo.Click, 4));
            return reportPm.ToArray();
        }
        #endregion
    }
}
