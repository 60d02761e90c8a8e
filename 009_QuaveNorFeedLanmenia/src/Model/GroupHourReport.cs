/*
 * Serializable group report row keyed by platform, account, group and hour, with delivery and
 * objective settings.
 */
using System;
using Prilarix.Common;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
	/// <summary>
	/// Serializable lets the runtime's serializers handle this type; its BaseReport members also
	/// need the base class marked.
	/// </summary>
	[Serializable]
    public class GroupHourReport : BaseReport
    {
        public EPlatform Plat { get; set; }
        public long AccountId { get; set; }
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        public int Hour { get; set; }
        public int DeliveryMode { get; set; }
        public int ObjectiveType { get; set; }   
    }
}
