namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// Logger names the import helpers ask log4net for (LogManager.GetLogger(UnifyResource.ALI_SEM)).
    /// </summary>
    public static class UnifyResource
    {
        public const string ALI_SEM = "ALI_SEM";
    }
}
