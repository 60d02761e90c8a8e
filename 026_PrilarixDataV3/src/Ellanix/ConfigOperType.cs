namespace Prilarix.Data.V3.Ellanix
{
    /// <summary>
    /// The kind of a user setting: DataMethods keeps each setting in MainDatabase.UserConfig as one row
    /// keyed by product and (int)ConfigOperType. Written from those callers; each kind has its own number.
    /// </summary>
    public enum ConfigOperType
    {
        ShowRoleSelect = 1,
        DownDataClearFlag = 2,
        ReportSet = 3,
        BReportSet = 4,
        SelOrgs = 5,
        MaterialReportConfig = 6,
        AnxinReportConfig = 7,
        ExportPath = 8,
        OpenPath = 9,
        ColumnConfig = 10,
        CurrentOrgId = 11,
        DradtConfig = 12,
        SmartCreatTemp = 13,
        SmartCreatPlanTemp = 14,
        SmartCreatTargetTemp = 15,
        SmartCreatIdeaTemp = 16,
        SmartCreatStrategyTemp = 17,
        IsRunDeleteDB = 18,
        TaskPoolCapacityConfig = 19
    }
}
