// SEMSeniorNebulaBannerControl's hidden helper classes (ClientSettings, MessagePrompt in its using aliases),
// declared under their names with the members it calls.
namespace dy5Hcmasin1tLe9nxU
{
    internal static class ahl7GsQYSvWTqT8MFK
    {
        // Saves the grid's column layout, as the sibling screens' SaveColumnConfig does.
        internal static void SaveGridColumns(Prilarix.HuiChuan.ColumnConfigEnum configType, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns)
            => Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);

        // The guard before batch add and add-parameter: the permission check, which stays closed.
        internal static bool w1o7CaPYBp() => Prilarix.HuiChuan.Client.Common.SentinelClient.ValidatePermission();

        // ModuleCopyPlan's load of a logo image from its local file, as the built ImageHelper loads it.
        internal static System.Windows.Media.Imaging.BitmapImage LoadLogoImage(string imageFile) => Prilarix.Control.ImageHelper.GetBitmapImage(imageFile);
    }
}

namespace rwh8FDL5h30Rh3Pfjk
{
    internal static class htoK3vM2GpGB97r5bR
    {
        // The message box (text, caption, with or without cancel).
        internal static void ShowPrompt(string text, string caption, bool showCancel)
            => Prilarix.Control.JwMessageBox.Show(text, caption, showCancel);
    }
}
