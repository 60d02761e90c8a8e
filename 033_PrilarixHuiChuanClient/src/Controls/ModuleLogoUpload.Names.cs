// ModuleLogoUpload's names that no part holds, written from its calls: GraphicsHelper.LoadBitmapNoLock (the logo
// preview, read without keeping the file open, as 017 ImageHelper.LoadImageFile reads it from the file's bytes).
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleLogoUpload
    {
        private static class GraphicsHelper
        {
            internal static System.Windows.Media.Imaging.BitmapImage LoadBitmapNoLock(string aFile, bool aFreeze) => Prilarix.Control.ImageHelper.LoadImageFile(aFile);
        }
    }
}
