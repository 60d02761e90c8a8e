/*
 * Models the third site table as a Table subclass with six get-only Column properties, including
 * AuditStatus and Url.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialThirdSite : Table
    {
        public Column SiteId { get; }
        public Column AuditStatus { get; }
        public Column Name { get; }
        public Column CreateTime { get; }
        public Column Thumbnail { get; }
        public Column Url { get; }
    }
}
