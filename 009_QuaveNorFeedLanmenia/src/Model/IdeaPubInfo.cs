/*
 * Plain settable data holder with no behavior of its own; PlanInfo carries one in its IdeaPubInfo
 * property, but PlanInfo.ToEdit does not pass it on.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class IdeaPubInfo
    {
        public short ShowMode { get; set; }

        public long LogoId { get; set; }

        public string Label { get; set; }

        public string Industry { get; set; }

        public string ClickMonitorUrl { get; set; }

        public string ExposureMonitorUrl { get; set; }

        public string CommonSource { get; set; }
    }
}
