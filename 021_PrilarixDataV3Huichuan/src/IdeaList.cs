/*
 * Declares an idea table as a partial Table subclass whose get-only Column properties name its
 * ids, title, description and template.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public partial class IdeaList : Table
    {
        public Column GroupId { get; }
        public Column PlanId { get; }
        public Column IdeaId { get; }
        public Column Title { get; }
        public Column Description { get; }
        public Column TemplateId { get; }
    }
}
