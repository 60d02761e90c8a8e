/*
 * Plain holder of three settable integer counts (Sucessed, Failed, Ignore) with no logic of its
 * own.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    public class MTaskProgressTip
    {
        public int Sucessed { get; set; }
        public int Failed { get; set; }
        public int Ignore { get; set; }
    }
}
