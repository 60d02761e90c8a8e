using QuaveNor.Model;

namespace QuaveNor.Baidu
{
  /// <summary>
  /// Adapts one row of a group report broken down by province and city into a GroupRegionReport
  /// (Download.cs DownloadGroupRegionReport): the plan region row's columns and the group's id and name.
  /// </summary>
  public class AdapterGroupRegionReportFile : AdapterPlanRegionReportFile
  {
    public AdapterGroupRegionReportFile(string[] values, RegionReportIndex index)
      : base(values, index) { }

    public new GroupRegionReport ToModel()
    {
      return new GroupRegionReport
      {
        Device = Device,
        AccountId = AccountId,
        PlanId = PlanId,
        PlanName = PlanName,
        GroupId = ToLong(Index.GroupId),
        GroupName = ToValueOriginal(Index.GroupName),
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
