/*
 * Table definition with nine get-only Column properties, the same set that IdeaPubEdit declares.
 */
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class IdeaPub : Table
    {
        public Column PlanId { get; }
        public Column EditorTag { get; }
        public Column ShowMode { get; }
        public Column ClickMonitorUrl { get; }
        public Column ExposureMonitorUrl { get; }
        public Column Label { get; }
        public Column Industry { get; }
        public Column LogoId { get; }
        public Column CommonSource { get; }
    }
}
