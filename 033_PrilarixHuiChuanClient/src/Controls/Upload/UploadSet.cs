// UploadSet: the hooks of the upload settings that MainControl listens to (refresh the current grid,
// refresh a tree node after a task), written from that caller in the form of UploadWindow's.
using System;
using QuaveNor;

namespace Prilarix.HuiChuan.Client.Controls.Upload
{
    public static class UploadSet
    {
        /// <summary>
        /// Reloads the grid of the current tab.
        /// </summary>
        public static Action RefreshGrid;

        /// <summary>
        /// Reloads a tree node after a task: task type, platform, account.
        /// </summary>
        public static Action<ETaskType, int, long> RefrshTree;
    }
}
