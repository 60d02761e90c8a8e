/*
 * Holds an hour range; a new segment spans hour 0 to hour 1.
 */
namespace Prilarix.HuiChuan.Client.ImportExport.Export
{
    public class HourSegment
    {
        public int StartHour;
        public int EndHour;

        public HourSegment()
        {
            this.EndHour = 1;
        }
    }
}
