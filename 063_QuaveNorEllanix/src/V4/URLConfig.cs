namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// The routes of the tag group, tag value and password clients, after EllanixConfig.BaseUrl.
    /// The program keeps them in its hidden string table, which these sources lack: each is read
    /// from the app setting "Ellanix.Path.&lt;name&gt;" and is empty without it.
    /// </summary>
    internal static class URLConfig
    {
        internal static readonly string TagGroup = System.Configuration.ConfigurationManager.AppSettings["Ellanix.Path.TagGroup"] ?? string.Empty;

        internal static readonly string TagValue = System.Configuration.ConfigurationManager.AppSettings["Ellanix.Path.TagValue"] ?? string.Empty;

        internal static readonly string Password = System.Configuration.ConfigurationManager.AppSettings["Ellanix.Path.Password"] ?? string.Empty;
    }
}
