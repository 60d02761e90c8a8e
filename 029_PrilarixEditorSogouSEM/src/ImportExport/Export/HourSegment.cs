/*
 * Holds an hour range; a new instance spans StartHour 0 to EndHour 1.
 */
namespace Prilarix.Editor.SogouSEM.ImportExport.Export
{
    public class HourSegment
    {
        public int StartHour;
        public int EndHour;

        public HourSegment() { EndHour = 1; }
    }
}
