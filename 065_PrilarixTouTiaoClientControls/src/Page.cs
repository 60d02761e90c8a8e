// Written because GroupProvStaticItem builds its key and device text from Page.eKeySplit and
// Page.eDeviceAll, which no part holds.
namespace Prilarix.TouTiao.Client.Controls
{
    public static class Page
    {
        // The key separator: "_", as the other province rows join their keys (a choice).
        public const string eKeySplit = "_";
        // The device text of a row over all devices (a choice).
        public const string eDeviceAll = "全部";
    }
}
