namespace QuaveNor
{
    /// <summary>
    /// Progress keys. Written from its callers (the clients' download, material and report screens):
    /// a key is "platform_flag_id", the three parts that HistoryTask.HistoryTaskItem splits a finished
    /// key into (area, category, item id). With no id (or 0) the key ends after the flag's separator,
    /// so it is the prefix that the screens match every key of that platform and flag with (StartsWith).
    /// </summary>
    public static class SDKTools
    {
        public static string GetProgressKey(EPlatform plat, EProgressKeyFlag flag, object id = null)
        {
            return Key((int)plat, flag, id);
        }

        public static string GetProgressKey(Prilarix.Common.EPlatform plat, EProgressKeyFlag flag, object id = null)
        {
            return Key((int)plat, flag, id);
        }

        private static string Key(int plat, EProgressKeyFlag flag, object id)
        {
            string text = System.Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
            if (text == "0")
            {
                text = string.Empty;
            }
            return $"{plat}_{(long)flag}_{text}";
        }
    }
}
