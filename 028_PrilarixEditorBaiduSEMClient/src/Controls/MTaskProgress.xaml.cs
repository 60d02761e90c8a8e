/*
 * Holds three integer counts, Sucessed, Failed and Ignore, for a progress tip.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public class MTaskProgressTip
    {
        public int Sucessed { get; set; }
        public int Failed { get; set; }
        public int Ignore { get; set; }
    }
}
