/*
 * Serializable group report row broken down by province, city and region codes.
 */
using System;
using Prilarix.Common;


namespace QuaveNor.Feed.Lanmenia.Model
{ 
	[Serializable]
    public class GroupRegionReport : BaseReport
    {
        public EPlatform Plat { get; set; }
        public long AccountId { get; set; }
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Prov, City and RegionId are separate integer codes; nothing here checks them against
        /// each other.
        /// </summary>
        public int Prov { get; set; }
        public int City { get; set; }
        public int RegionId { get; set; }
    }
}
