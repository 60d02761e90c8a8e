namespace QuaveNor
{
    public partial class Config
    {
        /// <summary>
        /// Row positions of the report files that 008 Toutiao Download's file export reads
        /// (Config.Fields.Main.Toutiao.Report).
        /// </summary>
        public static class Fields
        {
            public static class Main
            {
                public static class Toutiao
                {
                    public static class Report
                    {
                        // A choice: row 0 holds the count, rows 1-2 the headings, the data starts at row 3.
                        public const int PlanRegion = 3;
                        // A choice: the row after a closing total row.
                        public const int PlanData = 4;
                    }
                }
            }
        }
    }
}
