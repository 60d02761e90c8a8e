// Stands in for the interest picker ModuleInterest opens (Interest), which no part holds: it
// shows the category tree the module hands it with the module's categories ticked, and returns the ticked
// categories as the full category choice.
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System.Collections.Generic;
using ToolsInterestActionCategory = global::QuaveNor.Model.ToolsInterestActionCategory;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public partial class Interest : UserControlPopup, IResultFilter<List<ActionInterestData>>
    {
        public Result<List<ActionInterestData>> Result { get; private set; } = new Result<List<ActionInterestData>>();

        public Interest(long accountId, string[] categoryKeys, ToolsInterestActionCategory[] categories)
        {
            InitializeComponent();
            JwUnionBox_Category.SetDataSource(TAction.ToUnionItems(categories, null));
            JwUnionBox_Category.SetSelectedKeys(categoryKeys);
        }

        public Result<List<ActionInterestData>> GetValue()
        {
            return Result.Success(TAction.ToCategoryData(JwUnionBox_Category));
        }

        public void SetValue(List<ActionInterestData> data)
        {
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
