namespace QuaveNor.Ellanix
{
    public partial class DataLinkManager
    {
        /// <summary>
        /// Whether the account's data link is open, in the form 008's Ellanix Download asks it
        /// (auth, refresh): IsOpenDataLink.
        /// </summary>
        public static bool IsActive(QuaveNor.Auth auth, bool refresh)
        {
            return IsOpenDataLink(auth, refresh);
        }
    }
}
