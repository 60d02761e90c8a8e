namespace Prilarix.Common
{
    /// <summary>
    /// Log settings MyLogBase falls back to when the program's config file sets none.
    /// </summary>
    public static class MyLogSetting
    {
        /// <summary>
        /// log4net level name of the logs MyLogBase makes (WARN, as the IPC library's default).
        /// </summary>
        public static string Level { get; set; } = "WARN";
    }

    /// <summary>
    /// Keys of the program's settings in the appSettings of its .exe.config.
    /// </summary>
    public static class UserSetting
    {
        /// <summary>
        /// Key of a log setting: "Logs." and the setting's name, e.g. Logs.Level (the key the data
        /// layer's MyLogBase reads as well).
        /// </summary>
        public static string FieldName(string aName)
        {
            return "Logs." + aName;
        }
    }
}
