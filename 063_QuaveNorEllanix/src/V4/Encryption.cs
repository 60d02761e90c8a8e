namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// The hidden route strings of Invite and Organization (Encryption.DecryptBase64("...")). The
    /// key and table are not shipped and nothing decodes them: every lookup gives an empty string.
    /// </summary>
    internal static class Encryption
    {
        internal static string DecryptBase64(string value)
        {
            return string.Empty;
        }
    }
}
