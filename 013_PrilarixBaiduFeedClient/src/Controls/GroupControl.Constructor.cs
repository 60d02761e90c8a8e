/*
 * Defines GroupControl's parameterless constructor, which does nothing beyond calling
 * InitializeComponent each time the control is created.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        public GroupControl()
        {
            InitializeComponent();
        }
    }
}
