namespace QuaveNor.BelnoDex.Common
{
    /// <summary>
    /// 接口模块: the service modules whose base address ApiURL.Url holds.
    /// </summary>
    public enum Module
    {
        /// <summary>程序化/模板创意</summary>
        TemplateCreative = 0
    }

    /// <summary>
    /// Base address of each service module, indexed by (int)Module; a call appends "/" and its
    /// method name. No address is known in the source, so every entry starts empty (the client then
    /// refuses the call before sending it) until the program or a test sets it.
    /// </summary>
    public static class ApiURL
    {
        public static string[] Url = new string[] { string.Empty };
    }
}
