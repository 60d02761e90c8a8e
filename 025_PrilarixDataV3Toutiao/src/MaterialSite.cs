/*
 * Models a site table as a Table subclass; its seven get-only Column properties can only be
 * assigned during construction.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    public  class MaterialSite : Table
    {
        public Column SiteId { get; }
        public Column Status { get; }
        public Column SiteType { get; }
        public Column FunctionType { get; }
        public Column Name { get; }
        public Column CreateTime { get; }
        public Column Thumbnail { get; }
    }
}
