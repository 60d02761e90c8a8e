/*
 * Carries a region edit as rtype plus region id arrays. replace starts true, and both arrays start
 * null.
 */
namespace Prilarix.Editor.SogouSEM.Model
{
    public class RegionEditModel
    {
        public RegionEditModel()
        {
            replace = true;
        }

        public int rtype { get; set; }
        public int[] regions { get; set; }
        public bool replace { get; set; }
        public int[] same_regions { get; set; }
        public bool isM { get; set; }
    }
}
