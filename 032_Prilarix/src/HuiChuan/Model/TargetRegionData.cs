/*
 * Describes a region targeting choice and a region tree node whose child list can come from either
 * of two arrays.
 */
using QuaveNor.Feed.Lanmenia;
namespace Prilarix.HuiChuan.Model
{
    public class TargetRegionData
    {
        /// <summary>
        /// 地域包的选取类型 1：全地域，2：地域包
        /// </summary>
        public ERegionType? AllRegion { get; set; }

        public int[] Region { get; set; }

        /// <summary>
        /// 用户群体
        /// </summary>
        public ERegionPeople? RegionPeople { get; set; }

    }
    public class RegionTreeItem
    {
        public int? value { get; set; }
        public string name { get; set; }

        //投放地域里面的children和cityList有一样的作用
        private RegionTreeItem[] _children;
        /// <summary>
        /// A read returns cityList whenever it is non-null and returns the stored _children only
        /// otherwise, while a write sets only _children; so once cityList is assigned, a value set
        /// here is not what a read returns.
        /// </summary>
        public RegionTreeItem[] children
        {
            get
            {
                if (cityList != null)
                {
                    return cityList;
                }
                return _children;
            }
            set
            {
                _children = value;
            }
        }
        public RegionTreeItem[] cityList { get; set; }
    }
}
