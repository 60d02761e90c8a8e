/*
 * Holds three counters for a task's progress: succeeded, failed and ignored.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public class MTaskProgressTip
    {
        public int Sucessed { get; set; }

        public int Failed { get; set; }

        public int Ignore { get; set; }
    }
}
