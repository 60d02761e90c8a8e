namespace App.Logging
{
    internal partial class AppLogger
    {
        /// <summary>
        /// Stand-in for the obfuscator's hidden settings table that AppLogger reads its logger name
        /// from (Config.LogSettings); nested here, as a Config in App.Logging would clash with
        /// Prilarix.Data.V3.Config where both namespaces are imported. The table is not part of the
        /// sources: a lookup answers "#" and the number it was given; nothing is decoded.
        /// </summary>
        private static class Config
        {
            internal static class LogSettings
            {
                internal static string WJZfOiUY55(int aId) => "#" + aId;
            }
        }
    }
}
