using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;
using LogType = Prilarix.Baidu.Feed.Client.Controls.LogType;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    ///     ModuleLogic.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleLogic : UserControlPopup
    {
        #region Constructors and Destructors

        /// <summary>
        /// The picker's tree, search and counters are defined in the XAML only.
        /// </summary>
        public ModuleLogic()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The picker holds no value of its own (its trees are filled in the XAML only), so submit
        /// always passes.
        /// </summary>
        public override IResult ResultFilter()
        {
            return new Result<object>().Success();
        }
    }
}
