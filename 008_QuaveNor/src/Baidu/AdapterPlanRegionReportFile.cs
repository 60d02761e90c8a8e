/*
 * Adapts one split row of a plan-by-region report into a PlanRegionReport. Plan, region, date and
 * metric columns are read through the RegionReportIndex positions, while Device and AccountId are
 * supplied by the caller.
 */
using System;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
  public class AdapterPlanRegionReportFile : BasicAdapterFileBaidu<RegionReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanRegionReport>
  {
    public AdapterPlanRegionReportFile(string[] values, RegionReportIndex index)
      : base(values, index) { }

    public int Device { get; set; }
    public long AccountId { get; set; }

    public long PlanId
    {
      get { return ToLong(Index.PlanIdIdx); }
    }

    public string PlanName
    {
      get { return ToValueOriginal(Index.PlanNameIdx); }
    }

    /// <summary>
    /// Province and city numbers from the row pass through RegionManager.ToCode for the Baidu
    /// platform. The model therefore holds the mapped code rather than the raw cell value.
    /// </summary>
    public int Prov
    {
      get { return RegionManager.ToCode(EPlatform.Baidu, ToInt(Index.provIndex)); }
    }


    /// <summary>
    /// The names go through TotValue, while PlanName uses ToValueOriginal.
    /// </summary>
    public string ProvName
    {
      get { return TotValue(Index.ProvNameIdx); }
    }

    public int City
    {
      get { return RegionManager.ToCode(EPlatform.Baidu, ToInt(Index.CityIdx)); }
    }
    public string CityName
    {
      get { return TotValue(Index.CityNameIdx); }
    }

    public DateTime Date
    {
      get { return ToDateTime(Index.DateIdx); }
    }
    public int Display
    {
      get { return ToInt(Index.DisplayIdx); }
    }
    public int Click
    {
      get { return ToInt(Index.ClickIdx); }
    }
    public double Cost
    {
      get { return ToDouble(Index.CostIdx); }
    }

    /// <summary>
    /// Every getter runs here, so region mapping and parsing happen once per call.
    /// </summary>
    public PlanRegionReport ToModel()
    {
      return new PlanRegionReport
      {
        Device = Device,
        AccountId = AccountId,
        PlanId = PlanId,
        PlanName = PlanName,
        Prov = Prov,
        ProvName = ProvName,
        City = City,
        CityName = CityName,
        Date = Date,
        Display = Display,
        Click = Click,
        Cost = Cost,
      };
    }
  }
}
