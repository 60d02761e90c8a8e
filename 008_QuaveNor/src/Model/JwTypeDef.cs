/*
 * Plain data holders with only auto-properties and no behaviour, so whatever code fills or reads
 * them must enforce any rules on their values. The Serializable ones can be handled by .NET
 * runtime serializers.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    [Serializable]
    public class AppLibRelation
    {
        /// <summary>
        /// 순서
        /// </summary>
        public int index { get; set; }
        public long appId { get; set; }
        /// <summary>
        /// Both source ids are nullable, so an absent source stays null rather than being confused
        /// with id 0.
        /// </summary>
        public long? appSourceId { get; set; }
        public long? iosSourceId { get; set; }
    }

    [Serializable]
    public class PhoneLibRelation
    {
        public int index { get; set; }
        public long phoneId { get; set; }

    }

    [Serializable]
    public class OptType
    {
        /// <summary>
        /// Options are split by value type, each as an array of name-value pairs; nothing here
        /// prevents a null array or a repeated name.
        /// </summary>
        public KeyValuePair<String,String>[] OptString { get; set; }
        public KeyValuePair<String,int>[] OptInt { get; set; }
        public KeyValuePair<String,Int64>[] OptLong { get; set; }
        public KeyValuePair<String,float>[] OptFloat { get; set; }
        public KeyValuePair<String,double>[] OptDouble { get; set; }

    }

    [Serializable]
    public class OfflineTimeType
    {
        public int Flag { get; set; }
        public DateTime Time { get; set; }
    }


    public class BribevikSiteList
    {
        public int? OptFrom { get; set; }
        public int? ShowType { get; set; }
        public int[] Limit { get; set; }
    }
    public class BribevikSiteInfo
    {
        public Int64? PageId { get; set; }
        public string PageName { get; set; }
        public Int64? SiteId { get; set; }
        public string SiteName { get; set; }
        public string OnlineUrl { get; set; }
        public string XcxAppKey { get; set; }
        public string XcxPagePath { get; set; }
        public int? ShowType { get; set; }
        public int[] TransTypes { get; set; }
    }
    public class AvatarInfo
    {
        public string WebUri { get; set; }
        public string AuditWebUri { get; set; }
        public double Height { get; set; }
        /// <summary>
        /// Double is the same type as double, so Height and Width share one type.
        /// </summary>
        public Double Width { get; set; }
    }

}
