/*
 * Holds one static reference for each main UI control so that other code can reach it. Each
 * reference stays null until something assigns it.
 */
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Common
{
    public class ControlManager
    {
        public static MainControl MainControl { get; set; }

        public static VideoControl VideoControl { get; set; }

        public static ImageControl ImageControl { get; set; }

        public static LogoControl LogoControl { get; set; }

        public static ConvControl ConvControl { get; set; }
    }
}
