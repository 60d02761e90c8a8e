using QuaveNor.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// The parent rows a conversion, custom-conversion or landing-page record needs before its own
        /// row is written (DataMethods.ConvReports inserts them first, with InsertOrIgnore, so the report rows it
        /// joins to exist). Written from its callers, as the SEM data methods (014, 024) build the same
        /// rows: each report row is keyed by the record's day and device and its id, with the metrics
        /// set to 0 so a new row has defined values; an existing row is left as it is. The search-term
        /// row carries the ids of its plan, group, keyword and creative. The four tracking outputs
        /// (accBdTracParam ... ideaBdTracParam) have no table that DataMethods.ConvReports writes them to, so
        /// they stay empty.
        /// </summary>
        void GetAuxParams(DatalinkBaseReport o, out ParameterArray accountParam, out ParameterArray accBdTracParam,
            out ParameterArray groupParam, out ParameterArray planBdTracParam, out ParameterArray planParam,
            out ParameterArray groupBdTracParam, out ParameterArray ideaParam, out ParameterArray ideaBdTracParam,
            out ParameterArray keywordParam, out ParameterArray wordParam)
        {
            MDate date = Tools.GetDate(o.Date);
            int device = (int)o.Device;

            accountParam = new ParameterArray();
            accountParam.Add(HuiChuan.AccountReport.AccountId, o.AccountId, false);
            AddReportKey(accountParam, date, device, HuiChuan.AccountReport.Year, HuiChuan.AccountReport.Month, HuiChuan.AccountReport.Day, HuiChuan.AccountReport.Week, HuiChuan.AccountReport.Device,
                HuiChuan.AccountReport.Display, HuiChuan.AccountReport.Click, HuiChuan.AccountReport.Cost, HuiChuan.AccountReport.CTR, HuiChuan.AccountReport.CPC, HuiChuan.AccountReport.CPM);

            planParam = new ParameterArray();
            planParam.Add(HuiChuan.PlanReport.PlanId, o.PlanId, false);
            AddReportKey(planParam, date, device, HuiChuan.PlanReport.Year, HuiChuan.PlanReport.Month, HuiChuan.PlanReport.Day, HuiChuan.PlanReport.Week, HuiChuan.PlanReport.Device,
                HuiChuan.PlanReport.Display, HuiChuan.PlanReport.Click, HuiChuan.PlanReport.Cost, HuiChuan.PlanReport.CTR, HuiChuan.PlanReport.CPC, HuiChuan.PlanReport.CPM);

            groupParam = new ParameterArray();
            groupParam.Add(HuiChuan.GroupReport.GroupId, o.GroupId, false);
            AddReportKey(groupParam, date, device, HuiChuan.GroupReport.Year, HuiChuan.GroupReport.Month, HuiChuan.GroupReport.Day, HuiChuan.GroupReport.Week, HuiChuan.GroupReport.Device,
                HuiChuan.GroupReport.Display, HuiChuan.GroupReport.Click, HuiChuan.GroupReport.Cost, HuiChuan.GroupReport.CTR, HuiChuan.GroupReport.CPC, HuiChuan.GroupReport.CPM);

            ideaParam = new ParameterArray();
            ideaParam.Add(HuiChuan.IdeaReport.IdeaId, o.IdeaId, false);
            AddReportKey(ideaParam, date, device, HuiChuan.IdeaReport.Year, HuiChuan.IdeaReport.Month, HuiChuan.IdeaReport.Day, HuiChuan.IdeaReport.Week, HuiChuan.IdeaReport.Device,
                HuiChuan.IdeaReport.Display, HuiChuan.IdeaReport.Click, HuiChuan.IdeaReport.Cost, HuiChuan.IdeaReport.CTR, HuiChuan.IdeaReport.CPC, HuiChuan.IdeaReport.CPM);

            keywordParam = new ParameterArray();
            keywordParam.Add(HuiChuan.KeywordReport.KeywordId, o.KeywordId, false);
            AddReportKey(keywordParam, date, device, HuiChuan.KeywordReport.Year, HuiChuan.KeywordReport.Month, HuiChuan.KeywordReport.Day, HuiChuan.KeywordReport.Week, HuiChuan.KeywordReport.Device,
                HuiChuan.KeywordReport.Display, HuiChuan.KeywordReport.Click, HuiChuan.KeywordReport.Cost, HuiChuan.KeywordReport.CTR, HuiChuan.KeywordReport.CPC, HuiChuan.KeywordReport.CPM);

            wordParam = new ParameterArray();
            wordParam.Add(HuiChuan.SearchwordReport.PlanId, o.PlanId, false);
            wordParam.Add(HuiChuan.SearchwordReport.GroupId, o.GroupId, false);
            wordParam.Add(HuiChuan.SearchwordReport.KeywordId, o.KeywordId, false);
            wordParam.Add(HuiChuan.SearchwordReport.IdeaId, o.IdeaId, false);
            wordParam.Add(HuiChuan.SearchwordReport.Searchword, o.Searchword, false);
            AddReportKey(wordParam, date, device, HuiChuan.SearchwordReport.Year, HuiChuan.SearchwordReport.Month, HuiChuan.SearchwordReport.Day, HuiChuan.SearchwordReport.Week, HuiChuan.SearchwordReport.Device,
                HuiChuan.SearchwordReport.Display, HuiChuan.SearchwordReport.Click, HuiChuan.SearchwordReport.Cost, HuiChuan.SearchwordReport.CTR, HuiChuan.SearchwordReport.CPC, HuiChuan.SearchwordReport.CPM);

            accBdTracParam = new ParameterArray();
            planBdTracParam = new ParameterArray();
            groupBdTracParam = new ParameterArray();
            ideaBdTracParam = new ParameterArray();
        }

        /// <summary>The day/device key of a report row and its metrics at 0.</summary>
        static void AddReportKey(ParameterArray p, MDate date, int device, Column year, Column month, Column day, Column week, Column deviceColumn,
            Column display, Column click, Column cost, Column ctr, Column cpc, Column cpm)
        {
            p.Add(year, date.Year, false);
            p.Add(month, date.Month, false);
            p.Add(day, date.Day, false);
            p.Add(week, date.Week, false);
            p.Add(deviceColumn, device, false);
            p.Add(display, 0, false);
            p.Add(click, 0, false);
            p.Add(cost, 0, false);
            p.Add(ctr, 0, false);
            p.Add(cpc, 0, false);
            p.Add(cpm, 0, false);
        }
    }
}
