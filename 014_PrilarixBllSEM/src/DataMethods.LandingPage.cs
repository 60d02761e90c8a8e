/*
 * Turns landing-page report records into database rows, one landing-page row per record plus a
 * supporting row for each level of the account, plan, group, idea, keyword and search-word chain.
 * BuildDatalinkBaseParameters fills ten supporting rows from the fields shared by every report
 * type. Each per-report builder then adds the search-word list row and its own report row.
 * LandingPageEvent runs the landing-page builder over a batch and gathers each kind of row into
 * its own list. It writes the eleven supporting tables in a fixed order and writes the
 * landing-page rows only if every one of those writes passes its check.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.Model;

using Prilarix.Data.V3;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// SEM 常用数据库方法集合
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// Builds the rows for one conversion record the same way BuildLandingPageReportParameters
        /// does for a landing-page record: the ten supporting rows come from
        /// BuildDatalinkBaseParameters, o1 gets the search-word list row, and the return value is
        /// the conversion row. Because the record is passed to BuildDatalinkBaseParameters,
        /// ConvCustomReport must be convertible to DatalinkBaseReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildConvCustomReportParameters(ConvCustomReport o,
            out ParameterArray o1,
            out ParameterArray o2,
            out ParameterArray o3,
            out ParameterArray o4,
            out ParameterArray o5,
            out ParameterArray o6,
            out ParameterArray o7,
            out ParameterArray o8,
            out ParameterArray o9,
            out ParameterArray o91,
            out ParameterArray o92)
        {
            // The language requires every out parameter to be set before return; this call assigns
            // all of them except o1.
            BuildDatalinkBaseParameters(o, out o2, out o3, out o4, out o5, out o6, out o7, out o8, out o9, out o91, out o92);
            // The base builder derives its date parts from the same o.Date, so this row and the
            // supporting rows share Year, Month, Week and Day.
            var date = Prilarix.Data.V3.Tools.GetDate(o.Date); // 获得日期信息

            // Unlike the plan, group, idea and keyword list rows, the search-word list row is also
            // keyed by day and device, and it carries the full id chain from plan to keyword.
            o1 = new ParameterArray();
            o1.Add(ReportTables.SearchwordList.Day, date.Day);
            o1.Add(ReportTables.SearchwordList.Device, o.Device);
            o1.Add(ReportTables.SearchwordList.PlanId, o.PlanId);
            o1.Add(ReportTables.SearchwordList.GroupId, o.GroupId);
            o1.Add(ReportTables.SearchwordList.IdeaId, o.IdeaId);
            o1.Add(ReportTables.SearchwordList.KeywordId, o.KeywordId);
            o1.Add(ReportTables.SearchwordList.Searchword, o.Searchword);

            // The conversion row stores no account, plan or group id; those reach the database
            // only through the supporting rows.
            var output = new ParameterArray();
            output.Add(ReportTables.ConvertCustomReport.Year, date.Year);
            output.Add(ReportTables.ConvertCustomReport.Month, date.Month);
            output.Add(ReportTables.ConvertCustomReport.Day, date.Day);
            output.Add(ReportTables.ConvertCustomReport.Week, date.Week);
            output.Add(ReportTables.ConvertCustomReport.Device, o.Device);
            output.Add(ReportTables.ConvertCustomReport.IdeaId, o.IdeaId);
            output.Add(ReportTables.ConvertCustomReport.KeywordId, o.KeywordId);
            output.Add(ReportTables.ConvertCustomReport.Searchword, o.Searchword);

            // Totals are written as the record holds them; nothing is summed or derived here.
            output.Add(ReportTables.ConvertCustomReport.Dialogue, o.Dialogue);
            output.Add(ReportTables.ConvertCustomReport.TotalDialogue, o.TotalDialogue);
            output.Add(ReportTables.ConvertCustomReport.Guest, o.Guest);
            output.Add(ReportTables.ConvertCustomReport.TotalGuest, o.TotalGuest);
            output.Add(ReportTables.ConvertCustomReport.Fleave, o.Fleave);
            output.Add(ReportTables.ConvertCustomReport.TotalLeave, o.TotalLeave);
            output.Add(ReportTables.ConvertCustomReport.DeepConv, o.DeepConv);

            output.Add(ReportTables.ConvertCustomReport.KfConv1, o.KfConv1);
            output.Add(ReportTables.ConvertCustomReport.KfConv2, o.KfConv2);
            output.Add(ReportTables.ConvertCustomReport.KfConv3, o.KfConv3);
            output.Add(ReportTables.ConvertCustomReport.KfConv4, o.KfConv4);
            output.Add(ReportTables.ConvertCustomReport.KfConv5, o.KfConv5);
            output.Add(ReportTables.ConvertCustomReport.KfConv6, o.KfConv6);

            // ParameterArray must convert to Parameters, which lets the row join a
            // List<Parameters> as LandingPageEvent does.
            return output;
        }

        /// <summary>
        /// Writes a batch of landing-page records to the database chosen by auth. It returns the
        /// landing-page insert's ExecuteNonQuery result, or -1 when a supporting write fails its
        /// check. For example, with two records each of the twelve lists holds two entries, and
        /// every statement carries two rows. A null datas makes the foreach throw. With an empty
        /// batch the statements are still issued, each with an empty row array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LandingPageEvent(QuaveNor.Auth auth, params QuaveNor.Model.LandingPageReport[] datas)
        {
            var list = new List<Parameters>(); // 报告数据

            // Each list gets exactly one entry per record, so index i in every list belongs to
            // datas[i].
            var listSearchWordList = new List<Parameters>();
            var listAccountReport = new List<Parameters>();
            var listPlanList = new List<Parameters>();
            var listPlanReport = new List<Parameters>();
            var listGroupList = new List<Parameters>();
            var listGroupReport = new List<Parameters>();
            var listIdeaList = new List<Parameters>();
            var listIdeaReport = new List<Parameters>();
            var listKeywordList = new List<Parameters>();
            var listKeywordReport = new List<Parameters>();
            var listSearchWordReport = new List<Parameters>();

            foreach (var x in datas)
            {
                // Every call creates new arrays, so no row object is shared between records.
                // Records with the same ids, date and device give identical supporting rows, and
                // duplicates are not removed here.
                list.Add(BuildLandingPageReportParameters(x, out var o1, out var o2, out var o3, out var o4, out var o5, out var o6, out var o7, out var o8, out var o9, out var o91, out var o92));
                listSearchWordList.Add(o1);
                listAccountReport.Add(o2);
                listPlanList.Add(o3);
                listPlanReport.Add(o4);
                listGroupList.Add(o5);
                listGroupReport.Add(o6);
                listIdeaList.Add(o7);
                listIdeaReport.Add(o8);
                listKeywordList.Add(o9);
                listKeywordReport.Add(o91);
                listSearchWordReport.Add(o92);
            }

            // Order: account report first. For plan, group, idea and keyword, the list table is
            // written before its report table, and the search-word list and report come last. The
            // && chain stops at the first statement whose result is not at least zero. The later
            // tables and the landing-page rows are then skipped, and statements already run are
            // not undone by this method. GetDbIndex(auth) is evaluated again for each statement.
            if ((ReportTables.AccountReport.InsertOrIgnore(listAccountReport.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.PlanList.InsertOrIgnore(listPlanList.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.PlanReport.InsertOrIgnore(listPlanReport.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.GroupList.InsertOrIgnore(listGroupList.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.GroupReport.InsertOrIgnore(listGroupReport.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.IdeaList.InsertOrIgnore(listIdeaList.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.IdeaReport.InsertOrIgnore(listIdeaReport.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.KeywordList.InsertOrIgnore(listKeywordList.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.KeywordReport.InsertOrIgnore(listKeywordReport.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.SearchwordList.InsertOrIgnore(listSearchWordList.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u)
                && (ReportTables.SearchwordReport.InsertOrIgnore(listSearchWordReport.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth)) >= 0u))
            {
                // Reached only after all ensure steps pass. Returns whatever ExecuteNonQuery
                // reports for the landing-page rows.
                return ReportTables.LandingPageReport.Insert(list.ToArray())
                .ExecuteNonQuery(GetDbIndex(auth));
            }

            // Reached only when a supporting write failed its check, after any earlier supporting
            // writes have already run.
            return -1;
        }

        /// <summary>
        /// Builds the rows for one landing-page record: BuildDatalinkBaseParameters supplies the
        /// ten supporting rows, o1 gets the search-word list row, and the returned landing-page row
        /// goes into LandingPageEvent's main list. LandingPageReport must be convertible to
        /// DatalinkBaseReport for the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildLandingPageReportParameters(QuaveNor.Model.LandingPageReport o,
            out ParameterArray o1,
            out ParameterArray o2,
            out ParameterArray o3,
            out ParameterArray o4,
            out ParameterArray o5,
            out ParameterArray o6,
            out ParameterArray o7,
            out ParameterArray o8,
            out ParameterArray o9,
            out ParameterArray o91,
            out ParameterArray o92)
        {
            BuildDatalinkBaseParameters(o, out o2, out o3, out o4, out o5, out o6, out o7, out o8, out o9, out o91, out o92);
            var date = Prilarix.Data.V3.Tools.GetDate(o.Date); // 获得日期信息

            // o1 is built here rather than in the base builder; LandingPageEvent writes it after
            // the keyword tables and before the search-word report.
            o1 = new ParameterArray();
            o1.Add(ReportTables.SearchwordList.Day, date.Day);
            o1.Add(ReportTables.SearchwordList.Device, o.Device);
            o1.Add(ReportTables.SearchwordList.PlanId, o.PlanId);
            o1.Add(ReportTables.SearchwordList.GroupId, o.GroupId);
            o1.Add(ReportTables.SearchwordList.IdeaId, o.IdeaId);
            o1.Add(ReportTables.SearchwordList.KeywordId, o.KeywordId);
            o1.Add(ReportTables.SearchwordList.Searchword, o.Searchword);

            // Keyed by the same date parts as the supporting rows plus device, idea, keyword and
            // search word; plan and group ids appear only in the supporting rows.
            var output = new ParameterArray();
            output.Add(ReportTables.LandingPageReport.Year, date.Year);
            output.Add(ReportTables.LandingPageReport.Month, date.Month);
            output.Add(ReportTables.LandingPageReport.Day, date.Day);
            output.Add(ReportTables.LandingPageReport.Week, date.Week);
            output.Add(ReportTables.LandingPageReport.Device, o.Device);
            output.Add(ReportTables.LandingPageReport.IdeaId, o.IdeaId);
            output.Add(ReportTables.LandingPageReport.KeywordId, o.KeywordId);
            output.Add(ReportTables.LandingPageReport.Searchword, o.Searchword);

            // Each counter goes into the column of the same name as the record holds it; no value
            // is checked or combined.
            output.Add(ReportTables.LandingPageReport.ClickWx, o.ClickWx);
            output.Add(ReportTables.LandingPageReport.ClickBtnWx, o.ClickBtnWx);
            output.Add(ReportTables.LandingPageReport.CopyWx, o.CopyWx);
            output.Add(ReportTables.LandingPageReport.OpenWx, o.OpenWx);
            output.Add(ReportTables.LandingPageReport.ScanWx, o.ScanWx);
            output.Add(ReportTables.LandingPageReport.Submit, o.Submit);
            output.Add(ReportTables.LandingPageReport.Phone, o.Phone);
            output.Add(ReportTables.LandingPageReport.Download, o.Download);

            output.Add(ReportTables.LandingPageReport.Register, o.Register);
            output.Add(ReportTables.LandingPageReport.Login, o.Login);
            output.Add(ReportTables.LandingPageReport.DialogueZx, o.DialogueZx);
            output.Add(ReportTables.LandingPageReport.Cart, o.Cart);
            output.Add(ReportTables.LandingPageReport.Order, o.Order);
            output.Add(ReportTables.LandingPageReport.Payment, o.Payment);
            output.Add(ReportTables.LandingPageReport.Signup, o.Signup);
            output.Add(ReportTables.LandingPageReport.Activity, o.Activity);

            output.Add(ReportTables.LandingPageReport.TConv1, o.TConv1);
            output.Add(ReportTables.LandingPageReport.TConv2, o.TConv2);
            output.Add(ReportTables.LandingPageReport.TConv3, o.TConv3);

            return output;
        }

        /// <summary>
        /// Builds the ten supporting rows shared by every report type: four list rows that link an
        /// id to its parent ids, and six report rows keyed by date parts, device and that level's
        /// own id. Every report row sets Display, Click, Cost, CPC, CTR and CPM to 0. It carries no
        /// metrics from the record, only the key that places that level on that date and device.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildDatalinkBaseParameters(QuaveNor.Model.DatalinkBaseReport o, out ParameterArray o2, out ParameterArray o3, out ParameterArray o4, out ParameterArray o5, out ParameterArray o6, out ParameterArray o7, out ParameterArray o8, out ParameterArray o9, out ParameterArray o91, out ParameterArray o92)
        {
            var date = Prilarix.Data.V3.Tools.GetDate(o.Date); // 获得日期信息

            // The account is the top of the chain, so its report row is keyed only by account id,
            // date parts and device.
            o2 = new ParameterArray();
            o2.Add(ReportTables.AccountReport.Day, date.Day);
            o2.Add(ReportTables.AccountReport.Week, date.Week);
            o2.Add(ReportTables.AccountReport.Month, date.Month);
            o2.Add(ReportTables.AccountReport.Year, date.Year);
            o2.Add(ReportTables.AccountReport.Device, o.Device);
            o2.Add(ReportTables.AccountReport.AccountId, o.AccountId);

            o2.Add(ReportTables.AccountReport.Display, 0);
            o2.Add(ReportTables.AccountReport.Click, 0);
            o2.Add(ReportTables.AccountReport.Cost, 0);
            o2.Add(ReportTables.AccountReport.CPC, 0);
            o2.Add(ReportTables.AccountReport.CTR, 0);
            o2.Add(ReportTables.AccountReport.CPM, 0);

            // List rows carry no date or device, so records for the same plan on different days
            // produce identical list rows.
            o3 = new ParameterArray();
            o3.Add(ReportTables.PlanList.AccountId, o.AccountId);
            o3.Add(ReportTables.PlanList.PlanId, o.PlanId);

            o4 = new ParameterArray();
            o4.Add(ReportTables.PlanReport.Day, date.Day);
            o4.Add(ReportTables.PlanReport.Week, date.Week);
            o4.Add(ReportTables.PlanReport.Month, date.Month);
            o4.Add(ReportTables.PlanReport.Year, date.Year);
            o4.Add(ReportTables.PlanReport.Device, o.Device);
            o4.Add(ReportTables.PlanReport.PlanId, o.PlanId);

            o4.Add(ReportTables.PlanReport.Display, 0);
            o4.Add(ReportTables.PlanReport.Click, 0);
            o4.Add(ReportTables.PlanReport.Cost, 0);
            o4.Add(ReportTables.PlanReport.CPC, 0);
            o4.Add(ReportTables.PlanReport.CTR, 0);
            o4.Add(ReportTables.PlanReport.CPM, 0);

            // The group list row links a group to its plan only, without the account id.
            o5 = new ParameterArray();
            o5.Add(ReportTables.GroupList.PlanId, o.PlanId);
            o5.Add(ReportTables.GroupList.GroupId, o.GroupId);

            o6 = new ParameterArray();
            o6.Add(ReportTables.GroupReport.Day, date.Day);
            o6.Add(ReportTables.GroupReport.Week, date.Week);
            o6.Add(ReportTables.GroupReport.Month, date.Month);
            o6.Add(ReportTables.GroupReport.Year, date.Year);
            o6.Add(ReportTables.GroupReport.Device, o.Device);
            o6.Add(ReportTables.GroupReport.GroupId, o.GroupId);

            o6.Add(ReportTables.GroupReport.Display, 0);
            o6.Add(ReportTables.GroupReport.Click, 0);
            o6.Add(ReportTables.GroupReport.Cost, 0);
            o6.Add(ReportTables.GroupReport.CPC, 0);
            o6.Add(ReportTables.GroupReport.CTR, 0);
            o6.Add(ReportTables.GroupReport.CPM, 0);

            // The idea and keyword list rows both link to plan and group. Idea and keyword are
            // tied together only in the search-word rows.
            o7 = new ParameterArray();
            o7.Add(ReportTables.IdeaList.PlanId, o.PlanId);
            o7.Add(ReportTables.IdeaList.GroupId, o.GroupId);
            o7.Add(ReportTables.IdeaList.IdeaId, o.IdeaId);

            o8 = new ParameterArray();
            o8.Add(ReportTables.IdeaReport.Day, date.Day);
            o8.Add(ReportTables.IdeaReport.Week, date.Week);
            o8.Add(ReportTables.IdeaReport.Month, date.Month);
            o8.Add(ReportTables.IdeaReport.Year, date.Year);
            o8.Add(ReportTables.IdeaReport.Device, o.Device);
            o8.Add(ReportTables.IdeaReport.IdeaId, o.IdeaId);

            o8.Add(ReportTables.IdeaReport.Display, 0);
            o8.Add(ReportTables.IdeaReport.Click, 0);
            o8.Add(ReportTables.IdeaReport.Cost, 0);
            o8.Add(ReportTables.IdeaReport.CPC, 0);
            o8.Add(ReportTables.IdeaReport.CTR, 0);
            o8.Add(ReportTables.IdeaReport.CPM, 0);

            o9 = new ParameterArray();
            o9.Add(ReportTables.KeywordList.PlanId, o.PlanId);
            o9.Add(ReportTables.KeywordList.GroupId, o.GroupId);
            o9.Add(ReportTables.KeywordList.KeywordId, o.KeywordId);

            o91 = new ParameterArray();
            o91.Add(ReportTables.KeywordReport.Day, date.Day);
            o91.Add(ReportTables.KeywordReport.Week, date.Week);
            o91.Add(ReportTables.KeywordReport.Month, date.Month);
            o91.Add(ReportTables.KeywordReport.Year, date.Year);
            o91.Add(ReportTables.KeywordReport.Device, o.Device);
            o91.Add(ReportTables.KeywordReport.KeywordId, o.KeywordId);

            o91.Add(ReportTables.KeywordReport.Display, 0);
            o91.Add(ReportTables.KeywordReport.Click, 0);
            o91.Add(ReportTables.KeywordReport.Cost, 0);
            o91.Add(ReportTables.KeywordReport.CPC, 0);
            o91.Add(ReportTables.KeywordReport.CTR, 0);
            o91.Add(ReportTables.KeywordReport.CPM, 0);

            // This is the only supporting report row keyed by more than one id: keyword, idea and
            // search word together with date parts and device.
            o92 = new ParameterArray();
            o92.Add(ReportTables.SearchwordReport.Day, date.Day);
            o92.Add(ReportTables.SearchwordReport.Week, date.Week);
            o92.Add(ReportTables.SearchwordReport.Month, date.Month);
            o92.Add(ReportTables.SearchwordReport.Year, date.Year);
            o92.Add(ReportTables.SearchwordReport.Device, o.Device);

            o92.Add(ReportTables.SearchwordReport.KeywordId, o.KeywordId);
            o92.Add(ReportTables.SearchwordReport.IdeaId, o.IdeaId);
            o92.Add(ReportTables.SearchwordReport.Searchword, o.Searchword);

            o92.Add(ReportTables.SearchwordReport.Display, 0);
            o92.Add(ReportTables.SearchwordReport.Click, 0);
            o92.Add(ReportTables.SearchwordReport.Cost, 0);
            o92.Add(ReportTables.SearchwordReport.CPC, 0);
            o92.Add(ReportTables.SearchwordReport.CTR, 0);
            o92.Add(ReportTables.SearchwordReport.CPM, 0);
        }
    }
}
