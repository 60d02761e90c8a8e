namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Log messages of the public creative table's writes (BIdeaPubEdit), written from its callers.
    /// </summary>
    internal static class LogIdeaCreation
    {
        public const string InsertFail_UpdateSEMIdeaEditor = "IdeaPubEdit insert failed";
        public const string UpdateFail_SetSEMIdeaEditor = "IdeaPubEdit update failed";
    }
}
