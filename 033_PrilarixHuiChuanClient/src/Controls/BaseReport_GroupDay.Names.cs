// Names BaseReport_GroupDay reads and no part declares, written from its calls.
using Prilarix.Data.V3;
using HcDb = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    // PublicSqlColumn: the report's shared columns, named on the built HuiChuan tables the group day report reads
    // (BGroupReport.DisplayBaseDayColumn's); the device flag and material no built table has: columns of their own name.
    internal static class PublicSqlColumn
    {
        internal static SqlColumn CommonDay => HcDb.GroupReport.Day;
        internal static SqlColumn CommonHour => HcDb.GroupReport.Hour;
        internal static SqlColumn CommonDevice => HcDb.GroupReport.Device;
        internal static SqlColumn CommonPlatform => HcDb.Account.PlatId;
        internal static SqlColumn CommonBdAdvId => HcDb.Account.AccountId;
        internal static SqlColumn CommonAccountName => HcDb.Account.AccountName;
        internal static SqlColumn CommonBdAdgroupId => HcDb.GroupList.GroupId;
        internal static SqlColumn CommonCampaign => HcDb.GroupList.GroupName;
        internal static SqlColumn CommonAdgroup => HcDb.PlanList.PlanName;
        internal static SqlColumn CommonCampaignStatus => HcDb.Group.State;
        internal static SqlColumn CommonCampaignSwitch => HcDb.Group.Pause;
        internal static readonly SqlColumn CommonDeviceFlag = new Column("DeviceFlag", typeof(int));
        internal static readonly SqlColumn CommonMaterial = new Column("Material", typeof(string));
    }

    // IOCManager.Instance.Logger: the client's error log (Log.Logger).
    internal sealed class IOCManager
    {
        internal static readonly IOCManager Instance = new IOCManager();
        internal log4net.ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }

    // MEnumFilterItemType.AccountGroup_Campaign: the key number of the screen's search; no value shown, the 307 the sibling
    // report screens give SearchUnique (a choice).
    internal enum MEnumFilterItemType
    {
        AccountGroup_Campaign = 307,
    }

    internal static class MEnumFilterItemTypeExtensions
    {
        // GetPropertyValue<int>(): the member's number.
        internal static T GetPropertyValue<T>(this MEnumFilterItemType value) => (T)System.Convert.ChangeType((int)value, typeof(T));
    }

    // BFilterDeviceModel: the device codes the screen's device filter lists (1 电脑端, 2 移动端).
    internal enum BFilterDeviceModel
    {
        PC = 1,
        MOBILE = 2,
    }

    // BHcClickDecimalColumn: the name endings of rate columns; no value shown, no built column ends so (a choice).
    internal static class BHcClickDecimalColumn
    {
        internal const string HcClickRateSuffix = "_hcClickRate";
        internal const string CostRateSuffix = "_costRate";
        internal const string CtrRateSuffix = "_ctrRate";
    }

    // PublicLabel: the title endings of those rate columns; no value shown (a choice).
    internal static class PublicLabel
    {
        internal const string CommonClickRate = "点击率";
        internal const string CommonCostRate = "花费占比";
        internal const string CommonCtr = "CTR";
    }
}
