// The HuiChuan client's add-to-logo-library popup, which no part holds: written from its caller (LogoControl shows
// it with ShellWindow.PopupShowDialog): UploadImageToLibrary's picker and copy, into the HuiChuan logo folder that
// Material.UploadLogo files logos in.
using QuaveNor;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class UploadLogoToLibrary : UploadImageToLibrary
    {
        public UploadLogoToLibrary() : base(EForderType.Logo, "添加Logo", "添加新的Logo")
        {
        }
    }
}
