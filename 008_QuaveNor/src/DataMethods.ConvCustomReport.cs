/*
 * Stores custom conversion report records after writing their search words to Db.SearchwordList.
 * For each record the converter returns the report row. Through an out parameter it also returns a
 * search-word row built from the same date parts, device, IDs and search word.
 * ConvCustomReport_AddArrayEvent gathers both kinds of row and runs InsertIgnore on the
 * search-word rows before inserting the report rows.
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
        #region ConvCustomReport
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ConvertConvCustomReportToParameterArray(ConvCustomReport infoMode, out Parameter[] searchwordwhere)
        {
            // The date is split once and shared by both rows, so a record's search-word row and
            // report row carry the same day.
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

            // The report row repeats Day, Device, KeywordId, IdeaId and SearchWord from the
            // search-word row and adds the dialogue, guest and leave counters.
            var paras = new ParameterArray() {
                    Db.ConvertCustomReport.Day == date.Day,
                    Db.ConvertCustomReport.Device == (int)infoMode.Device,
                    Db.ConvertCustomReport.KeywordId == infoMode.KeywordId,
                    Db.ConvertCustomReport.IdeaId == infoMode.IdeaId,
                    Db.ConvertCustomReport.SearchWord == infoMode.Searchword,
                    Db.ConvertCustomReport.Dialogue == infoMode.Dialogue,
                    Db.ConvertCustomReport.TotalDialogue == infoMode.TotalDialogue,
                    Db.ConvertCustomReport.Guest == infoMode.Guest,
                    Db.ConvertCustomReport.TotalGuest == infoMode.TotalGuest,
                    Db.ConvertCustomReport.Fleave == infoMode.Fleave,
                    Db.ConvertCustomReport.TotalLeave == infoMode.TotalLeave

                };
            return paras.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvCustomReport_AddArrayEvent(Auth auth, ConvCustomReport[] infoArray)
        {
            var paralist = new List<Parameter[]>();
            var searchwordwhere = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                Parameter[] swWhere;
                paralist.Add(ConvertConvCustomReportToParameterArray(item, out swWhere));
                searchwordwhere.Add(swWhere);
            }
            // If the search-word InsertIgnore returns -1, no report rows are written and -1 is
            // returned; any other result, including 0, lets the report Insert run.
            if (Db.SearchwordList.InsertIgnore(Fetch(auth), searchwordwhere.ToArray()).ExecuteNonQuery() != -1)
            {
                return Db.ConvertCustomReport.Insert(Fetch(auth), paralist.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
        #endregion
    }
}
