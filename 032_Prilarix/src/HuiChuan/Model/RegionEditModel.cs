/*
 * Carries a region edit request: a type code, two arrays of region ids, and two flags.
 */
namespace Prilarix.HuiChuan.Model
{
    public partial class RegionEditModel
    {
        public int rtype { get; set; }
        public int[] regions { get; set; }
        /// <summary>
        /// Defaults to true on construction, so a caller has to clear it to opt out of replacing.
        /// </summary>
        public bool replace { get; set; } = true;
        public int[] same_regions { get; set; }
        public bool IsMember { get; set; }
    }
}
