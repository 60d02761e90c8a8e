namespace Prilarix.Data.V3
{
    /// <summary>
    /// The kinds that Parameter.AdStatusTypeConvert/AdTypeConvert turn into stored column values.
    /// Written from their callers (Prilarix.BllSEM DataMethods.FengwuWindows, the 360 Fengwu window and guide
    /// rows): only the members they name.
    /// </summary>
    public static class Enums
    {
        /// <summary>An ad's status as the rows store it.</summary>
        public enum AdStatusType
        {
            Active = 0,
            Deleted = 1,
            NoBalance = 2,
        }

        /// <summary>The kind of a 360 Fengwu row.</summary>
        public enum AdType
        {
            Window = 0,
            Window_Mobile = 1,
            Guides = 2,
        }
    }
}
