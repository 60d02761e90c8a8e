using System;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls
{
    // The platforms ModulePlatform fixes for an app (CETAG_DOUYIN) or lead (CETAG_DY_KUAISHOU) objective.
    internal enum KeyWordSpecialCetagory
    {
        CETAG_DOUYIN,
        CETAG_DY_KUAISHOU
    }

    internal static class KeyWordSpecialCetagoryExtensions
    {
        // No text is shown in the code: the member's name (a choice).
        internal static string ToDescription(this KeyWordSpecialCetagory value) => value.ToString();
    }
}

namespace Prilarix.HuiChuan.Model
{
    internal static partial class Global
    {
        // Global.GetPlatformText() (ModulePlatform for any other objective): the full platform list, the platforms
        // the screen names (a choice: no list is shown in the code).
        internal static string GetPlatformText()
            => string.Join(",", Enum.GetValues(typeof(Prilarix.HuiChuan.Client.Controls.KeyWordSpecialCetagory))
                .Cast<Prilarix.HuiChuan.Client.Controls.KeyWordSpecialCetagory>()
                .Select(Prilarix.HuiChuan.Client.Controls.KeyWordSpecialCetagoryExtensions.ToDescription));
    }
}
