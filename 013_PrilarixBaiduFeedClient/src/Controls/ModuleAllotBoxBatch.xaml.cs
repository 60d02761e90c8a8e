using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>FastAdd's allot popup for several rows (its plainest form: the rows it is given, shown over the owner).</summary>
    public partial class ModuleAllotBoxBatch : UserControlPopup
    {
        private List<MFastAdd> mRows = new List<MFastAdd>();

        public ModuleAllotBoxBatch()
        {
            InitializeComponent();
        }

        public void SetParams(List<MFastAdd> aRows) => mRows = aRows ?? new List<MFastAdd>();

        public bool ShowDialog(Window aOwner) => ShellWindow.PopupShowDialog("批量分配", this, aOwner);

        public override IResult ResultFilter() => new Result<List<MFastAdd>>().Success(mRows);
    }
}
