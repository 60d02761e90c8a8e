namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// MAge.AgeType as ModuleAge sets it (key "999": no limit 0, key "2": the age bands 1, else custom 2);
    /// TargetCreateControl names the three.
    /// </summary>
    public enum EAgeType
    {
        None = 0,
        Range = 1,
        Custom = 2,
        // BatchAddTargetEdit's names of the three.
        AgeUnlimit = None,
        SmartAge = Range,
        CustomizeAge = Custom,
    }

    /// <summary>
    /// ModuleIntelli compares MAge.AgeType with this: no age limit (EAgeType.None).
    /// </summary>
    internal static class EOcpxAge
    {
        internal const int UnLimit = (int)EAgeType.None;
    }

    /// <summary>
    /// The gift code's pick-up moment (GiftData.TargetActionType), as GroupCreateControl's view keys them.
    /// </summary>
    public enum ETargetActionType
    {
        Action = 1,
        DownloadStarted = 2,
        DownloadFinished = 3,
        Installed = 4,
    }
}
