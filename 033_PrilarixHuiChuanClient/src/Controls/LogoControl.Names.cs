namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class LogoControl
    {
        // LogName: the page name the screen's tracking clicks carry; no file shows it: the screen's caption (a choice).
        private const string LogName = "Logo库";
    }
}
