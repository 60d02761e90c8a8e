namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ImagesControl
    {
        // MaterialService.GetMdImages(accIds) (RefreshData): every uploaded image of the accounts with its MD5 file,
        // as StampParser.GetStampHcImageInfos reads them when no size is asked for.
        private static class MaterialService
        {
            internal static System.Collections.Generic.List<HcImageInfo> GetMdImages(long[] accIds) => Windows.Material.StampParser.GetStampHcImageInfos(accIds);
        }
    }
}
