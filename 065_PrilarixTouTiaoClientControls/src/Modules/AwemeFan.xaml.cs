using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Enum;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using QuaveNor.Toutiao;
using Categories = global::QuaveNor.Model.Categories;
using ToolsAwemeSimilarAuthorSearch = global::QuaveNor.Model.ToolsAwemeSimilarAuthorSearch;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The creator filter popup ("达人筛选规则") that 065 ModuleAwemeFan opens, which no part holds for
    /// this client: written in its plainest form from that caller. It lists the account's creator
    /// categories for the chosen behaviours, starts from the categories already in the box, and hands
    /// back the checked ones as the creator-class words.
    /// </summary>
    public partial class AwemeFan : UserControlPopup, IResultFilter<List<AwemeFanData>>
    {
        public Result<List<AwemeFanData>> Result { get; private set; } = new Result<List<AwemeFanData>>();

        public AwemeFan(long accountId, EBehaviors[] bTypes, int day, List<JwSelectBoxItem> jwSelectBoxItems)
        {
            InitializeComponent();
            var categories = global::QuaveNor.Toutiao.Material.ListAwemeMultiLevelCategory(accountId, new ToolsAwemeSimilarAuthorSearch()
            {
                AccountId = accountId,
                Behaviors = bTypes.ToList()
            }).Datas ?? new Categories[0];
            var items = new List<KeyValueItem>();
            foreach (var category in categories)
            {
                Add(items, category);
            }
            JwSelectBox_Category.SetDataSource(items);
            JwSelectBox_Category.SetSelectedByKey(jwSelectBoxItems.Select(item => item.Key).ToArray());
        }

        private static void Add(List<KeyValueItem> items, Categories category)
        {
            items.Add(new KeyValueItem(category.Id.ToString(), category.Value));
            category.Children?.ForEach(child => Add(items, child));
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<AwemeFanData>> GetValue()
        {
            return Result.Success(new List<AwemeFanData>
            {
                new AwemeFanData { AFunType = EAwemeFanType.TalentClass, KvWords = JwSelectBox_Category.GetSelectedKeyValueItems() }
            });
        }

        public void SetValue(List<AwemeFanData> data)
        {
        }
    }
}
