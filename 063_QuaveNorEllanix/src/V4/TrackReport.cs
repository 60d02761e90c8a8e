namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// Whether an account's data link (conversion tracking) is open, under the name the SEM editors'
    /// editors and CSV imports ask it by; the answer is DataLinkManager's (cached per account).
    /// </summary>
    public static class TrackReport
    {
        public static bool IsOpenDataLink(QuaveNor.Auth auth)
        {
            return DataLinkManager.IsOpenDataLink(auth);
        }
    }
}
