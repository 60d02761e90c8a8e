/*
 * Turns batches of landing-page and hourly report records into database rows for a set of related
 * SEM tables. A builder turns each incoming record into one row for the main table plus rows for
 * supporting list and report tables, and the event method gathers those rows into parallel lists,
 * one per table. The supporting tables are written first with InsertOrIgnore, stopping with -1 as
 * soon as one write returns a negative count. The main table is written last with a plain Insert,
 * and its count is returned. Supporting report rows carry their date, device and id keys with
 * every metric column set to zero.
 */
namespace Prilarix.Data.V3.SEM
{
    using QuaveNor;
    using QuaveNor.Model;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class DataMethods
    {
        /// <summary>
        /// Converts every record in datas into rows for twelve tables and writes them in dependency
        /// order: account, plan, group, idea, keyword, searchword, and the landing-page report
        /// last. It returns -1 if any supporting write reports a negative count; otherwise it
        /// returns the count from the final landing-page insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LandingPageEvent(Auth auth, params LandingPageReport[] datas)//LandingPageReport
        {
            // list1 collects the landing-page rows; list2 through list12 follow the out-parameter
            // order of BuildLandingPageParameters: searchword list, account report, plan list,
            // plan report, group list, group report, idea list, idea report, keyword list, keyword
            // report, searchword report.
            var list1 = new List<Parameters>();
            var list2 = new List<Parameters>();
            var list3 = new List<Parameters>();
            var list4 = new List<Parameters>();
            var list5 = new List<Parameters>();
            var list6 = new List<Parameters>();
            var list7 = new List<Parameters>();
            var list8 = new List<Parameters>();
            var list9 = new List<Parameters>();
            var list10 = new List<Parameters>();
            var list11 = new List<Parameters>();
            var list12 = new List<Parameters>();
            // Each record adds exactly one row to each of the twelve lists, so position i in every
            // list comes from the same input record.
            foreach (LandingPageReport data in datas)
            {
                // The out arguments are matched by position, and every one is a ParameterArray.
                // Reordering the builder's parameters therefore still compiles but sends rows to
                // the wrong tables, so change the signature and this call together.
                list1.Add(this.BuildLandingPageParameters(data, out var _o2, out var _o3, out var _o4, out var _o5, out var _o6, out var _o7, out var _o8, out var _o9, out var _o10, out var _o11, out var _o12));
                list2.Add(_o2);
                list3.Add(_o3);
                list4.Add(_o4);
                list5.Add(_o5);
                list6.Add(_o6);
                list7.Add(_o7);
                list8.Add(_o8);
                list9.Add(_o9);
                list10.Add(_o10);
                list11.Add(_o11);
                list12.Add(_o12);
            }

            // Every statement resolves its target database through GetDbIndex(auth), so all tables
            // in one batch go to the database chosen for that auth. A negative count ends the
            // method at once, and the tables later in this sequence are not written for that
            // batch.
            if (Sem.AccountReport.InsertOrIgnore(list3.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.PlanList.InsertOrIgnore(list4.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.PlanReport.InsertOrIgnore(list5.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.GroupList.InsertOrIgnore(list6.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.GroupReport.InsertOrIgnore(list7.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.IdeaList.InsertOrIgnore(list8.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.IdeaReport.InsertOrIgnore(list9.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.KeywordList.InsertOrIgnore(list10.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.KeywordReport.InsertOrIgnore(list11.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            // The searchword list rows sit in list2 but are written here, after the keyword tables
            // and just before the searchword report, which keeps the dependency order rather than
            // the numeric order of the lists.
            if (Sem.SearchwordList.InsertOrIgnore(list2.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            if (Sem.SearchwordReport.InsertOrIgnore(list12.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            // The main rows use Insert rather than InsertOrIgnore, and their count is returned
            // unchecked. A caller therefore sees -1 for a failed supporting write and otherwise
            // the raw result of this insert.
            return Sem.LandingPageReport.Insert(list1.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
        }
        /// <summary>
        /// Builds the landing-page row for one record and hands back the eleven supporting rows
        /// through out parameters. Ten of them come from FillDatalinkBaseParameters, and the
        /// searchword list row is built here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildLandingPageParameters(LandingPageReport o, out ParameterArray parameterList_Searchword, out ParameterArray parameterList_Account, out ParameterArray parameterList_Plan, out ParameterArray parameterReport_Plan, out ParameterArray parameterList_Group, out ParameterArray parameterReport_Group, out ParameterArray parameterList_Idea, out ParameterArray parameterReport_Idea, out ParameterArray parameterList_Keyword, out ParameterArray parameterReport_Keyword, out ParameterArray parameterReport_Searchword)
        {
            // The record is passed as a DatalinkBaseReport, so the base rows use only the shared
            // fields. The searchword list row is left out of that call and assigned just below,
            // which satisfies the rule that every out parameter is set before the method returns.
            this.FillDatalinkBaseParameters(o, out parameterList_Account, out parameterList_Plan, out parameterReport_Plan, out parameterList_Group, out parameterReport_Group, out parameterList_Idea, out parameterReport_Idea, out parameterList_Keyword, out parameterReport_Keyword, out parameterReport_Searchword);
            // The date is parsed again here for the searchword list and main rows. Because it
            // comes from the same o.Date that the base method uses, all rows built from one record
            // share the same Year, Month, Day and Week values.
            var date1 = Tools.GetDate(o.Date);
            // The searchword list row is keyed by Day, Device and the full plan, group, idea and
            // keyword chain plus the search text. Unlike the report rows, it stores no Year, Month
            // or Week.
            parameterList_Searchword = new ParameterArray();
            parameterList_Searchword.Add(Sem.SearchwordList.Day, date1.Day, false);
            parameterList_Searchword.Add(Sem.SearchwordList.Device, o.Device, false);
            parameterList_Searchword.Add(Sem.SearchwordList.PlanId, o.PlanId, false);
            parameterList_Searchword.Add(Sem.SearchwordList.GroupId, o.GroupId, false);
            parameterList_Searchword.Add(Sem.SearchwordList.IdeaId, o.IdeaId, false);
            parameterList_Searchword.Add(Sem.SearchwordList.KeywordId, o.KeywordId, false);
            parameterList_Searchword.Add(Sem.SearchwordList.Searchword, o.Searchword, false);
            // The main row holds the date parts, device, idea, keyword and search text, followed
            // by the conversion counters copied unchanged from the record. Account, plan and group
            // ids are not stored here, only in the supporting rows.
            var parameterArray = new ParameterArray();
            parameterArray.Add(Sem.LandingPageReport.Year, date1.Year, false);
            parameterArray.Add(Sem.LandingPageReport.Month, date1.Month, false);
            parameterArray.Add(Sem.LandingPageReport.Day, date1.Day, false);
            parameterArray.Add(Sem.LandingPageReport.Week, date1.Week, false);
            parameterArray.Add(Sem.LandingPageReport.Device, o.Device, false);
            parameterArray.Add(Sem.LandingPageReport.IdeaId, o.IdeaId, false);
            parameterArray.Add(Sem.LandingPageReport.KeywordId, o.KeywordId, false);
            parameterArray.Add(Sem.LandingPageReport.Searchword, o.Searchword, false);
            parameterArray.Add(Sem.LandingPageReport.ClickWx, o.ClickWx, false);
            parameterArray.Add(Sem.LandingPageReport.ClickBtnWx, o.ClickBtnWx, false);
            parameterArray.Add(Sem.LandingPageReport.CopyWx, o.CopyWx, false);
            parameterArray.Add(Sem.LandingPageReport.OpenWx, o.OpenWx, false);
            parameterArray.Add(Sem.LandingPageReport.ScanWx, o.ScanWx, false);
            parameterArray.Add(Sem.LandingPageReport.Submit, o.Submit, false);
            parameterArray.Add(Sem.LandingPageReport.Phone, o.Phone, false);
            parameterArray.Add(Sem.LandingPageReport.Download, o.Download, false);
            parameterArray.Add(Sem.LandingPageReport.Register, o.Register, false);
            parameterArray.Add(Sem.LandingPageReport.Login, o.Login, false);
            parameterArray.Add(Sem.LandingPageReport.DialogueZx, o.DialogueZx, false);
            parameterArray.Add(Sem.LandingPageReport.Cart, o.Cart, false);
            parameterArray.Add(Sem.LandingPageReport.Order, o.Order, false);
            parameterArray.Add(Sem.LandingPageReport.Payment, o.Payment, false);
            parameterArray.Add(Sem.LandingPageReport.Signup, o.Signup, false);
            parameterArray.Add(Sem.LandingPageReport.Activity, o.Activity, false);
            parameterArray.Add(Sem.LandingPageReport.TConv1, o.TConv1, false);
            parameterArray.Add(Sem.LandingPageReport.TConv2, o.TConv2, false);
            parameterArray.Add(Sem.LandingPageReport.TConv3, o.TConv3, false);
            return parameterArray;
        }
        /// <summary>
        /// Builds the supporting rows shared by datalink records. Each level below account gets a
        /// list row that links its id to its parents. Each level also gets a report row keyed by
        /// Day, Week, Month, Year, Device and its own id, with Display, Click, Cost, CPC, CTR and
        /// CPM all set to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillDatalinkBaseParameters(DatalinkBaseReport o, out ParameterArray parameterList_Account, out ParameterArray parameterList_Plan, out ParameterArray parameterReport_Plan, out ParameterArray parameterList_Group, out ParameterArray parameterReport_Group, out ParameterArray parameterList_Idea, out ParameterArray parameterReport_Idea, out ParameterArray parameterList_Keyword, out ParameterArray parameterReport_Keyword, out ParameterArray parameterReport_Searchword)//DatalinkBaseReport
        {
            // One date is parsed per record, and every report row built below reads its date
            // columns from it.
            var date1 = Tools.GetDate(o.Date);
            parameterList_Account = new ParameterArray();
            // The account level has no list row; its report row carries AccountId directly and
            // stands in for it.
            parameterList_Account.Add(Sem.AccountReport.Day, date1.Day, false);
            parameterList_Account.Add(Sem.AccountReport.Week, date1.Week, false);
            parameterList_Account.Add(Sem.AccountReport.Month, date1.Month, false);
            parameterList_Account.Add(Sem.AccountReport.Year, date1.Year, false);
            parameterList_Account.Add(Sem.AccountReport.Device, o.Device, false);
            parameterList_Account.Add(Sem.AccountReport.AccountId, o.AccountId, false);
            // The metric columns are filled with zero rather than left out, so each report row is
            // complete with only its key columns taken from the record.
            parameterList_Account.Add(Sem.AccountReport.Display, 0, false);
            parameterList_Account.Add(Sem.AccountReport.Click, 0, false);
            parameterList_Account.Add(Sem.AccountReport.Cost, 0, false);
            parameterList_Account.Add(Sem.AccountReport.CPC, 0, false);
            parameterList_Account.Add(Sem.AccountReport.CTR, 0, false);
            parameterList_Account.Add(Sem.AccountReport.CPM, 0, false);
            // The plan list row ties PlanId to AccountId, which is the only place the account–plan
            // link is recorded for this record.
            parameterList_Plan = new ParameterArray();
            parameterList_Plan.Add(Sem.PlanList.AccountId, o.AccountId, false);
            parameterList_Plan.Add(Sem.PlanList.PlanId, o.PlanId, false);
            parameterReport_Plan = new ParameterArray();
            parameterReport_Plan.Add(Sem.PlanReport.Day, date1.Day, false);
            parameterReport_Plan.Add(Sem.PlanReport.Week, date1.Week, false);
            parameterReport_Plan.Add(Sem.PlanReport.Month, date1.Month, false);
            parameterReport_Plan.Add(Sem.PlanReport.Year, date1.Year, false);
            parameterReport_Plan.Add(Sem.PlanReport.Device, o.Device, false);
            parameterReport_Plan.Add(Sem.PlanReport.PlanId, o.PlanId, false);
            parameterReport_Plan.Add(Sem.PlanReport.Display, 0, false);
            parameterReport_Plan.Add(Sem.PlanReport.Click, 0, false);
            parameterReport_Plan.Add(Sem.PlanReport.Cost, 0, false);
            parameterReport_Plan.Add(Sem.PlanReport.CPC, 0, false);
            parameterReport_Plan.Add(Sem.PlanReport.CTR, 0, false);
            parameterReport_Plan.Add(Sem.PlanReport.CPM, 0, false);
            // The group list row ties GroupId to PlanId; the account is reached through the plan
            // list row.
            parameterList_Group = new ParameterArray();
            parameterList_Group.Add(Sem.GroupList.PlanId, o.PlanId, false);
            parameterList_Group.Add(Sem.GroupList.GroupId, o.GroupId, false);
            parameterReport_Group = new ParameterArray();
            parameterReport_Group.Add(Sem.GroupReport.Day, date1.Day, false);
            parameterReport_Group.Add(Sem.GroupReport.Week, date1.Week, false);
            parameterReport_Group.Add(Sem.GroupReport.Month, date1.Month, false);
            parameterReport_Group.Add(Sem.GroupReport.Year, date1.Year, false);
            parameterReport_Group.Add(Sem.GroupReport.Device, o.Device, false);
            parameterReport_Group.Add(Sem.GroupReport.GroupId, o.GroupId, false);
            parameterReport_Group.Add(Sem.GroupReport.Display, 0, false);
            parameterReport_Group.Add(Sem.GroupReport.Click, 0, false);
            parameterReport_Group.Add(Sem.GroupReport.Cost, 0, false);
            parameterReport_Group.Add(Sem.GroupReport.CPC, 0, false);
            parameterReport_Group.Add(Sem.GroupReport.CTR, 0, false);
            parameterReport_Group.Add(Sem.GroupReport.CPM, 0, false);
            // The idea list row records PlanId, GroupId and IdeaId, so an idea can be found from
            // its plan directly without joining through the group.
            parameterList_Idea = new ParameterArray();
            parameterList_Idea.Add(Sem.IdeaList.PlanId, o.PlanId, false);
            parameterList_Idea.Add(Sem.IdeaList.GroupId, o.GroupId, false);
            parameterList_Idea.Add(Sem.IdeaList.IdeaId, o.IdeaId, false);
            parameterReport_Idea = new ParameterArray();
            parameterReport_Idea.Add(Sem.IdeaReport.Day, date1.Day, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Week, date1.Week, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Month, date1.Month, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Year, date1.Year, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Device, o.Device, false);
            parameterReport_Idea.Add(Sem.IdeaReport.IdeaId, o.IdeaId, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Display, 0, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Click, 0, false);
            parameterReport_Idea.Add(Sem.IdeaReport.Cost, 0, false);
            parameterReport_Idea.Add(Sem.IdeaReport.CPC, 0, false);
            parameterReport_Idea.Add(Sem.IdeaReport.CTR, 0, false);
            parameterReport_Idea.Add(Sem.IdeaReport.CPM, 0, false);
            // The keyword list row has the same shape as the idea list row: PlanId, GroupId and
            // KeywordId.
            parameterList_Keyword = new ParameterArray();
            parameterList_Keyword.Add(Sem.KeywordList.PlanId, o.PlanId, false);
            parameterList_Keyword.Add(Sem.KeywordList.GroupId, o.GroupId, false);
            parameterList_Keyword.Add(Sem.KeywordList.KeywordId, o.KeywordId, false);
            parameterReport_Keyword = new ParameterArray();
            parameterReport_Keyword.Add(Sem.KeywordReport.Day, date1.Day, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Week, date1.Week, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Month, date1.Month, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Year, date1.Year, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Device, o.Device, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.KeywordId, o.KeywordId, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Display, 0, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Click, 0, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.Cost, 0, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.CPC, 0, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.CTR, 0, false);
            parameterReport_Keyword.Add(Sem.KeywordReport.CPM, 0, false);
            // The searchword report row is keyed by KeywordId, IdeaId and the search text as well
            // as date and device. The same text on the same day and device therefore gives a
            // separate row for each keyword and idea pair.
            parameterReport_Searchword = new ParameterArray();
            parameterReport_Searchword.Add(Sem.SearchwordReport.Day, date1.Day, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Week, date1.Week, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Month, date1.Month, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Year, date1.Year, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Device, o.Device, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.KeywordId, o.KeywordId, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.IdeaId, o.IdeaId, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Searchword, o.Searchword, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Display, 0, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Click, 0, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.Cost, 0, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.CPC, 0, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.CTR, 0, false);
            parameterReport_Searchword.Add(Sem.SearchwordReport.CPM, 0, false);
        }
        /// <summary>
        /// Handles hourly plan records. The zeroed PlanReportHour row for each record is written
        /// first with InsertOrIgnore, then the conversion rows are inserted into
        /// ConvertReportPlanHour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkPlanHourReportEvent(Auth auth, params DatalinkPlanHourReport[] datas)//DatalinkPlanHourReport
        {
            // list1 holds the returned conversion rows and list2 holds the PlanReportHour rows
            // from the out parameter; the names do not match the tables, so check them before
            // swapping.
            var list1 = new List<Parameters>();
            var list2 = new List<Parameters>();
            foreach (DatalinkPlanHourReport data in datas)
            {
                list1.Add(this.BuildPlanHourParameters(data, out var parameterArray));
                list2.Add(parameterArray);
            }

            // A negative count from the hour report write returns -1, and no conversion rows are
            // written. Otherwise the insert count of the conversion rows is the result.
            if (Sem.PlanReportHour.InsertOrIgnore(list2.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            return Sem.ConvertReportPlanHour.Insert(list1.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
        }
        /// <summary>
        /// Returns the ConvertReportPlanHour row and passes the PlanReportHour row out. Both share
        /// the date parts, Hour, Device and PlanId, so the two rows for a record line up on the
        /// same key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanHourParameters(DatalinkPlanHourReport o, out ParameterArray parameterList)//DatalinkPlanHourReport
        {
            var date1 = Tools.GetDate(o.Date);
            // The hourly report row zeroes only Display, Click and Cost; CPC, CTR and CPM are not
            // set here, unlike the daily report rows.
            parameterList = new ParameterArray();
            parameterList.Add(Sem.PlanReportHour.Year, date1.Year, false);
            parameterList.Add(Sem.PlanReportHour.Month, date1.Month, false);
            parameterList.Add(Sem.PlanReportHour.Day, date1.Day, false);
            parameterList.Add(Sem.PlanReportHour.Week, date1.Week, false);
            // Hour is copied as given; it is not checked or limited to any range here.
            parameterList.Add(Sem.PlanReportHour.Hour, o.Hour, false);
            parameterList.Add(Sem.PlanReportHour.Device, o.Device, false);
            parameterList.Add(Sem.PlanReportHour.PlanId, o.PlanId, false);
            parameterList.Add(Sem.PlanReportHour.Display, 0, false);
            parameterList.Add(Sem.PlanReportHour.Click, 0, false);
            parameterList.Add(Sem.PlanReportHour.Cost, 0, false);
            // The conversion row repeats the hour key and then copies every conversion counter
            // field by field. A new counter on the record needs its own Add line, or it is never
            // stored.
            var parameterArray = new ParameterArray();
            parameterArray.Add(Sem.ConvertReportPlanHour.Year, date1.Year, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Month, date1.Month, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Day, date1.Day, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Week, date1.Week, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Hour, o.Hour, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Device, o.Device, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.PlanId, o.PlanId, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Conv, o.Conv, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Dialogue, o.Dialogue, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Guest, o.Guest, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Fleave, o.Fleave, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.DeepConv, o.DeepConv, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.InvalidConv, o.InvalidConv, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.KfConv1, o.KfConv1, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.KfConv2, o.KfConv2, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.KfConv3, o.KfConv3, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.KfConv4, o.KfConv4, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.KfConv5, o.KfConv5, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.KfConv6, o.KfConv6, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.ClickWx, o.ClickWx, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.ClickBtnWx, o.ClickBtnWx, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.CopyWx, o.CopyWx, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.OpenWx, o.OpenWx, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.ScanWx, o.ScanWx, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Submit, o.Submit, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Phone, o.Phone, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Download, o.Download, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Register, o.Register, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Login, o.Login, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.DialogueZx, o.DialogueZx, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Cart, o.Cart, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Order, o.Order, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Payment, o.Payment, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Signup, o.Signup, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.Activity, o.Activity, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.TConv1, o.TConv1, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.TConv2, o.TConv2, false);
            parameterArray.Add(Sem.ConvertReportPlanHour.TConv3, o.TConv3, false);
            return parameterArray;
        }
        /// <summary>
        /// Handles hourly account records in the same two-step way as the plan hour method. The row
        /// passed out by BuildAccountHourParameters goes to AccountReportHour with InsertOrIgnore,
        /// and the returned row goes to ConvertReportAccountHour with Insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkAccountHourReportEvent(Auth auth, params DatalinkAccountHourReport[] datas)//DatalinkAccountHourReport
        {
            var list1 = new List<Parameters>();
            var list2 = new List<Parameters>();
            foreach (DatalinkAccountHourReport data in datas)
            {
                list1.Add(this.BuildAccountHourParameters(data, out var parameterArray));
                list2.Add(parameterArray);
            }

            // The -1 return stops the batch before any account conversion rows are inserted,
            // matching the plan hour flow.
            if (Sem.AccountReportHour.InsertOrIgnore(list2.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) < 0) return -1;
            return Sem.ConvertReportAccountHour.Insert(list1.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
        }
    }
}
