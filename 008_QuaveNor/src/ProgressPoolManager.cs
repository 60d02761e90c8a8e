/*
 * Holds one process-wide ProgressPool, created by the static constructor before first use.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public class ProgressPoolManager
    {
        public static ProgressPool ProgressPool;

        static ProgressPoolManager()
        {
            ProgressPool = new ProgressPool();
        }
    }


}
