namespace Prilarix.Common
{
    /// <summary>
    /// Log settings: Level is the log4net level used when the configuration file names none.
    /// </summary>
    public static class MyLogSetting
    {
        public static string Level = "INFO";
    }
}
