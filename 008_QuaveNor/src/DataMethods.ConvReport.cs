/*
 * Stores conversion report records in Db.ConvertReport after writing their search words to
 * Db.SearchwordList. Each record yields a report row. Through an out parameter it also yields a
 * search-word row keyed by the same date parts, device, plan, group, keyword, idea and search
 * word. The public method collects both lists in infoArray order and issues the InsertIgnore
 * before the Insert.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Db = Prilarix.Data.SEM;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region ConvReport
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ConvertConvReportToParameterArray(ConvReport infoMode, out Parameter[] searchwordwhere)
        {
            var date = Tools.GetDate(infoMode.Date);
            searchwordwhere = new Parameter[]{
                    Db.SearchwordList.Year == date.Year,
                    Db.SearchwordList.Month == date.Month,
                    Db.SearchwordList.Day == date.Day,
                    Db.SearchwordList.Week == date.Week,
                    Db.SearchwordList.Device == (int)infoMode.Device,
                    Db.SearchwordList.PlanId == infoMode.PlanId,
                    Db.SearchwordList.GroupId == infoMode.GroupId,
                    Db.SearchwordList.KeywordId == infoMode.KeywordId,
                    Db.SearchwordList.IdeaId == infoMode.IdeaId,
                    Db.SearchwordList.SearchWord == infoMode.Searchword
                   };

            // Only Conv is specific to this report; the other five columns match values in the
            // record's search-word row.
            var paras = new ParameterArray() {
                    Db.ConvertReport.Day == date.Day,
                    Db.ConvertReport.Device == (int)infoMode.Device,
                    Db.ConvertReport.KeywordId == infoMode.KeywordId,
                    Db.ConvertReport.IdeaId == infoMode.IdeaId,
                    Db.ConvertReport.SearchWord == infoMode.Searchword,
                    Db.ConvertReport.Conv == infoMode.Conv

                };
            return paras.ToArray();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvReport_AddArrayEvent(Auth auth, ConvReport[] infoArray)
        {
            var paralist = new List<Parameter[]>();
            var searchwordwhere = new List<Parameter[]>();
            // Both lists grow together, so the search-word row at index i belongs to the report
            // row at index i.
            foreach (var item in infoArray)
            {
                Parameter[] swWhere;
                paralist.Add(ConvertConvReportToParameterArray(item, out swWhere));
                searchwordwhere.Add(swWhere);
            }
            // A result of -1 stops here and -1 is returned, so report rows are written only when
            // the search-word statement returned some other value.
            if (Db.SearchwordList.InsertIgnore(Fetch(auth), searchwordwhere.ToArray()).ExecuteNonQuery() != -1)
            {
                return Db.ConvertReport.Insert(Fetch(auth), paralist.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
        #endregion
    }
}
