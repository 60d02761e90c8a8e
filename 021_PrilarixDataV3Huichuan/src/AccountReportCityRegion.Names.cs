// AccountReportCityRegion.*_Field (033 RegionReport_AccountCityDay): the lower-cased column names its export and
// column switches match (column.Name.ToLower()) and it looks its fixed columns up by. No value is shown: each is the
// table's column name in lower case, as the sibling report screens match them (a choice); RegionFirst is the
// first-level region, the province.
namespace Prilarix.Data.V3.Huichuan
{
    public partial class AccountReportCityRegion
    {
        public const string Platform_Field = "platid";
        public const string AccountId_Field = "accountid";
        public const string AccountName_Field = "accountname";
        public const string Day_Field = "day";
        public const string Hour_Field = "hour";
        public const string Device_Field = "device";
        public const string City_Field = "city";
        public const string RegionFirst_Field = "prov";
        public const string BdStatus_Field = "bdstatus";
        public const string PauseDeviceStatus_Field = "pausedevicestatus";
        public const string CityStatus_Field = "citystatus";
        public const string StatuCode_Field = "statucode";
        public const string Source_Field = "source";
    }
}
