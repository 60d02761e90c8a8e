/*
 * Turns one row of a Velsalix hourly account report file into an AccountHourReport, reading each
 * metric from the column that the HourReportIndex names. The constructor splits the date column
 * into Date and Hour once, while the metrics are parsed from the row on each read.
 */
using Prilarix.Common;
using QuaveNor.Interface;
using System;

namespace QuaveNor.Velsalix
{
    public class AdapterAccountHourReportFile : BasicAdapterFileVelsalix<Model.HourReportIndex>, global::QuaveNor.Interface.ISDKModel<Model.AccountHourReport>
    {
        public AdapterAccountHourReportFile(string[] values, Model.HourReportIndex index) : base(values, index)
        {
            // The date column must hold exactly two space-separated parts, or Date and Hour keep
            // their defaults. For a second part of "13时" the marker is at index 2, so Hour is 13.
            // A part that lacks the marker or starts with it leaves Hour at 0.
            string[] datetimeArr = TotValue(index.Date).Split(' ');
            if (datetimeArr != null && datetimeArr.Length == 2)
            {
                Date = datetimeArr[0].ToDateTime();
                int hourIndex = datetimeArr[1].IndexOf('时');
                if (hourIndex > 0)
                    Hour = datetimeArr[1].Substring(0, hourIndex).ToInt(0);
            }
        }

        /// <summary>
        /// The constructor does not set Plat, Device or AccountId, so they stay 0 until assigned.
        /// </summary>
        public int Plat { get; set; }
        public int Device { get; set; }
        public long AccountId { get; set; }
        public int Hour { get; set; }
        public DateTime Date { get; set; }

        public int Display => ToInt(Index.Impression);

        public int Click => ToInt(Index.Click);

        public double Cost => ToDouble(Index.Cost);

        public Model.AccountHourReport ToModel()
        {
            return new Model.AccountHourReport()
            {
                Plat = Plat,
                Device = Device,
                AccountId = AccountId,
                Date = Date,
                Hour = Hour,
                Display = Display,
                Click = Click,
                Cost = Cost
            };
        }
    }
}
