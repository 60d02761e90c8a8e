namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// The status a component row takes when it is deleted locally (032 BComponentIosApp.Delete, a soft delete that
    /// keeps the row and sets its Status).
    /// </summary>
    public enum EMateriayStatus
    {
        // No value shown: numbered after EComponentStatus's largest (CreateStatus = 6), so it is no live status (a choice).
        Deleted = 7,
    }
}
