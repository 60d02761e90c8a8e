namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 预约方式 (065 LaunchTarget's appointment options; it names these members and no file declares them)
    /// </summary>
    public enum EAdvanceAppointmentType
    {
        SELF_RESPOND,
        SYNC_CALENDAR,
        EARNEST_REMAIND
    }
}
