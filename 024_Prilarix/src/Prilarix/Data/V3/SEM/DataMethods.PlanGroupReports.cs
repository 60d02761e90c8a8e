/*
 * Turns batches of report records into parameter rows and writes them to the database in dependent
 * steps. Each public *Event method loops over its records and calls a private builder for each
 * one. The builder returns the report row and hands back, through out parameters, the row for the
 * matching name list (plan, group, idea or keyword). The list rows are inserted first, and the
 * report rows only if that insert returned a non-negative value, so names are stored before the
 * figures that refer to them. Every builder splits the record date into year, month, day and week
 * columns and derives CTR, CPC and CPM from the raw display, click and cost counts.
 */
using QuaveNor;
using Prilarix.Common;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Builds the plan report row per province and city for one record and, through r, the
        /// PlanList row carrying account id, plan id and plan name. It fills the same metric
        /// columns as the other builders, plus Prov and City.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanRegionParameters(PlanRegionReport o, out ParameterArray r)
        {

            r = new ParameterArray();
            r.Add(Sem.PlanList.AccountId, o.AccountId);
            r.Add(Sem.PlanList.PlanId, o.PlanId);
            r.Add(Sem.PlanList.PlanName, o.PlanName);

            // Tools.GetDate turns the record's Date into parts, and its Year, Month, Day and Week
            // each become a separate column of the report row.
            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.PlanReportCityRegion.PlanId, o.PlanId) ;
            p.Add(Sem.PlanReportCityRegion.Prov, o.Prov);
            p.Add(Sem.PlanReportCityRegion.City, o.City);

            p.Add(Sem.PlanReportCityRegion.Year, _Date.Year);
            p.Add(Sem.PlanReportCityRegion.Month, _Date.Month);
            p.Add(Sem.PlanReportCityRegion.Day, _Date.Day);
            p.Add(Sem.PlanReportCityRegion.Week, _Date.Week);

            p.Add(Sem.PlanReportCityRegion.Device, o.Device);
            p.Add(Sem.PlanReportCityRegion.Display, o.Display);
            p.Add(Sem.PlanReportCityRegion.Click, o.Click);
            p.Add(Sem.PlanReportCityRegion.Cost, o.Cost);

            // Each rate is passed to CalHelper.GetExcept as a numerator, a denominator and 4. With
            // Click 5, Display 200 and Cost 10, the quotients of those pairs are 2.5 for CTR
            // (clicks per hundred displays), 2 for CPC and 50 for CPM (cost per thousand
            // displays). What is stored when Display or Click is zero is decided by GetExcept.
            p.Add(Sem.PlanReportCityRegion.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.PlanReportCityRegion.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.PlanReportCityRegion.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }

        /// <summary>
        /// Stores hourly plan figures. Every record yields one PlanList row and one PlanReportHour
        /// row, kept in the two lists in the same order as datas. Returns the PlanReportHour insert
        /// result, or -1 when the PlanList insert reports a negative value, in which case no report
        /// rows are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanHourReportEvent(Auth auth, params PlanHourReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p;
                pp.Add(BuildPlanHourParameters(o, out p));
                listP.Add(p);
            }

            // Both inserts take their database index from the same auth, so the list rows and
            // report rows of one call go to the same database.
            if (Sem.PlanList.Insert(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return Sem.PlanReportHour.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            return -1;

        }

        /// <summary>
        /// Works like the region builder but keys the report row by Hour instead of Prov and City.
        /// r receives the PlanList row with account id, plan id and plan name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanHourParameters(PlanHourReport o, out ParameterArray r)
        {

            r = new ParameterArray();
            r.Add(Sem.PlanList.AccountId, o.AccountId);
            r.Add(Sem.PlanList.PlanId, o.PlanId);
            r.Add(Sem.PlanList.PlanName, o.PlanName);

            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.PlanReportHour.PlanId, o.PlanId);
            p.Add(Sem.PlanReportHour.Hour, o.Hour);

            p.Add(Sem.PlanReportHour.Year, _Date.Year);
            p.Add(Sem.PlanReportHour.Month, _Date.Month);
            p.Add(Sem.PlanReportHour.Day, _Date.Day);
            p.Add(Sem.PlanReportHour.Week, _Date.Week);

            p.Add(Sem.PlanReportHour.Device, o.Device);
            p.Add(Sem.PlanReportHour.Display, o.Display);
            p.Add(Sem.PlanReportHour.Click, o.Click);
            p.Add(Sem.PlanReportHour.Cost, o.Cost);

            p.Add(Sem.PlanReportHour.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.PlanReportHour.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.PlanReportHour.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }

        /// <summary>
        /// Stores daily group figures. It writes the GroupList rows first and the GroupReport rows
        /// only when that insert returned a non-negative value, and it returns the GroupReport
        /// result or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReportEvent(Auth auth, params GroupReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p;
                pp.Add(BuildGroupParameters(o, out p));
                listP.Add(p);
            }
            if (Sem.GroupList.Insert(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return Sem.GroupReport.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            return -1;

        }

        /// <summary>
        /// r carries the GroupList row that links the group to its plan (PlanId, GroupId,
        /// GroupName). The returned GroupReport row has GroupId as its only key and no PlanId
        /// column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildGroupParameters(GroupReport o, out ParameterArray r)
        {

            r = new ParameterArray();
            r.Add(Sem.GroupList.PlanId, o.PlanId);
            r.Add(Sem.GroupList.GroupId, o.GroupId);
            r.Add(Sem.GroupList.GroupName, o.GroupName);

            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.GroupReport.GroupId, o.GroupId);

            p.Add(Sem.GroupReport.Year, _Date.Year);
            p.Add(Sem.GroupReport.Month, _Date.Month);
            p.Add(Sem.GroupReport.Day, _Date.Day);
            p.Add(Sem.GroupReport.Week, _Date.Week);

            p.Add(Sem.GroupReport.Device, o.Device);
            p.Add(Sem.GroupReport.Display, o.Display);
            p.Add(Sem.GroupReport.Click, o.Click);
            p.Add(Sem.GroupReport.Cost, o.Cost);

            p.Add(Sem.GroupReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.GroupReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.GroupReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }

        /// <summary>
        /// Stores group figures per province and city and needs three writes: PlanList, then
        /// GroupList, then GroupReportCityRegion. Each record yields one row for each of the three
        /// tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupRegionReportEvent(Auth auth, params GroupRegionReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            var listP1 = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p, p1;
                // The builder's first out parameter is the GroupList row and the second is the
                // PlanList row. So p goes to listP (groups) and p1 to listP1 (plans); swapping
                // them would send group rows to the plan insert.
                pp.Add(BuildGroupRegionParameters(o, out p, out p1));
                listP1.Add(p1);
                listP.Add(p);
            }

            // The && short-circuits, so GroupList is written only if the PlanList insert returned
            // a non-negative value, and the report rows only if both did; otherwise the method
            // returns -1.
            if (Sem.PlanList.Insert(listP1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
             && Sem.GroupList.InsertOrIgnore(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return Sem.GroupReportCityRegion.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            return -1;

        }

        /// <summary>
        /// Unlike the other group builder, this one fills both parent rows. PlanList gets account
        /// id, plan id and name, and GroupList gets plan id, group id and name, so one region
        /// record supplies its plan and group entries as well as its figures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildGroupRegionParameters(GroupRegionReport o, out ParameterArray groupList, out ParameterArray planList)
        {
            planList = new ParameterArray();
            planList.Add(Sem.PlanList.AccountId, o.AccountId);
            planList.Add(Sem.PlanList.PlanId, o.PlanId);
            planList.Add(Sem.PlanList.PlanName, o.PlanName);

            groupList = new ParameterArray();
            groupList.Add(Sem.GroupList.PlanId, o.PlanId);
            groupList.Add(Sem.GroupList.GroupId, o.GroupId);
            groupList.Add(Sem.GroupList.GroupName, o.GroupName);

            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.GroupReportCityRegion.GroupId, o.GroupId);
            p.Add(Sem.GroupReportCityRegion.Prov, o.Prov);
            p.Add(Sem.GroupReportCityRegion.City, o.City);


            p.Add(Sem.GroupReportCityRegion.Year, _Date.Year);
            p.Add(Sem.GroupReportCityRegion.Month, _Date.Month);
            p.Add(Sem.GroupReportCityRegion.Day, _Date.Day);
            p.Add(Sem.GroupReportCityRegion.Week, _Date.Week);

            p.Add(Sem.GroupReportCityRegion.Device, o.Device);
            p.Add(Sem.GroupReportCityRegion.Display, o.Display);
            p.Add(Sem.GroupReportCityRegion.Click, o.Click);
            p.Add(Sem.GroupReportCityRegion.Cost, o.Cost);

            p.Add(Sem.GroupReportCityRegion.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.GroupReportCityRegion.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.GroupReportCityRegion.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }


        /// <summary>
        /// Stores idea figures. For each record it builds an IdeaList row and an IdeaReport row
        /// and, when QuaveNor.Config.IsDeWeight is set, an IdeaDescList row of combined text. The
        /// writes go IdeaList, then IdeaDescList if any such rows were built, then IdeaReport. A
        /// negative result at either earlier step returns -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReportEvent(Auth auth, params IdeaReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            var listP1 = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p;
                pp.Add(BuildIdeaParameters(o, out p));
                listP.Add(p);
                // The flag is read anew for every record. auth.Plat is cast to EPlatform and
                // handed to the description builder, which passes it on to StripPlatformNoise.
                if (QuaveNor.Config.IsDeWeight)
                    listP1.Add(BuildIdeaDescParameters((EPlatform)auth.Plat, o));
            }

            if (Sem.IdeaList.InsertOrIgnore(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // An empty listP1, which is the case when IsDeWeight was off for every record,
                // skips the IdeaDescList write and goes straight to the IdeaReport insert.
                if (listP1.Count <= 0 || Sem.IdeaDescList.InsertOrIgnore(listP1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                    return Sem.IdeaReport.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// r holds the IdeaList row with plan, group and idea ids plus the title and both
        /// description lines. The returned IdeaReport row is keyed by IdeaId alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildIdeaParameters(IdeaReport o, out ParameterArray r)
        {

            r = new ParameterArray();
            r.Add(Sem.IdeaList.PlanId, o.PlanId);
            r.Add(Sem.IdeaList.GroupId, o.GroupId);
            r.Add(Sem.IdeaList.IdeaId, o.IdeaId);
            r.Add(Sem.IdeaList.Title, o.IdeaTitle);
            r.Add(Sem.IdeaList.Description1, o.IdeaDesc1);
            r.Add(Sem.IdeaList.Description2, o.IdeaDesc2);



            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.IdeaReport.IdeaId, o.IdeaId);

            p.Add(Sem.IdeaReport.Year, _Date.Year);
            p.Add(Sem.IdeaReport.Month, _Date.Month);
            p.Add(Sem.IdeaReport.Day, _Date.Day);
            p.Add(Sem.IdeaReport.Week, _Date.Week);

            p.Add(Sem.IdeaReport.Device, o.Device);
            p.Add(Sem.IdeaReport.Display, o.Display);
            p.Add(Sem.IdeaReport.Click, o.Click);
            p.Add(Sem.IdeaReport.Cost, o.Cost);

            p.Add(Sem.IdeaReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.IdeaReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.IdeaReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }

        /// <summary>
        /// Builds the IdeaDescList row from IdeaId and one string. The string joins title, first
        /// description and second description with no separator, treats null or empty parts as
        /// empty, and is then passed through StripPlatformNoise with the platform. For title "A", a
        /// null first line and second line "B", the text handed over is "AB".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildIdeaDescParameters(EPlatform plat, IdeaReport o)
        {

            var p = new ParameterArray();
            p.Add(Sem.IdeaDescList.IdeaId, o.IdeaId);
            p.Add(Sem.IdeaDescList.TitleDesc, StripPlatformNoise(plat, (string.IsNullOrEmpty(o.IdeaTitle) ? string.Empty : o.IdeaTitle)
                + (string.IsNullOrEmpty(o.IdeaDesc1) ? string.Empty : o.IdeaDesc1) 
                + (string.IsNullOrEmpty(o.IdeaDesc2) ? string.Empty : o.IdeaDesc2)));


            return p;
        }

        /// <summary>
        /// Follows the same three steps as IdeaReportEvent and writes the same IdeaList and
        /// IdeaDescList rows, but sends the figures to TemplateReport. Returns that insert's result
        /// or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaTemplateReportEvent(Auth auth, params IdeaReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            var listP1 = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p;
                pp.Add(BuildTemplateParameters(o, out p));
                listP.Add(p);

                if (QuaveNor.Config.IsDeWeight)
                    listP1.Add(BuildIdeaDescParameters((EPlatform)auth.Plat, o));
            }

            if (Sem.IdeaList.InsertOrIgnore(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                if (listP1.Count <= 0 || Sem.IdeaDescList.InsertOrIgnore(listP1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                    return Sem.TemplateReport.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// Fills r exactly like BuildIdeaParameters. Only the report columns differ, belonging to
        /// TemplateReport instead of IdeaReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildTemplateParameters(IdeaReport o, out ParameterArray r)
        {

            r = new ParameterArray();
            r.Add(Sem.IdeaList.PlanId, o.PlanId);
            r.Add(Sem.IdeaList.GroupId, o.GroupId);
            r.Add(Sem.IdeaList.IdeaId, o.IdeaId);
            r.Add(Sem.IdeaList.Title, o.IdeaTitle);
            r.Add(Sem.IdeaList.Description1, o.IdeaDesc1);
            r.Add(Sem.IdeaList.Description2, o.IdeaDesc2);

            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.TemplateReport.IdeaId, o.IdeaId);

            p.Add(Sem.TemplateReport.Year, _Date.Year);
            p.Add(Sem.TemplateReport.Month, _Date.Month);
            p.Add(Sem.TemplateReport.Day, _Date.Day);
            p.Add(Sem.TemplateReport.Week, _Date.Week);

            p.Add(Sem.TemplateReport.Device, o.Device);
            p.Add(Sem.TemplateReport.Display, o.Display);
            p.Add(Sem.TemplateReport.Click, o.Click);
            p.Add(Sem.TemplateReport.Cost, o.Cost);

            p.Add(Sem.TemplateReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.TemplateReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.TemplateReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }

        /// <summary>
        /// Stores daily keyword figures. KeywordList rows are written first, and KeywordReport rows
        /// only if that insert returned a non-negative value. Returns the report result or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordReportEvent(Auth auth, params KeywordReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p;
                pp.Add(BuildKeywordParameters(o, out p));
                listP.Add(p);
            }

            if (Sem.KeywordList.Insert(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return Sem.KeywordReport.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            return -1;

        }

        /// <summary>
        /// r carries the KeywordList row with plan, group and keyword ids and the keyword text. The
        /// report row adds AvgRank, which is copied from the record as given rather than derived.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildKeywordParameters(KeywordReport o, out ParameterArray r)
        {

            r = new ParameterArray();
            r.Add(Sem.KeywordList.PlanId, o.PlanId);
            r.Add(Sem.KeywordList.GroupId, o.GroupId);
            r.Add(Sem.KeywordList.KeywordId, o.KeywordId);
            r.Add(Sem.KeywordList.Keyword, o.Keyword);

            var _Date = Tools.GetDate(o.Date);

            ParameterArray p = new ParameterArray();
            p.Add(Sem.KeywordReport.KeywordId, o.KeywordId);

            p.Add(Sem.KeywordReport.Year, _Date.Year);
            p.Add(Sem.KeywordReport.Month, _Date.Month);
            p.Add(Sem.KeywordReport.Day, _Date.Day);
            p.Add(Sem.KeywordReport.Week, _Date.Week);

            p.Add(Sem.KeywordReport.Device, o.Device);
            p.Add(Sem.KeywordReport.Display, o.Display);
            p.Add(Sem.KeywordReport.Click, o.Click);

            p.Add(Sem.KeywordReport.Cost, o.Cost);
            p.Add(Sem.KeywordReport.AvgRank, o.AvgRank);

            p.Add(Sem.KeywordReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4));
            p.Add(Sem.KeywordReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4));
            p.Add(Sem.KeywordReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4));

            return p;
        }

        /// <summary>
        /// Hourly keyword variant that writes KeywordList rows first, then KeywordReportHour rows,
        /// and returns -1 when the list insert reports a negative value. BuildKeywordHourParameters
        /// supplies each record's report row as its return value and the list row through p.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordHourReportEvent(Auth auth, params KeywordHourReport[] datas)
        {
            var pp = new List<Parameters>();
            var listP = new List<Parameters>();
            foreach (var o in datas)
            {
                ParameterArray p;
                pp.Add(BuildKeywordHourParameters(o, out p));
                listP.Add(p);
            }

            if (Sem.KeywordList.Insert(listP.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return Sem.KeywordReportHour.Insert(pp.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            return -1;

        }
    }
}
