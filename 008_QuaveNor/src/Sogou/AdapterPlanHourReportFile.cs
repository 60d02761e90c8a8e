/*
 * Wraps one split row of an hourly plan report and turns it into a PlanHourReport. The constructor
 * splits the row's date cell into Date and Hour once. Plan and count columns are read through the
 * index positions each time they are accessed. Device and AccountId are not taken from the row and
 * keep whatever was assigned before ToModel.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    public class AdapterPlanHourReportFile : BasicAdapterFileSogou<HourReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanHourReport>
    {
        public AdapterPlanHourReportFile(string[] values, HourReportIndex index) : base(values, index)
        {
            // Exactly two space-separated parts are required, a date and an hour. With no space or
            // with extra spaces, Date and Hour keep their defaults.
            var arr = TotValue(index.DateIdx).Split(' ');
            if (arr != null && arr.Length == 2)
            {
                Date = MyConvert.ToDateTime(arr[0]);
                Hour = MyConvert.ToInt(arr[1].Trim(), 0);
            }
        }

        public int Device { get; set; }

        public long AccountId { get; set; }

        public long PlanId => ToLong(Index.PlanIdIdx);

        public string PlanName => ToValueOriginal(Index.PlanNameIdx);

        public int Hour { get; set; }

        public DateTime Date { get; set; }

        public int Display => ToInt(Index.DisplayIdx);

        public int Click => ToInt(Index.ClickIdx);

        public double Cost => ToDouble(Index.CostIdx);

        public PlanHourReport ToModel()
        {
            var rt = new PlanHourReport()
            {
                Device = Device,
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                Date = Date,
                Hour = Hour,
                Display = Display,
                Click = Click,
                Cost = Cost,
            };

            return rt;
        }
    }
}
