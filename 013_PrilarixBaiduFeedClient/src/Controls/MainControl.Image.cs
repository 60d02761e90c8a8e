// The names the image and video upload popups (UploadImageToAcc, UploadVideoToAcc) read MainControl's
// left-tree selection by: the accounts chosen in the tree (_treeTypes), to preselect them.
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class MainControl
    {
        internal List<MLeftTreeFilter> 左边树过滤器 => _treeTypes;

        internal List<MLeftTreeFilter> SelectedLoginInfo => _treeTypes;
    }
}
