using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Regions
{
    /// <summary>
    /// The region picker ModuleRegions opens (the part had none), in the form of RegionsDistrict
    /// beside it, over RegionsManager's list.
    /// </summary>
    public partial class RegionsCounty : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public RegionsCounty()
        {
            InitializeComponent();
            MyJwUnionBox.SetDataSource(RegionsManager.GetAllCounties());
        }

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            var data = MyJwUnionBox.GetSelectedItems(-1);
            return Result.Success(data ?? new List<KeyValueUnionItem>());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {
            MyJwUnionBox.SetSelectedKeys(data.Select(c => c.Key).ToArray());
        }
    }
}
