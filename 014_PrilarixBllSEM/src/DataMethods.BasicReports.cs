/*
 * Turns batches of advertising report rows into parameter sets and writes them to report tables
 * through the ReportTables query builder, on the database that GetDbIndex picks for the caller's
 * Auth. Each public *Event method loops over its rows and calls a private Build* helper. The
 * helper returns the report-row parameters and, for plan, group, idea and keyword reports, also
 * fills out-parameters for the matching list tables. The method then inserts the list rows first
 * and inserts the report rows only if those earlier calls return a non-negative count, otherwise
 * returning -1. A separate method copies tab definitions into TabsEditor with one INSERT … SELECT.
 */
using System.Linq;
using System.Collections.Generic;

using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{

    public partial class DataMethods
    {
        #region 推广案例

        /// <summary>
        /// Builds a Tabs row from o and, through parr, a TabsList row holding only TabName. A
        /// missing or placeholder colour is replaced with a fixed default, so the Tabs row always
        /// carries a colour value.
        /// </summary>
        private Parameters BuildTabParameters(TabsInfo o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.TabsList.TabName, o.TabName);

            ParameterArray p = new ParameterArray();
            p.Add(ReportTables.Tabs.TabId, o.TabId);
            // A null colour, one whose ToString is empty, or the literal "#0" counts as unset. For
            // example, "#0" stores "rgb(255,176,0)", while "#ff0000" is passed through unchanged.
            if (o.tabColor == null || string.IsNullOrEmpty(o.tabColor.ToString()) || o.tabColor.ToString() == "#0")
            {
                p.Add(ReportTables.Tabs.tabColor, "rgb(255,176,0)");
            }
            else
            {
                p.Add(ReportTables.Tabs.tabColor, o.tabColor);
            }
            p.Add(ReportTables.Tabs.IdType, o.IdType);
            p.Add(ReportTables.Tabs.TabName, o.TabName);
            return p;
        }

        /// <summary>
        /// Copies tab rows from Tabs into TabsEditor and returns the count from ExecuteNonQuery.
        /// With no ids, the select has no filter, so every Tabs row is copied; otherwise only the
        /// listed TabIds are copied.
        /// </summary>
        public int InsertSelectTabsEditEvent(Auth auth, params int[] datas)
        {
            // The five selected expressions match the five TabsEditor target columns by position.
            // The constant 0 from Column.ToValue(0) fills Tag for every copied row, so the order
            // here must stay in step with the column array passed to InsertSelect.
            Command cd = ReportTables.Tabs.Select(ReportTables.Tabs.TabId, ReportTables.Tabs.TabName, ReportTables.Tabs.tabColor, ReportTables.Tabs.IdType, Column.ToValue(0));

            if (datas.Length > 0)
            {
                // Each int id is cast to Value, and the builder's == with the array forms the
                // TabId filter.
                cd.WhereBuilder = ReportTables.Tabs.TabId == datas.Select(m => (Value)m).ToArray();
            }
            return ReportTables.TabsEditor.InsertSelect(new[] { ReportTables.TabsEditor.TabId, ReportTables.TabsEditor.TabName, ReportTables.TabsEditor.tabColor, ReportTables.TabsEditor.IdType, ReportTables.TabsEditor.Tag }, cd).ExecuteNonQuery(this.GetDbIndex(auth));
        }

        /// <summary>
        /// Inserts one AccountReport row per element in a single Insert call and returns its
        /// ExecuteNonQuery result. The platform comes from auth.Plat, while each row's own Plat
        /// goes into the PlatId column.
        /// </summary>
        public int AccountReportEvent(Auth auth, params AccountReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            foreach (AccountReport o in datas)
            {
                ps.Add(this.BuildAccountReportParameters((Prilarix.Common.EPlatform)auth.Plat, o));
            }
            return ReportTables.AccountReport.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
        }

        /// <summary>
        /// Starts from the parameters tableReportEventParamters yields for this table, platform and
        /// row, then appends PlatId and AccountId.
        /// </summary>
        private Parameters BuildAccountReportParameters(EPlatform plat, AccountReport o)
        {
            ParameterArray parr = this.tableReportEventParamters(ReportTables.AccountReport, plat, o);
            parr.Add(ReportTables.AccountReport.PlatId, o.Plat);
            parr.Add(ReportTables.AccountReport.AccountId, o.AccountId);

            return parr;
        }

        /// <summary>
        /// Same single-table flow as AccountReportEvent, but the rows go to the city/region table.
        /// </summary>
        public int AccountRegionReportEvent(Auth auth, params AccountRegionReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            foreach (AccountRegionReport o in datas)
            {
                ps.Add(this.BuildAccountRegionReportParameters((Prilarix.Common.EPlatform)auth.Plat, o));
            }
            return ReportTables.AccountReportCityRegion.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
        }

        /// <summary>
        /// Adds Prov and City on top of the account keys, so each row is keyed by account plus
        /// province and city.
        /// </summary>
        private Parameters BuildAccountRegionReportParameters(EPlatform plat, AccountRegionReport o)
        {
            ParameterArray parr = this.tableReportEventParamters(ReportTables.AccountReportCityRegion, plat, o);
            parr.Add(ReportTables.AccountReportCityRegion.PlatId, o.Plat);
            parr.Add(ReportTables.AccountReportCityRegion.AccountId, o.AccountId);
            parr.Add(ReportTables.AccountReportCityRegion.Prov, o.Prov);
            parr.Add(ReportTables.AccountReportCityRegion.City, o.City);

            return parr;
        }

        /// <summary>
        /// Same single-table flow, writing to the hourly account table.
        /// </summary>
        public int AccountHourReportEvent(Auth auth, params AccountHourReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            foreach (AccountHourReport o in datas)
            {
                ps.Add(this.BuildAccountHourReportParameters((Prilarix.Common.EPlatform)auth.Plat, o));
            }
            return ReportTables.AccountReportHour.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
        }

        /// <summary>
        /// Adds Hour on top of the account keys, which gives one row per account per hour.
        /// </summary>
        private Parameters BuildAccountHourReportParameters(EPlatform plat, AccountHourReport o)
        {
            ParameterArray parr = this.tableReportEventParamters(ReportTables.AccountReportHour, plat, o);
            parr.Add(ReportTables.AccountReportHour.PlatId, o.Plat);
            parr.Add(ReportTables.AccountReportHour.AccountId, o.AccountId);
            parr.Add(ReportTables.AccountReportHour.Hour, o.Hour);

            return parr;
        }

        /// <summary>
        /// Two-step write: the plan names go into PlanList first, then the plan report rows. If the
        /// PlanList call returns a negative value, no report row is written and -1 is returned.
        /// </summary>
        public int PlanReportEvent(Auth auth, params PlanReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psPlan = new List<Parameters>();
            foreach (PlanReport o in datas)
            {
                ParameterArray parr;
                // The out parameter gives the PlanList row for the same element, so ps and psPlan
                // stay index-aligned.
                ps.Add(this.BuildPlanReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psPlan.Add(parr);
            }
            // PlanList uses plain Insert here, unlike the InsertOrIgnore used for IdeaList, so
            // repeated PlanIds depend on how the table and builder handle duplicates.
            int r1 = ReportTables.PlanList.Insert(psPlan.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                return ReportTables.PlanReport.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// Returns the PlanReport row and, through parr, the PlanList row (AccountId, PlanId,
        /// PlanName) taken from the same object.
        /// </summary>
        private Parameters BuildPlanReportParameters(EPlatform plat, PlanReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.PlanList.AccountId, o.AccountId);
            parr.Add(ReportTables.PlanList.PlanId, o.PlanId);
            parr.Add(ReportTables.PlanList.PlanName, o.PlanName);

            // The report row links to its plan only by PlanId; the name is kept only in the list
            // row.
            ParameterArray p = this.tableReportEventParamters(ReportTables.PlanReport, plat, o);
            p.Add(ReportTables.PlanReport.PlanId, o.PlanId);

            return p;
        }

        /// <summary>
        /// Same two-step flow as PlanReportEvent, with the report rows going to the plan
        /// city/region table.
        /// </summary>
        public int PlanRegionReportEvent(Auth auth, params PlanRegionReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psPlan = new List<Parameters>();
            foreach (PlanRegionReport o in datas)
            {
                ParameterArray parr;
                ps.Add(this.BuildPlanRegionReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psPlan.Add(parr);
            }
            int r1 = ReportTables.PlanList.Insert(psPlan.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                return ReportTables.PlanReportCityRegion.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// The PlanList row is built exactly as in BuildPlanReportParameters; the report row adds
        /// Prov and City after PlanId.
        /// </summary>
        private Parameters BuildPlanRegionReportParameters(EPlatform plat, PlanRegionReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.PlanList.AccountId, o.AccountId);
            parr.Add(ReportTables.PlanList.PlanId, o.PlanId);
            parr.Add(ReportTables.PlanList.PlanName, o.PlanName);

            ParameterArray p = this.tableReportEventParamters(ReportTables.PlanReportCityRegion, plat, o);
            p.Add(ReportTables.PlanReportCityRegion.PlanId, o.PlanId);
            p.Add(ReportTables.PlanReportCityRegion.Prov, o.Prov);
            p.Add(ReportTables.PlanReportCityRegion.City, o.City);

            return p;
        }

        /// <summary>
        /// Same two-step flow as PlanReportEvent, with the report rows going to the hourly plan
        /// table.
        /// </summary>
        public int PlanHourReportEvent(Auth auth, params PlanHourReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psPlan = new List<Parameters>();
            foreach (PlanHourReport o in datas)
            {
                ParameterArray parr;
                ps.Add(this.BuildPlanHourReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psPlan.Add(parr);
            }
            int r1 = ReportTables.PlanList.Insert(psPlan.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                return ReportTables.PlanReportHour.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// The PlanList row matches the other plan builders; the report row adds Hour after PlanId.
        /// </summary>
        private Parameters BuildPlanHourReportParameters(EPlatform plat, PlanHourReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.PlanList.AccountId, o.AccountId);
            parr.Add(ReportTables.PlanList.PlanId, o.PlanId);
            parr.Add(ReportTables.PlanList.PlanName, o.PlanName);

            ParameterArray p = this.tableReportEventParamters(ReportTables.PlanReportHour, plat, o);
            p.Add(ReportTables.PlanReportHour.PlanId, o.PlanId);
            p.Add(ReportTables.PlanReportHour.Hour, o.Hour);

            return p;
        }

        /// <summary>
        /// Two-step write: GroupList rows go first, then GroupReport rows. A negative result from
        /// the first call skips the second and returns -1. Despite its name, psPlan here holds
        /// GroupList rows.
        /// </summary>
        public int GroupReportEvent(Auth auth, params GroupReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psPlan = new List<Parameters>();
            foreach (GroupReport o in datas)
            {
                ParameterArray parr;
                ps.Add(this.BuildGroupReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psPlan.Add(parr);
            }
            // Plain Insert into GroupList; the region variant uses InsertOrIgnore for the same
            // table.
            int r1 = ReportTables.GroupList.Insert(psPlan.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                return ReportTables.GroupReport.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// The GroupList row ties GroupId and GroupName to PlanId; the report row carries only
        /// GroupId after the shared parameters.
        /// </summary>
        private Parameters BuildGroupReportParameters(EPlatform plat, GroupReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.GroupList.PlanId, o.PlanId);
            parr.Add(ReportTables.GroupList.GroupId, o.GroupId);
            parr.Add(ReportTables.GroupList.GroupName, o.GroupName);

            ParameterArray p = this.tableReportEventParamters(ReportTables.GroupReport, plat, o);
            p.Add(ReportTables.GroupReport.GroupId, o.GroupId);

            return p;
        }

        /// <summary>
        /// Three-step write: PlanList, then GroupList with InsertOrIgnore, then the city/region
        /// group report. The chain stops and returns -1 at the first negative result. The list
        /// names are crossed: psGroup holds the PlanList rows and psPlan holds the GroupList rows.
        /// </summary>
        public int GroupRegionReportEvent(Auth auth, params GroupRegionReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psPlan = new List<Parameters>();
            List<Parameters> psGroup = new List<Parameters>();
            foreach (GroupRegionReport o in datas)
            {
                ParameterArray parr, tmp;
                // The out arguments map parr to the GroupList row and tmp to the PlanList row, in
                // the builder's parameter order.
                ps.Add(this.BuildGroupRegionReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr, out tmp));
                psGroup.Add(tmp);
                psPlan.Add(parr);
            }
            // psGroup is the list filled from tmp, the PlanList parameters, so this call writes
            // plan names.
            int r1 = ReportTables.PlanList.Insert(psGroup.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                // psPlan is the list filled from parr, the GroupList parameters.
                int r2 = ReportTables.GroupList.InsertOrIgnore(psPlan.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
                if (r2 >= 0)
                {
                    return ReportTables.GroupReportCityRegion.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
                }
            }
            return -1;
        }

        /// <summary>
        /// Produces three parameter sets from one row: groupParr for PlanList (AccountId, PlanId,
        /// PlanName), parr for GroupList (PlanId, GroupId, GroupName), and the returned report row
        /// keyed by GroupId, Prov and City.
        /// </summary>
        private Parameters BuildGroupRegionReportParameters(EPlatform plat, GroupRegionReport o, out ParameterArray parr, out ParameterArray groupParr)
        {
            groupParr = new ParameterArray();
            groupParr.Add(ReportTables.PlanList.AccountId, o.AccountId);
            groupParr.Add(ReportTables.PlanList.PlanId, o.PlanId);
            groupParr.Add(ReportTables.PlanList.PlanName, o.PlanName);

            parr = new ParameterArray();
            parr.Add(ReportTables.GroupList.PlanId, o.PlanId);
            parr.Add(ReportTables.GroupList.GroupId, o.GroupId);
            parr.Add(ReportTables.GroupList.GroupName, o.GroupName);

            ParameterArray p = this.tableReportEventParamters(ReportTables.GroupReportCityRegion, plat, o);
            p.Add(ReportTables.GroupReportCityRegion.GroupId, o.GroupId);
            p.Add(ReportTables.GroupReportCityRegion.Prov, o.Prov);
            p.Add(ReportTables.GroupReportCityRegion.City, o.City);
            return p;
        }

        /// <summary>
        /// Writes IdeaList with InsertOrIgnore, then, if QuaveNor.Config.IsDeWeight is set,
        /// IdeaDescList, then IdeaReport. Any negative step result returns -1 and skips the later
        /// writes.
        /// </summary>
        public int IdeaReportEvent(Auth auth, params IdeaReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psIdea = new List<Parameters>();
            List<Parameters> psDesc = new List<Parameters>();
            foreach (IdeaReport o in datas)
            {
                ParameterArray parr;
                ps.Add(this.BuildIdeaReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psIdea.Add(parr);

                // The flag is read on every iteration, so psDesc is either empty or holds one
                // entry per idea, assuming the setting does not change mid-loop.
                if (QuaveNor.Config.IsDeWeight)
                {
                    psDesc.Add(this.BuildIdeaDescParameters((Prilarix.Common.EPlatform)auth.Plat, o));
                }
            }
            int r1 = ReportTables.IdeaList.InsertOrIgnore(psIdea.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                // When psDesc is empty, the || short-circuits, the IdeaDescList insert is never
                // issued, and the flow goes straight to the report insert.
                if (psDesc.Count <= 0 || ReportTables.IdeaDescList.InsertOrIgnore(psDesc.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) >= 0)
                {
                    return ReportTables.IdeaReport.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
                }
            }
            return -1;
        }

        /// <summary>
        /// The IdeaList row stores title and both descriptions under PlanId, GroupId and IdeaId;
        /// the report row keeps only IdeaId after the shared parameters.
        /// </summary>
        private Parameters BuildIdeaReportParameters(EPlatform plat, IdeaReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.IdeaList.PlanId, o.PlanId);
            parr.Add(ReportTables.IdeaList.GroupId, o.GroupId);
            parr.Add(ReportTables.IdeaList.IdeaId, o.IdeaId);
            parr.Add(ReportTables.IdeaList.Title, o.IdeaTitle);
            parr.Add(ReportTables.IdeaList.Description1, o.IdeaDesc1);
            parr.Add(ReportTables.IdeaList.Description2, o.IdeaDesc2);

            ParameterArray p = this.tableReportEventParamters(ReportTables.IdeaReport, plat, o);
            p.Add(ReportTables.IdeaReport.IdeaId, o.IdeaId);

            return p;
        }


        /// <summary>
        /// Builds one IdeaDescList row keyed by IdeaId. Its text is title, first description and
        /// second description joined in that order, with null or empty parts treated as empty, then
        /// passed through StripPlatformNoise for the platform.
        /// </summary>
        private Parameters BuildIdeaDescParameters(EPlatform plat, IdeaReport o)
        {
            ParameterArray p = new ParameterArray();
            p.Add(ReportTables.IdeaDescList.IdeaId, o.IdeaId);

            // Example: title "A", IdeaDesc1 null and IdeaDesc2 "C" give "AC" before
            // StripPlatformNoise. The parts are joined without a separator.
            p.Add(ReportTables.IdeaDescList.TitleDesc, this.StripPlatformNoise(plat,
                (string.IsNullOrEmpty(o.IdeaTitle) ? string.Empty : o.IdeaTitle)
                + (string.IsNullOrEmpty(o.IdeaDesc1) ? string.Empty : o.IdeaDesc1)
                + (string.IsNullOrEmpty(o.IdeaDesc2) ? string.Empty : o.IdeaDesc2)));

            return p;
        }

        /// <summary>
        /// Same three-step flow as IdeaReportEvent, including the optional IdeaDescList step, but
        /// the final rows go to TemplateReport.
        /// </summary>
        public int IdeaTemplateReportEvent(Auth auth, params IdeaReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psIdea = new List<Parameters>();
            List<Parameters> psDesc = new List<Parameters>();
            foreach (IdeaReport o in datas)
            {
                ParameterArray parr;
                ps.Add(this.BuildTemplateReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psIdea.Add(parr);

                if (QuaveNor.Config.IsDeWeight)
                {
                    psDesc.Add(this.BuildIdeaDescParameters((Prilarix.Common.EPlatform)auth.Plat, o));
                }
            }
            // Template ideas share IdeaList and IdeaDescList with ordinary ideas, so
            // InsertOrIgnore keeps an idea already written by either method.
            int r1 = ReportTables.IdeaList.InsertOrIgnore(psIdea.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                if (psDesc.Count <= 0 || ReportTables.IdeaDescList.InsertOrIgnore(psDesc.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth)) >= 0)
                {
                    return ReportTables.TemplateReport.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds the same IdeaList row as BuildIdeaReportParameters; only the report table,
        /// TemplateReport, differs.
        /// </summary>
        private Parameters BuildTemplateReportParameters(EPlatform plat, IdeaReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.IdeaList.PlanId, o.PlanId);
            parr.Add(ReportTables.IdeaList.GroupId, o.GroupId);
            parr.Add(ReportTables.IdeaList.IdeaId, o.IdeaId);
            parr.Add(ReportTables.IdeaList.Title, o.IdeaTitle);
            parr.Add(ReportTables.IdeaList.Description1, o.IdeaDesc1);
            parr.Add(ReportTables.IdeaList.Description2, o.IdeaDesc2);

            ParameterArray p = this.tableReportEventParamters(ReportTables.TemplateReport, plat, o);
            p.Add(ReportTables.TemplateReport.IdeaId, o.IdeaId);

            return p;
        }

        /// <summary>
        /// Two-step write: KeywordList with plain Insert, then KeywordReport. A negative first
        /// result returns -1 without writing report rows.
        /// </summary>
        public int KeywordReportEvent(Auth auth, params KeywordReport[] datas)
        {
            List<Parameters> ps = new List<Parameters>();
            List<Parameters> psKeyword = new List<Parameters>();
            foreach (KeywordReport o in datas)
            {
                ParameterArray parr;
                ps.Add(this.BuildKeywordReportParameters((Prilarix.Common.EPlatform)auth.Plat, o, out parr));
                psKeyword.Add(parr);
            }
            int r1 = ReportTables.KeywordList.Insert(psKeyword.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            if (r1 >= 0)
            {
                return ReportTables.KeywordReport.Insert(ps.ToArray()).ExecuteNonQuery(this.GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// The KeywordList row holds the keyword text under PlanId, GroupId and KeywordId; the
        /// report row holds KeywordId.
        /// </summary>
        private Parameters BuildKeywordReportParameters(EPlatform plat, KeywordReport o, out ParameterArray parr)
        {
            parr = new ParameterArray();
            parr.Add(ReportTables.KeywordList.PlanId, o.PlanId);
            parr.Add(ReportTables.KeywordList.GroupId, o.GroupId);
            parr.Add(ReportTables.KeywordList.KeywordId, o.KeywordId);
            parr.Add(ReportTables.KeywordList.Keyword, o.Keyword);

            ParameterArray p = this.tableReportEventParamters(ReportTables.KeywordReport, plat, o);
            p.Add(ReportTables.KeywordReport.KeywordId, o.KeywordId);
            // AvgRank is specific to keyword reports and is added after the shared parameters.
            p.Add(ReportTables.KeywordReport.AvgRank, o.AvgRank);

            return p;
        }


        #endregion


    }
}
