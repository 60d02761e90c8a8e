/*
 * Wraps one split row of an hourly account report. The Hour, Date, Display, Click and Cost columns
 * are parsed on demand through the positions in Index, while Plat, Device and AccountId come from
 * the caller. ToModel copies both kinds into an AccountHourReport.
 */
using System;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
  public class AdapterAccountHourReportFile : BasicAdapterFileBaidu<HourReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountHourReport>
  {
    public AdapterAccountHourReportFile(string[] values, HourReportIndex index)
      : base(values, index) { }

    /// <summary>
    /// Not read from the row, so these three stay 0 until a caller assigns them.
    /// </summary>
    public int Plat { get; set; }
    public int Device { get; set; }
    public long AccountId { get; set; }

    public int Hour
    {
      get { return ToInt(Index.Hour); }
    }

    public DateTime Date
    {
      get { return ToDateTime(Index.Date); }
    }
    public int Display
    {
      get { return ToInt(Index.Impression); }
    }
    public int Click
    {
      get { return ToInt(Index.Click); }
    }
    public double Cost
    {
      get { return ToDouble(Index.Cost); }
    }

    public AccountHourReport ToModel()
    {
      return new AccountHourReport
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
    }
  }
}
