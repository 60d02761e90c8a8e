// Stands in for the behaviour picker ModuleAction opens (TAction), which no part holds: it shows
// the category tree the module hands it with the module's categories ticked, and returns the ticked
// categories as the full category choice.
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Enum;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System.Collections.Generic;
using System.Linq;
using ToolsInterestActionCategory = global::QuaveNor.Model.ToolsInterestActionCategory;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public partial class TAction : UserControlPopup, IResultFilter<List<ActionInterestData>>
    {
        public Result<List<ActionInterestData>> Result { get; private set; } = new Result<List<ActionInterestData>>();

        public TAction(long accountId, EActionScene[] actionScenes, int actionDays, string[] categoryKeys, ToolsInterestActionCategory[] categories)
        {
            InitializeComponent();
            JwUnionBox_Category.SetDataSource(ToUnionItems(categories, null));
            JwUnionBox_Category.SetSelectedKeys(categoryKeys);
        }

        public Result<List<ActionInterestData>> GetValue()
        {
            return Result.Success(ToCategoryData(JwUnionBox_Category));
        }

        public void SetValue(List<ActionInterestData> data)
        {
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        // The ticked categories as the one category entry the modules read back.
        internal static List<ActionInterestData> ToCategoryData(JwUnionBox box)
        {
            return new List<ActionInterestData>
            {
                new ActionInterestData
                {
                    AIWordType = EActionInterestWordType.Category,
                    KvWords = box.GetSelectedItems(-1).Select(o => new KeyValueItem { Key = o.Key, Value = o.Value }).ToList()
                }
            };
        }

        // The category tree as union items, as ModuleActionNew builds it.
        internal static List<KeyValueUnionItem> ToUnionItems(IEnumerable<ToolsInterestActionCategory> categories, string root)
        {
            var list = new List<KeyValueUnionItem>();
            if (categories == null)
            {
                return list;
            }
            foreach (var category in categories)
            {
                list.Add(new KeyValueUnionItem { Key = category.Id.ToString(), Parent = root, Value = category.Name, Tag = category.Num });
                list.AddRange(ToUnionItems(category.Children, category.Id.ToString()));
            }
            return list;
        }
    }
}
