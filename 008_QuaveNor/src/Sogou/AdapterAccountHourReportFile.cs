/*
 * Wraps one split row of an hourly account report and turns it into an AccountHourReport. The
 * constructor splits the row's date cell into Date and Hour once. The count columns are read from
 * the row through the index positions each time they are accessed. ToModel copies all values into
 * a new model; Plat, Device and AccountId are not read from the row, so they keep whatever was
 * assigned before the call.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    public class AdapterAccountHourReportFile : BasicAdapterFileSogou<HourReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountHourReport>
    {
        public AdapterAccountHourReportFile(string[] values, HourReportIndex index) : base(values, index)
        {
            // The cell must split on single spaces into exactly two parts, a date and an hour such
            // as "13". Any other shape, such as no space or a double space, leaves Date and Hour
            // at their defaults.
            var arr = TotValue(index.Date).Split(' ');
            if (arr != null && arr.Length == 2)
            {
                Date = MyConvert.ToDateTime(arr[0]);
                Hour = MyConvert.ToInt(arr[1].Trim(), 0);
            }
        }

        public int Plat { get; set; }

        public int Device { get; set; }

        public long AccountId { get; set; }

        public int Hour { get; set; }

        public DateTime Date { get; set; }

        public int Display => ToInt(Index.Impression);

        public int Click => ToInt(Index.Click);

        public double Cost => ToDouble(Index.Cost);

        public AccountHourReport ToModel()
        {
            var rt = new AccountHourReport()
            {
                Plat = Plat,
                Device = Device,
                AccountId = AccountId,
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
