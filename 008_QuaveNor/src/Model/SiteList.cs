/*
 * Describes one listed site: an audit status from the Toutiao enum, an optional creation time, its
 * name, numeric id, thumbnail and URL.
 */
using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class SiteList
    {
        public EAuditStatus AuditStatus { get; set; }
        public DateTime? CreateTime { get; set; }
        public string Name { get; set; }
        public long SiteId { get; set; }
        public string Thumbnail { get; set; }
        public string Url { get; set; }
    }
}
