/*
 * Carries the region choice out of the popup: the mode, the selected region ids and a
 * people-visibility flag string.
 */
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public class SmartCreateRegionModel
    {
        public ERegionType? AllRegion { get; set; }
        public int[] Region { get; set; }

        /// <summary>
        /// 人群可见
        /// </summary>
        public string RegionPeople { get; set; }
    }
}
