/*
 * Turns batches of HuiChuan ad-group conversion, custom-conversion and landing-page statistics
 * into database rows, per hour or per province and city. Each public *Event method takes an Auth
 * and a params array of reports, and passes each report to a private Build* helper. That helper
 * returns one statistics row and fills three supporting rows: account report, group list and group
 * report. The supporting rows go in first with InsertOrIgnore, and the statistics rows are
 * inserted only when all three of those calls return non-negative results. BuildBaseReportWhere
 * separately builds ten parameter sets for one DatalinkBaseReport, from account level down to
 * search word, with every metric set to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Data.V3;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;

using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region Common Functions
        /// <summary>
        /// Fills ten out parameter sets from one DatalinkBaseReport: a list row and an hour-report
        /// row at each of the group, plan, idea and keyword levels, plus an account hour row and a
        /// search word hour row. Every report row keys on Day, Week, Month and Year from
        /// Tools.GetDate(Report.Date) plus Report.Device, and all of its metric columns are zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildBaseReportWhere(
            DatalinkBaseReport Report,
            out ParameterArray accountHourWhere,
            out ParameterArray groupListWhere, 
            out ParameterArray groupReportHourWhere,
            out ParameterArray planListWhere,
            out ParameterArray planHourWhere,
            out ParameterArray unitListWhere,
            out ParameterArray unitHourWhere,
            out ParameterArray keywordListWhere,
            out ParameterArray keywordHourWhere,
            out ParameterArray searchwordHourWhere)
        {
            Tools.GetDate(Report.Date);

            // Account hour row: keyed by the date parts, Device and AccountId. It is the only
            // report row here that carries AccountId.
            accountHourWhere = new ParameterArray();
            // Each date column calls Tools.GetDate(Report.Date) again, so all four parts come from
            // the same input date.
            accountHourWhere.Add(HuiChuan.AccountReport.Day, (int?)Tools.GetDate(Report.Date).Day);
            accountHourWhere.Add(HuiChuan.AccountReport.Week, (int?)Tools.GetDate(Report.Date).Week);
            accountHourWhere.Add(HuiChuan.AccountReport.Month, (int?)Tools.GetDate(Report.Date).Month);
            accountHourWhere.Add(HuiChuan.AccountReport.Year, (int?)Tools.GetDate(Report.Date).Year);
            accountHourWhere.Add(HuiChuan.AccountReport.Device, Report.Device);
            accountHourWhere.Add(HuiChuan.AccountReport.AccountId, (long?)Report.AccountId);
            // The six metrics are written as zero, so this row carries keys only and no measured
            // values.
            accountHourWhere.Add(HuiChuan.AccountReport.Display, (int?)(0));
            accountHourWhere.Add(HuiChuan.AccountReport.Click, (int?)(0));
            accountHourWhere.Add(HuiChuan.AccountReport.Cost, (int?)(0));
            accountHourWhere.Add(HuiChuan.AccountReport.CPC, (int?)(0));
            accountHourWhere.Add(HuiChuan.AccountReport.CTR, (int?)(0));
            accountHourWhere.Add(HuiChuan.AccountReport.CPM, (int?)(0));

            // Group list row. The report's PlanId fills the GroupId column here and in every other
            // GroupId column of this method, and Report.GroupId fills the PlanId columns. Keep
            // this mapping when adding fields.
            groupListWhere = new ParameterArray();
            groupListWhere.Add(HuiChuan.GroupList.AccountId, (long?)Report.AccountId);
            groupListWhere.Add(HuiChuan.GroupList.GroupId, (long?)Report.PlanId);

            // Group hour row: keyed by date, Device and Report.PlanId in GroupId, with no
            // AccountId. The metrics are zeroed as above.
            groupReportHourWhere = new ParameterArray();
            groupReportHourWhere.Add(HuiChuan.GroupReport.Day, (int?)Tools.GetDate(Report.Date).Day);
            groupReportHourWhere.Add(HuiChuan.GroupReport.Week, (int?)Tools.GetDate(Report.Date).Week);
            groupReportHourWhere.Add(HuiChuan.GroupReport.Month, (int?)Tools.GetDate(Report.Date).Month);
            groupReportHourWhere.Add(HuiChuan.GroupReport.Year, (int?)Tools.GetDate(Report.Date).Year);
            groupReportHourWhere.Add(HuiChuan.GroupReport.Device, Report.Device);
            groupReportHourWhere.Add(HuiChuan.GroupReport.GroupId, (long?)Report.PlanId);
            groupReportHourWhere.Add(HuiChuan.GroupReport.Display, (int?)(0));
            groupReportHourWhere.Add(HuiChuan.GroupReport.Click, (int?)(0));
            groupReportHourWhere.Add(HuiChuan.GroupReport.Cost, (int?)(0));
            groupReportHourWhere.Add(HuiChuan.GroupReport.CPC, (int?)(0));
            groupReportHourWhere.Add(HuiChuan.GroupReport.CTR, (int?)(0));
            groupReportHourWhere.Add(HuiChuan.GroupReport.CPM, (int?)(0));

            // Plan list row: GroupId takes Report.PlanId and PlanId takes Report.GroupId,
            // following the same swapped mapping as the group row.
            planListWhere = new ParameterArray();
            planListWhere.Add(HuiChuan.PlanList.GroupId, (long?)Report.PlanId);
            planListWhere.Add(HuiChuan.PlanList.PlanId, (long?)Report.GroupId);

            // Plan hour row, keyed by Report.GroupId in the PlanId column together with date and
            // Device.
            planHourWhere = new ParameterArray();
            planHourWhere.Add(HuiChuan.PlanReport.Day, (int?)Tools.GetDate(Report.Date).Day);
            planHourWhere.Add(HuiChuan.PlanReport.Week, (int?)Tools.GetDate(Report.Date).Week);
            planHourWhere.Add(HuiChuan.PlanReport.Month, (int?)Tools.GetDate(Report.Date).Month);
            planHourWhere.Add(HuiChuan.PlanReport.Year, (int?)Tools.GetDate(Report.Date).Year);
            planHourWhere.Add(HuiChuan.PlanReport.Device, Report.Device);
            planHourWhere.Add(HuiChuan.PlanReport.PlanId, (long?)Report.GroupId);
            planHourWhere.Add(HuiChuan.PlanReport.Display, (int?)(0));
            planHourWhere.Add(HuiChuan.PlanReport.Click, (int?)(0));
            planHourWhere.Add(HuiChuan.PlanReport.Cost, (int?)(0));
            planHourWhere.Add(HuiChuan.PlanReport.CPC, (int?)(0));
            planHourWhere.Add(HuiChuan.PlanReport.CTR, (int?)(0));
            planHourWhere.Add(HuiChuan.PlanReport.CPM, (int?)(0));

            // The unit list row uses IdeaList columns and adds Report.IdeaId to the two swapped
            // ids.
            unitListWhere = new ParameterArray();
            unitListWhere.Add(HuiChuan.IdeaList.GroupId, (long?)Report.PlanId);
            unitListWhere.Add(HuiChuan.IdeaList.PlanId, (long?)Report.GroupId);
            unitListWhere.Add(HuiChuan.IdeaList.IdeaId, (long?)Report.IdeaId);

            // The unit hour row is an IdeaReport row keyed only by IdeaId, date and Device. It
            // holds no group or plan id.
            unitHourWhere = new ParameterArray();
            unitHourWhere.Add(HuiChuan.IdeaReport.Day, (int?)Tools.GetDate(Report.Date).Day);
            unitHourWhere.Add(HuiChuan.IdeaReport.Week, (int?)Tools.GetDate(Report.Date).Week);
            unitHourWhere.Add(HuiChuan.IdeaReport.Month, (int?)Tools.GetDate(Report.Date).Month);
            unitHourWhere.Add(HuiChuan.IdeaReport.Year, (int?)Tools.GetDate(Report.Date).Year);
            unitHourWhere.Add(HuiChuan.IdeaReport.Device, Report.Device);
            unitHourWhere.Add(HuiChuan.IdeaReport.IdeaId, (long?)Report.IdeaId);
            unitHourWhere.Add(HuiChuan.IdeaReport.Display, (int?)(0));
            unitHourWhere.Add(HuiChuan.IdeaReport.Click, (int?)(0));
            unitHourWhere.Add(HuiChuan.IdeaReport.Cost, (int?)(0));
            unitHourWhere.Add(HuiChuan.IdeaReport.CPC, (int?)(0));
            unitHourWhere.Add(HuiChuan.IdeaReport.CTR, (int?)(0));
            unitHourWhere.Add(HuiChuan.IdeaReport.CPM, (int?)(0));

            // Keyword list row: the same swapped group and plan ids plus Report.KeywordId.
            keywordListWhere = new ParameterArray();
            keywordListWhere.Add(HuiChuan.KeywordList.GroupId, (long?)Report.PlanId);
            keywordListWhere.Add(HuiChuan.KeywordList.PlanId, (long?)Report.GroupId);
            keywordListWhere.Add(HuiChuan.KeywordList.KeywordId, (long?)Report.KeywordId);

            // Keyword hour row, keyed by KeywordId, date and Device only.
            keywordHourWhere = new ParameterArray();
            keywordHourWhere.Add(HuiChuan.KeywordReport.Day, (int?)Tools.GetDate(Report.Date).Day);        // 日
            keywordHourWhere.Add(HuiChuan.KeywordReport.Week, (int?)Tools.GetDate(Report.Date).Week);      // 周
            keywordHourWhere.Add(HuiChuan.KeywordReport.Month, (int?)Tools.GetDate(Report.Date).Month);      // 月
            keywordHourWhere.Add(HuiChuan.KeywordReport.Year, (int?)Tools.GetDate(Report.Date).Year);       // 年
            keywordHourWhere.Add(HuiChuan.KeywordReport.Device, Report.Device);    // 终端
            keywordHourWhere.Add(HuiChuan.KeywordReport.KeywordId, (long?)Report.KeywordId);    // 关键词ID
            keywordHourWhere.Add(HuiChuan.KeywordReport.Display, (int?)(0));       // 展现数
            keywordHourWhere.Add(HuiChuan.KeywordReport.Click, (int?)(0));         // 点击数
            keywordHourWhere.Add(HuiChuan.KeywordReport.Cost, (int?)(0));          // 消费(分)
            keywordHourWhere.Add(HuiChuan.KeywordReport.CPC, (int?)(0));           // 平均点击花费(分)
            keywordHourWhere.Add(HuiChuan.KeywordReport.CTR, (int?)(0));           // 平均点击比率
            keywordHourWhere.Add(HuiChuan.KeywordReport.CPM, (int?)(0));           // 千次展现平均消费(分)

            // Search word hour row. Its key combines KeywordId, IdeaId and the Searchword text, so
            // two reports differing only in search term give separate rows.
            searchwordHourWhere = new ParameterArray();
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Day, (int?)Tools.GetDate(Report.Date).Day);        // 日
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Week, (int?)Tools.GetDate(Report.Date).Week);      // 周
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Month, (int?)Tools.GetDate(Report.Date).Month);      // 月
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Year, (int?)Tools.GetDate(Report.Date).Year);       // 年
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Device, Report.Device);    // 终端
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.KeywordId, (long?)Report.KeywordId);      // 关键词ID
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.IdeaId, (long?)Report.IdeaId);        // 创意ID
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Searchword, Report.Searchword);   // 搜索词
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Display, (int?)(0));       // 展现数
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Click, (int?)(0));         // 点击数
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.Cost, (int?)(0));          // 消费(分)
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.CPC, (int?)(0));           // 平均点击花费(分)
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.CTR, (int?)(0));           // 平均点击比率
            searchwordHourWhere.Add(HuiChuan.SearchwordReport.CPM, (int?)(0));           // 千次展现平均消费(分)
            return;
        }
        #endregion
        #region ConvGroupHourReportEvent
        /// <summary>
        /// Writes a batch of hourly group conversion reports. It returns the result of the
        /// conversion insert, or -1 when any of the three supporting writes returns a negative
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvGroupHourReportEvent(Auth auth, params ConvPlanHourReport[] datas)
        {
            // The four lists stay index-aligned: entry i in each list comes from datas[i], in
            // input order. An explicitly null datas array throws at the foreach, and an empty one
            // still reaches every database call with empty arrays.
            var DataParametersItems = new List<Parameters>();
            var AccountReportItems = new List<Parameters>();
            var GroupListItems = new List<Parameters>();
            var GroupReportItems = new List<Parameters>();
            foreach (var Report in datas)
            {
                ParameterArray AccountReportInsert;
                ParameterArray GroupListInsert;
                ParameterArray GroupReportInsert;
                // A single builder call yields the conversion row and fills the three out rows, so
                // each report adds exactly one entry to each list.
                DataParametersItems.Add(BuildConvGroupHourParameters(Report, out AccountReportInsert, out GroupListInsert, out GroupReportInsert));
                AccountReportItems.Add(AccountReportInsert);
                GroupListItems.Add(GroupListInsert);
                GroupReportItems.Add(GroupReportInsert);
            }

            // The && chain runs the account, group list and group hour writes in that order. If
            // one returns a negative value, the later writes and the conversion insert are
            // skipped. GetAuthIndex(auth) is called for every statement, so all of them use the
            // same auth.
            if (HuiChuan.AccountReportHour.InsertOrIgnore(AccountReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupList.InsertOrIgnore(GroupListItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupReportHour.InsertOrIgnore(GroupReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0
                )
            {
                // Reached only when all three supporting writes returned at least zero. The
                // conversion rows use Insert rather than InsertOrIgnore, and only this call's
                // result is returned; the counts from the earlier writes are dropped.
                return HuiChuan.ConvertReportGroupHourBase.Insert(DataParametersItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth));
            }
            // No conversion row was written on this path.
            return -1;
        }
        /// <summary>
        /// Builds one ConvertReportGroupHourBase row and passes the three supporting rows back
        /// through the out parameters. Example: a report with Hour 14, PlanId 7 and Conv 3 gives a
        /// row with Hour 14, GroupId 7, Device 0 and Conv 3, plus the date parts of Report.Date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvGroupHourParameters(
            ConvPlanHourReport Report,
            out ParameterArray accountHourReport,
            out ParameterArray groupListWhere,
            out ParameterArray groupReportHourParameters)
        {
            // BuildHourReportParameters fills all three out rows. This method adds nothing to them
            // and builds only the conversion row.
            BuildHourReportParameters(Report, out accountHourReport, out groupListWhere, out groupReportHourParameters);
            // Tools.GetDate is called once here, and its Year, Month, Day and Week all feed the
            // row.
            var Date = Tools.GetDate(Report.Date);
            var dataParameters = new ParameterArray();
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Year, (int?)Date.Year);
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Month, (int?)Date.Month);
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Day, (int?)Date.Day);
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Week, (int?)Date.Week);
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Hour, (int?)Report.Hour);
            // As in BuildBaseReportWhere, the report's PlanId lands in the GroupId column.
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.GroupId, (long?)Report.PlanId);
            // Device is always written as 0 in these rows; no device value is read from the
            // report.
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Device, (int?)(0));
            dataParameters.Add(HuiChuan.ConvertReportGroupHourBase.Conv, (int?)Report.Conv);
            return dataParameters;
        }

        #endregion

        #region ConvCustomGroupHourReportEvent
        /// <summary>
        /// Same flow as ConvGroupHourReportEvent, but for custom conversion reports. The final
        /// statistics insert targets ConvertCustomReportGroupHourBase, and the result is that
        /// insert's count or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvCustomGroupHourReportEvent(Auth auth, params ConvCustomPlanHourReport[] datas)
        {
            var DataParametersItems = new List<Parameters>();
            var AccountReportItems = new List<Parameters>();
            var GroupListItems = new List<Parameters>();
            var GroupReportItems = new List<Parameters>();
            foreach (var Report in datas)
            {
                ParameterArray AccountReportInsert;
                ParameterArray GroupListInsert;
                ParameterArray GroupReportInsert;
                // Each report contributes one custom row and one entry to each of the three
                // supporting lists, with the lists staying aligned by index.
                DataParametersItems.Add(BuildConvCustomGroupHourParameters(Report, out AccountReportInsert, out GroupListInsert, out GroupReportInsert));
                AccountReportItems.Add(AccountReportInsert);
                GroupListItems.Add(GroupListInsert);
                GroupReportItems.Add(GroupReportInsert);
            }
            
            // Same ordered, short-circuiting prerequisite writes as the plain conversion path,
            // using the same hour tables and GroupList.
            if (HuiChuan.AccountReportHour.InsertOrIgnore(AccountReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupList.InsertOrIgnore(GroupListItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupReportHour.InsertOrIgnore(GroupReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0
                )
            {
                // The custom rows are written with Insert only after the three supporting writes
                // succeed.
                return HuiChuan.ConvertCustomReportGroupHourBase.Insert(DataParametersItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth));
            }
            return -1;
        }
        /// <summary>
        /// Builds one custom conversion hour row. The supporting rows again come from
        /// BuildHourReportParameters, and Device is again fixed at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvCustomGroupHourParameters(
            ConvCustomPlanHourReport Report,
            out ParameterArray accountHourReport,
            out ParameterArray groupListWhere,
            out ParameterArray groupReportHourParameters)
        {
            BuildHourReportParameters(Report, out accountHourReport, out groupListWhere, out groupReportHourParameters);
            var Date = Tools.GetDate(Report.Date);
            var dataParameters = new ParameterArray();
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Year, (int?)Date.Year);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Month, (int?)Date.Month);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Day, (int?)Date.Day);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Week, (int?)Date.Week);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Hour, (int?)Report.Hour);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Device, (int?)(0));
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.GroupId, (long?)Report.PlanId);
            // Dialogue, Guest, Fleave and DeepConv are written as long?, while the KfConv1 to
            // KfConv4 counters below are int?.
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Dialogue, (long?)Report.Dialogue);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Guest, (long?)Report.Guest);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.Fleave, (long?)Report.Fleave);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.DeepConv, (long?)Report.DeepConv);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.KfConv1, (int?)Report.KfConv1);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.KfConv2, (int?)Report.KfConv2);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.KfConv3, (int?)Report.KfConv3);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupHourBase.KfConv4, (int?)Report.KfConv4);
            return dataParameters;
        }

        #endregion

        #region LandingPageGroupHourReportEvent
        /// <summary>
        /// Landing-page variant of the hourly flow. Its statistics rows go to
        /// LandingPageReportGroupHourBase, and it returns that insert's result or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Int32 LandingPageGroupHourReportEvent(Auth auth, params LandingPagePlanHourReport[] datas)
        {
            var DataParametersItems = new List<Parameters>();
            var AccountReportItems = new List<Parameters>();
            var GroupListItems = new List<Parameters>();
            var GroupReportItems = new List<Parameters>();
            foreach (var Report in datas)
            {
                ParameterArray AccountReportInsert;
                ParameterArray GroupListInsert;
                ParameterArray GroupReportInsert;
                // One landing-page row per report, with the three supporting rows collected in
                // parallel lists.
                DataParametersItems.Add(BuildLandingPageGroupHourParameters(Report, out AccountReportInsert, out GroupListInsert, out GroupReportInsert));
                AccountReportItems.Add(AccountReportInsert);
                GroupListItems.Add(GroupListInsert);
                GroupReportItems.Add(GroupReportInsert);
            }
            
            // Prerequisite writes identical to the other hourly methods. A negative result from
            // any of them stops the chain.
            if (HuiChuan.AccountReportHour.InsertOrIgnore(AccountReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupList.InsertOrIgnore(GroupListItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupReportHour.InsertOrIgnore(GroupReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0
                )
            {
                // The landing-page rows are inserted only after all three supporting writes return
                // at least zero.
                return HuiChuan.LandingPageReportGroupHourBase.Insert(DataParametersItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth));
            }
            return -1;
        }
        /// <summary>
        /// Builds one landing-page hour row: date parts, Hour, Device 0, GroupId from
        /// Report.PlanId, then the report's counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildLandingPageGroupHourParameters(
            LandingPagePlanHourReport Report,
            out ParameterArray accountHourReport,
            out ParameterArray groupListWhere,
            out ParameterArray groupReportHourParameters)
        {
            BuildHourReportParameters(Report, out accountHourReport, out groupListWhere, out groupReportHourParameters);
            var Date = Tools.GetDate(Report.Date);
            var dataParameters = new ParameterArray();
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Year, (int?)Date.Year);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Month, (int?)Date.Month);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Day, (int?)Date.Day);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Week, (int?)Date.Week);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Hour, (int?)Report.Hour);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Device, (int?)(0));
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.GroupId, (long?)Report.PlanId);
            // Each landing-page counter is copied one-to-one from the same-named report field as
            // int?. No totals or rates are derived here.
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.ClickWx, (int?)Report.ClickWx);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.ClickBtnWx, (int?)Report.ClickBtnWx);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.CopyWx, (int?)Report.CopyWx);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.OpenWx, (int?)Report.OpenWx);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.ScanWx, (int?)Report.ScanWx);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Submit, (int?)Report.Submit);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Phone, (int?)Report.Phone);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Download, (int?)Report.Download);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Register, (int?)Report.Register);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Login, (int?)Report.Login);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.DialogueZx, (int?)Report.DialogueZx);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Cart, (int?)Report.Cart);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Order, (int?)Report.Order);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Payment, (int?)Report.Payment);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Signup, (int?)Report.Signup);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.Activity, (int?)Report.Activity);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.TConv1, (int?)Report.TConv1);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.TConv2, (int?)Report.TConv2);
            dataParameters.Add(HuiChuan.LandingPageReportGroupHourBase.TConv3, (int?)Report.TConv3);
            return dataParameters;
        }
        #endregion
        #region ConvGroupCityReportEvent
        /// <summary>
        /// City-level conversion path. It has the same structure as the hourly one, but its account
        /// and group report rows go to the CityRegion tables, while GroupList is shared with the
        /// hourly methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvGroupCityReportEvent(Auth auth, params ConvPlanCityReport[] datas)
        {
            var DataParametersItems = new List<Parameters>();
            var AccountReportItems = new List<Parameters>();
            var GroupListItems = new List<Parameters>();
            var GroupReportItems = new List<Parameters>();
            foreach (var Report in datas)
            {
                ParameterArray AccountReportInsert;
                ParameterArray GroupListInsert;
                ParameterArray GroupReportInsert;
                // The builder fills its out rows through BuildCityReportParameters, so the
                // supporting rows are city-region rows even though the out variables keep the
                // hourly names.
                DataParametersItems.Add(BuildConvGroupCityParameters(Report, out AccountReportInsert, out GroupListInsert, out GroupReportInsert));
                AccountReportItems.Add(AccountReportInsert);
                GroupListItems.Add(GroupListInsert);
                GroupReportItems.Add(GroupReportInsert);
            }
            // The chain runs AccountReportCityRegion, then GroupList, then GroupReportCityRegion,
            // and a negative result from any one skips the rest.
            if (HuiChuan.AccountReportCityRegion.InsertOrIgnore(AccountReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupList.InsertOrIgnore(GroupListItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupReportCityRegion.InsertOrIgnore(GroupReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0
                )
            {
                // The city conversion rows are written with Insert once the three supporting
                // writes have returned at least zero.
                return HuiChuan.ConvertReportGroupCityBase.Insert(DataParametersItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth));
            }
            return -1;
        }
        /// <summary>
        /// Builds one ConvertReportGroupCityBase row. There is no Hour column; the row is keyed by
        /// date parts, Prov, City, Device 0 and GroupId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvGroupCityParameters(
            ConvPlanCityReport Report,
            out ParameterArray accountHourReport,
            out ParameterArray groupListWhere,
            out ParameterArray groupReportHourParameters)
        {
            // BuildCityReportParameters supplies all three supporting rows, despite the out
            // parameters' hour names.
            BuildCityReportParameters(Report, out accountHourReport, out groupListWhere, out groupReportHourParameters);
            var Date = Tools.GetDate(Report.Date);
            var dataParameters = new ParameterArray();
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Year, (int?)Date.Year);
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Month, (int?)Date.Month);
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Day, (int?)Date.Day);
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Week, (int?)Date.Week);
            // Prov and City are copied as int?, so each province and city pair in the batch
            // becomes its own row.
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Prov, (int?)Report.Prov);
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.City, (int?)Report.City);
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Device, (int?)(0));
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.GroupId, (long?)Report.PlanId);
            dataParameters.Add(HuiChuan.ConvertReportGroupCityBase.Conv, (int?)Report.Conv);
            return dataParameters;
        }

        #endregion

        #region ConvCustomGroupCityReportEvent
        /// <summary>
        /// Custom conversion by city: the prerequisite writes of the city path, then a final insert
        /// into ConvertCustomReportGroupCityBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvCustomGroupCityReportEvent(Auth auth, params ConvCustomPlanCityReport[] datas)
        {
            var DataParametersItems = new List<Parameters>();
            var AccountReportItems = new List<Parameters>();
            var GroupListItems = new List<Parameters>();
            var GroupReportItems = new List<Parameters>();
            foreach (var Report in datas)
            {
                ParameterArray AccountReportInsert;
                ParameterArray GroupListInsert;
                ParameterArray GroupReportInsert;
                // Builds one custom city row per report and collects its three supporting rows in
                // aligned lists.
                DataParametersItems.Add(BuildConvCustomGroupCityParameters(Report, out AccountReportInsert, out GroupListInsert, out GroupReportInsert));
                AccountReportItems.Add(AccountReportInsert);
                GroupListItems.Add(GroupListInsert);
                GroupReportItems.Add(GroupReportInsert);
            }
            // Same ordered, short-circuiting writes to the city-region account table, GroupList
            // and the city-region group table.
            if (HuiChuan.AccountReportCityRegion.InsertOrIgnore(AccountReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupList.InsertOrIgnore(GroupListItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0 &&
                HuiChuan.GroupReportCityRegion.InsertOrIgnore(GroupReportItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth)) >= 0
                )
            {
                // Returns the count from the custom city insert. This line is reached only if all
                // three earlier writes returned at least zero.
                return HuiChuan.ConvertCustomReportGroupCityBase.Insert(DataParametersItems.ToArray()).ExecuteNonQuery(GetAuthIndex(auth));
            }
            return -1;
        }
        /// <summary>
        /// Builds one custom conversion city row from the report's date, Prov, City and PlanId,
        /// with Device set to 0 and the supporting rows taken from BuildCityReportParameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvCustomGroupCityParameters(
            ConvCustomPlanCityReport Report,
            out ParameterArray accountHourReport,
            out ParameterArray groupListWhere,
            out ParameterArray groupReportHourParameters)
        {
            BuildCityReportParameters(Report, out accountHourReport, out groupListWhere, out groupReportHourParameters);
            var Date = Tools.GetDate(Report.Date);
            var dataParameters = new ParameterArray();
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Year, (int?)Date.Year);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Month, (int?)Date.Month);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Day, (int?)Date.Day);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Week, (int?)Date.Week);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Device, (int?)(0));
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Prov, (int?)Report.Prov);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.City, (int?)Report.City);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.GroupId, (long?)Report.PlanId);
            // Same typing as the hourly custom row: Dialogue, Guest, Fleave and DeepConv as long?,
            // and KfConv1 to KfConv4 as int?.
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Dialogue, (long?)Report.Dialogue);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Guest, (long?)Report.Guest);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.Fleave, (long?)Report.Fleave);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.DeepConv, (long?)Report.DeepConv);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.KfConv1, (int?)Report.KfConv1);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.KfConv2, (int?)Report.KfConv2);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.KfConv3, (int?)Report.KfConv3);
            dataParameters.Add(HuiChuan.ConvertCustomReportGroupCityBase.KfConv4, (int?)Report.KfConv4);
            return dataParameters;
        }
        #endregion
    }
}
