using Prilarix.Common;
using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 下拉框: the picker popup ModuleIdeaTitleList opens for its word packages (plainest form):
    /// a select box filled by SetItemsSource, whose chosen items are the popup's result.
    /// </summary>
    public partial class ModuleSelectBox : UserControlPopup
    {
        private readonly List<KeyValueItem> mItemsSource = new List<KeyValueItem>();

        public ModuleSelectBox()
        {
            InitializeComponent();
        }

        public new Result<List<KeyValueItem>> Result { get; private set; } = new Result<List<KeyValueItem>>();

        public override IResult ResultFilter()
        {
            var items = SelectBox.GetSelectedKeyValueItems();
            if (items != null && items.Count > 0) return this.Result.Success(items);
            return this.Result.Fail("没有选择目标");
        }

        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {
            if (clear) mItemsSource.Clear();
            foreach (var item in items)
            {
                if (clear || !mItemsSource.Exists(a => a.Key == item.Key)) mItemsSource.Add(item);
            }
            SelectBox.SetDataSource(mItemsSource);
        }
    }
}
