using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The county picker ModuleRegions opens: the client's counties (RegionsManager);
    /// its result is the items ticked on every level.
    /// </summary>
    public partial class RegionsCounty : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public RegionsCounty()
        {
            InitializeComponent();
            MyJwUnionBox.SetDataSource(RegionsManager.GetCountyList());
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
