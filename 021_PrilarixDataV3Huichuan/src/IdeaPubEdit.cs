/*
 * Exposes a set of edit fields, such as plan, editor tag, show mode, monitor URLs and title, as
 * get-only Column properties, which only a constructor or initializer of this partial class can
 * assign.
 */
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class IdeaPubEdit : Table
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
        // FeedIdeaEdit's title check reads the shared edit's Title.
        public Column Title { get; }
    }
}
