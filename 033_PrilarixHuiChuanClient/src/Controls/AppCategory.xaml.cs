using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The app category picker ModuleApp opens: the account's app categories (MaterialAppCategory,
    /// read by ModuleApp.GetAppCategoryMainCategory); its result is the items ticked on every level.
    /// </summary>
    public partial class AppCategory : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public AppCategory(long aAccId)
        {
            InitializeComponent();
            MyJwUnionBox.SetDataSource(ModuleApp.GetAppCategoryMainCategory(aAccId));
        }

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            return Result.Success(MyJwUnionBox.GetSelectedItems(-1));
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {
            MyJwUnionBox.SetSelectedKeys(data.Select(c => c.Key).ToArray());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
