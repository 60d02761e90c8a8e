namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class IdeaContent
    {
        // ProviderHelper (the pickers' sources): the account's images of the layout's sizes (StampParser.GetListDataImages:
        // Tag the HuiChuan image url), its videos (HcMaterialHelper.GetVideoList: Key the video id) and its word packages
        // (UCAddPlan.GetWordPackages: Key the id, Tag the package name).
        private static class ProviderHelper
        {
            internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetImageSelectSource(long accountId, System.Windows.Size[] sizes) => Prilarix.HuiChuan.Client.Windows.Material.StampParser.GetListDataImages(accountId, sizes);
            internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetVideoSelectSource(long accountId) => HcMaterialHelper.GetVideoList(accountId);
            internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetWordPackageSelectSource(long accountId) => Prilarix.HuiChuan.Client.Control.UCAddPlan.GetWordPackages(accountId);
        }
    }
}
