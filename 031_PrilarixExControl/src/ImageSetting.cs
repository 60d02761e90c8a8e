namespace Prilarix.ExControl
{
    /// <summary>
    /// The icons of the material tree (ExTreeMaterial): account, plan and material rows, their
    /// selected forms, and the error, pause, download and pin-to-top marks, as pack URIs into this
    /// library (written from ExTreeMaterial's calls). The first commit ships none of these images;
    /// until they are added as resources, ExTreeMaterial.LoadImgHelper logs the miss and the row
    /// shows no icon.
    /// </summary>
    internal static class ImageSetting
    {
        private const string Folder = "pack://application:,,,/Prilarix;component/031_PrilarixExControl/src/Images/ExTreeMaterial/";

        internal const string Account = Folder + "account.png";
        internal const string AccountSelected = Folder + "account_selected.png";
        internal const string Plan = Folder + "plan.png";
        internal const string PlanSelected = Folder + "plan_selected.png";
        internal const string Material = Folder + "material.png";
        internal const string MaterialSelected = Folder + "material_selected.png";
        internal const string MaterialDownload = Folder + "material_download.png";
        internal const string MaterialPinToTop = Folder + "material_pintotop.png";
        internal const string Error = Folder + "error.png";
        internal const string Pause = Folder + "pause.png";
    }
}
