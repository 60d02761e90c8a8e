using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The province picker ModuleRegions opens: the client's provinces and cities (RegionsManager);
    /// its result is the items ticked on every level.
    /// </summary>
    public partial class RegionsProvince : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public RegionsProvince()
        {
            InitializeComponent();
            MyJwUnionBox.SetDataSource(RegionsManager.GetProvinceList());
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
