// The KuaiShou client's screen registry: MainControl, ImageControl and VideoControl register themselves
// here when built, and the upload screens reach them through it (036 had no copy of its own).
namespace Prilarix.KuaiShou.Client.Controls
{
    public static class ControlManager
    {
        public static MainControl MainControl { get; set; }

        public static ImageControl ImageControl { get; set; }

        public static VideoControl VideoControl { get; set; }
    }
}
