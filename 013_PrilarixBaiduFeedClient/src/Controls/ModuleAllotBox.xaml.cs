using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>FastAdd's allot popup for one row (its plainest form: the popup, shown over the owner).</summary>
    public partial class ModuleAllotBox : UserControlPopup
    {
        public ModuleAllotBox()
        {
            InitializeComponent();
        }

        public bool ShowDialog(Window aOwner) => ShellWindow.PopupShowDialog("分配", this, aOwner);

        public override IResult ResultFilter() => new Result<object>().Success();
    }
}
