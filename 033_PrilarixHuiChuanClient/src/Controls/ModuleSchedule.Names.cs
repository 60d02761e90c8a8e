namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleSchedule
    {
        // ModuleSchedule.ALL_TIME_V2 (BatchAddStrategy's new plan): the open-ended end date ModuleSchedule writes (_UnlimitDate).
        internal static System.DateTime ALL_TIME_V2 => _UnlimitDate;
    }
}
