/*
 * Implements a popup editor for interest and keyword targeting that builds a TargetKeyInter from
 * the user's choices and can load a saved one back. A type box decides whether targeting is used
 * at all. A multi-select sub-option box, keyed "null" for interests and "keyWord" for keywords,
 * decides which panels show and which fields GetValue fills. Interest choices flow from the
 * category picker through GetKeys, which adds ancestors, into dataSource and the selected-items
 * tree, and deletions in the tree flow back to the picker. Typed lines become entries in
 * keyWordsToAdd, and SetValue rebuilds both lists and the UI selection from saved data.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using ClassifyItem = QuaveNor.ClassifyItem;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleNewInterKeys.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewInterKeys : UserControlPopup, IResultFilter<TargetKeyInter>
    {
        /// <summary>
        /// Raised after the type box changes, with the selected type key; 0 is the "do not select"
        /// entry.
        /// </summary>
        public event Action<int> InterestSelectionChanged;

        /// <summary>
        /// Account id, set by the constructor or by GetAccId, which also refreshes the recommend
        /// grid.
        /// </summary>
        private long accId = 0;

        /// <summary>
        /// Interest items shown in the selected tree; rebuilt from the picker, trimmed by deletions
        /// and filled by SetValue.
        /// </summary>
        private List<KeyValueUnionItem> dataSource = new List<KeyValueUnionItem>();

        /// <summary>
        /// Keywords shown in JwSelectBox_KeyWords; each entry is keyed and valued by the word
        /// itself.
        /// </summary>
        private readonly List<KeyValueItem> keyWordsToAdd = new List<KeyValueItem>();

        private Dictionary<string, List<KeyValueUnionItem>> mapDict = new Dictionary<string, List<KeyValueUnionItem>>();

        /// <summary>
        /// Flat list of interest categories; each item's Parent holds its parent id, or an empty
        /// string for level-1 items. GetKeys and FindSourceItem search it.
        /// </summary>
        private List<KeyValueUnionItem> datasource_src = new List<KeyValueUnionItem>();

        private List<string> intellectKeywords;

        /// <summary>
        /// Rows the recommend grid reads through LoadRecommendDataSource.
        /// </summary>
        private List<GridRecmWordItem> recommendDataSource = new List<GridRecmWordItem>();

        private readonly Result<TargetKeyInter> _result = new Result<TargetKeyInter>();

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and handlers exist before the
        /// account id is stored.
        /// </summary>
        public ModuleNewInterKeys(long aAccId) : this()
        {
            accId = aAccId;
        }

        public ModuleNewInterKeys()
        {
            InitializeComponent();
            InitializeEvents();
        }

        private void InitializeEvents()
        {
            // Filling the picker here also populates datasource_src, which the selection handlers
            // search.
            MyJwUnionBoxInter.SetDataSource(GetInterestSource());
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            // Multiple selection lets interest and keyword targeting be on together; the selection
            // handler counts the checked options.
            JwGroupBox_interKey.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            JwGroupBox_interKey.SelectionChanged += JwGroupBox_interKey_SelectionChanged;
            MyJwUnionBoxInter.SelectionChanged += MyJwUnionBoxInter_SelectionChanged;
            JwUnionBoxSelectedTree_Interest.Deleted += JwUnionBoxSelectedTree_Interest_Deleted;
            JwButton_Interest_clect.Click += JwButton_Interest_clect_Click;
            TabControl_Main.SelectionChanged += TabControl_Main_SelectionChanged;
            JwButton_Recommend.Click += JwButton_Recommend_Click;
            JwButton_AddInput.Click += JwButton_AddInput_Click;
            var jwDataGridColumn = new List<ExGridMemColumn>
            {
                new ExGridMemColumn("Key", "词", ExTemplateType.Text, true, new ExGridMemSortText(null)),
                new ExGridMemColumn("SearchNum", "搜索指数", ExTemplateType.Default, true, new ExGridMemSortText(null), null, null, 120),
                new ExGridMemColumn("CompetitionNum", "点击指数", ExTemplateType.Default, true, new ExGridMemSortText(null))
            };
            ExGrid_Recommend.InitDataGrid<ExGridMemColumn>(jwDataGridColumn, null);
            // The grid pulls its rows through this delegate whenever it refreshes, such as from
            // GetAccId.
            ExGrid_Recommend.LoadDataSource = LoadRecommendDataSource;
        }

        private void JwButton_Interest_clect_Click(object sender, RoutedEventArgs e)
        {
            // Clears the selection in the list, the picker and the tree together so the three stay
            // in step.
            dataSource.Clear();
            MyJwUnionBoxInter.SetSelectedNone(false);
            JwUnionBoxSelectedTree_Interest.SetDataSource(dataSource);
        }

        private void JwUnionBoxSelectedTree_Interest_Deleted(KeyValueUnionItem obj)
        {
            // Removes the deleted item, then its direct children and their children, two levels
            // below obj; deeper descendants stay. The picker is then resynced to the keys the tree
            // returns from GetDataList(2), so removed entries are unchecked there too.
            dataSource.Remove(obj);
            var list = dataSource.FindAll(a => a.Parent == obj.Key);
            var item = new List<KeyValueUnionItem>();
            foreach (var item2 in list)
            {
                dataSource.Remove(item2);
                item.AddRange(dataSource.FindAll(a => a.Parent == item2.Key));
            }
            foreach (var item2 in item)
            {
                dataSource.Remove(item2);
            }
            JwUnionBoxSelectedTree_Interest.SetDataSource(dataSource);
            List<JwTreeViewItemV2> dataList = JwUnionBoxSelectedTree_Interest.GetDataList(2);
            MyJwUnionBoxInter.SetSelectedKeys(dataList.Select((JwTreeViewItemV2 item2) => item2.Key).ToArray());
        }

        private void JwButton_AddInput_Click(object sender, RoutedEventArgs e)
        {
            // Duplicate lines are removed in the box first, and the Find below skips words already
            // in keyWordsToAdd, so each word is listed once.
            JwTextBoxRich_Input.Distinct();
            List<string> linesText = JwTextBoxRich_Input.GetLinesText(true);
            foreach (string _Item in linesText)
            {
                if (keyWordsToAdd.Find((KeyValueItem c) => c.Key == _Item) == null)
                {
                    keyWordsToAdd.Add(new KeyValueItem
                    {
                        Key = _Item,
                        Value = _Item
                    });
                }
            }
            JwSelectBox_KeyWords.SetDataSource(keyWordsToAdd);
        }

        private void TabControl_Main_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The keyword list is taller on the second tab (index 1) than on the others.
            if (TabControl_Main.SelectedIndex == 1)
            {
                JwSelectBox_KeyWords.Height = 405.0;
            }
            else
            {
                JwSelectBox_KeyWords.Height = 320.0;
            }
        }

        private GridRecmWordItem[] LoadRecommendDataSource()
        {
            // ToArray hands the grid a snapshot; later changes to recommendDataSource appear only
            // after the next refresh.
            return recommendDataSource.ToArray();
        }

        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            // Stores the de-duplicated lines of the intellect box in intellectKeywords.
            intellectKeywords = GetIntellectKeywords();
        }

        private List<string> GetIntellectKeywords()
        {
            JwTextBoxRich_Intellect.Distinct();
            return JwTextBoxRich_Intellect.GetLinesText(true);
        }

        private void MyJwUnionBoxInter_SelectionChanged(List<KeyValueUnionItem> _T_item, List<KeyValueUnionItem> _TChild_item)
        {
            // The event arguments are not used; the selection is read back from the picker at
            // levels 2, 1 and 0 and merged into one list.
            dataSource.Clear();
            List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
            List<KeyValueUnionItem> selectedItems = MyJwUnionBoxInter.GetSelectedItems(2);
            List<KeyValueUnionItem> selectedItems2 = MyJwUnionBoxInter.GetSelectedItems(1);
            List<KeyValueUnionItem> selectedItems3 = MyJwUnionBoxInter.GetSelectedItems(0);
            foreach (KeyValueUnionItem item in selectedItems)
            {
                list.Add(item);
            }
            foreach (KeyValueUnionItem item2 in selectedItems2)
            {
                list.Add(item2);
            }
            foreach (KeyValueUnionItem item3 in selectedItems3)
            {
                list.Add(item3);
            }
            // GetKeys adds every ancestor of each selected key so the tree can show full paths;
            // each key is then mapped back to its source item.
            List<string> keys = GetKeys(this.datasource_src, list.Select((KeyValueUnionItem a) => a.Key).ToList());
            dataSource.AddRange(keys.Select(FindSourceItem));
            JwUnionBoxSelectedTree_Interest.SetDataSource(dataSource);
        }

        /// <summary>
        /// 递归获取数据的key
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public List<string> GetKeys(List<KeyValueUnionItem> datas, List<string> keys)
        {
            // Worked example: with A (Parent ""), B (Parent A) and C (Parent B), keys [C] gives
            // parents {B}; recursing on [B] gives {A}; recursing on [A] finds only an empty parent
            // and returns [A]. Unwinding gives {A, B}, then {A, B, C}: the keys plus all
            // ancestors, in set order.
            HashSet<string> hashSet = new HashSet<string>();
            List<string> list = datas.FindAll(a => keys.Contains(a.Key)).Select(a => a.Parent).ToList();
            if (list != null && list.Count > 0)
            {
                foreach (string item in list)
                {
                    if (!(item == "") && item != null)
                    {
                        hashSet.Add(item);
                    }
                }
                if (hashSet.Count > 0)
                {
                    foreach (string item2 in GetKeys(datas, hashSet.ToList()))
                    {
                        hashSet.Add(item2);
                    }
                    foreach (string key in keys)
                    {
                        hashSet.Add(key);
                    }
                    return hashSet.ToList();
                }
                // Every matched item is level 1, so the keys themselves end the recursion.
                return keys.Distinct().ToList();
            }
            // No item in datas matched any key, so the result is empty and the given keys are not
            // returned.
            return hashSet.ToList();
        }

        private void JwGroupBox_interKey_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<KeyValueItem> selectedItems = JwGroupBox_interKey.GetSelectedItems();
            // Two checked options show both panels and none hides both; with one, the key "null"
            // means interest only and any other key means keyword only.
            if (selectedItems.Count == 2)
            {
                StackPanel_Interest.Visibility = System.Windows.Visibility.Visible;
                StackPanel_Keyword.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            if (selectedItems.Count == 0)
            {
                StackPanel_Interest.Visibility = System.Windows.Visibility.Collapsed;
                StackPanel_Keyword.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            if (selectedItems[0].Key == "null")
            {
                StackPanel_Interest.Visibility = System.Windows.Visibility.Visible;
                StackPanel_Keyword.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            StackPanel_Keyword.Visibility = System.Windows.Visibility.Visible;
            StackPanel_Interest.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ClearInterest_Click(object sender, RoutedEventArgs e)
        {
            dataSource.Clear();
            JwUnionBoxSelectedTree_Interest.SetDataSource(dataSource);
            MyJwUnionBoxInter.SetSelectedKeys(new string[0]);
        }

        private void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int selectedKey = JwGroupBox_Type.GetSelectedKey<int>();
            // Key 0 hides the sub-options and both panels; any other key shows the sub-options
            // with nothing checked.
            if (selectedKey == 0)
            {
                StackPanel_Interest.Visibility = System.Windows.Visibility.Collapsed;
                StackPanel_Keyword.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_interKey.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_interKey.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_interKey.SetSelectedByKey(new string[0]);
            }
            // Listeners are notified on every change, including a change to 0.
            this.InterestSelectionChanged?.Invoke(selectedKey);
        }

        /// <summary>
        /// Converts the INTEREST classification into union items: Key is the numeric id as text,
        /// Value its description, Parent its pId unless the level is 1, where it is empty so
        /// GetKeys stops there. Items are appended to datasource_src and that same list is
        /// returned.
        /// </summary>
        private List<KeyValueUnionItem> GetInterestSource()
        {
            foreach (KeyValuePair<int, ClassifyItem> item in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.INTEREST))
            {
                KeyValueUnionItem keyValueUnionItem = new KeyValueUnionItem();
                keyValueUnionItem.Key = item.Key.ToString();
                keyValueUnionItem.Value = item.Value.desc;
                if (item.Value.level != 1)
                {
                    keyValueUnionItem.Parent = item.Value.pId.ToString();
                }
                else
                {
                    keyValueUnionItem.Parent = "";
                }
                datasource_src.Add(keyValueUnionItem);
            }
            return datasource_src;
        }

        public void SetJwGroupBoxInterest(int obj)
        {
            // Each entry is "key:text". In either mode the two add options carry a nonzero key and
            // the "do not select" entry is keyed 0, which GetValue treats as no targeting.
            if (obj == 0)
            {
                JwGroupBox_Type.ItemsText = "-11:新增兴趣定向;-11:新增关键词定向;0:以下不选";
            }
            else
            {
                JwGroupBox_Type.ItemsText = "-1:新增兴趣定向;-1:新增关键词定向;0:以下不选";
            }
        }

        public Result<TargetKeyInter> Result
        {
            get
            {
                return _result;
            }
        }


        /// <summary>
        /// Filtering yields the same result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }



        public void SetShow(int curNum)
        {
            // Shows the number of selected promoted products in the popup description.
            this.SetDesc("已选" + curNum.ToString() + "个推广产品");
        }

        public Result<TargetKeyInter> GetValue()
        {
            var binggouMode = this.JwGroupBox_Type.GetSelectedKey<int>();

            TargetKeyInter keyInter = new TargetKeyInter();

            // Type 0 returns an empty TargetKeyInter with neither field set.
            if (binggouMode == 0)
            {
                return Result.Success(keyInter);
            }
            var selecteditems = JwGroupBox_interKey.GetSelectedItems();
            foreach (KeyValueItem item in selecteditems)
            {
                // A field is filled only when its option is checked and its panel is visible.
                // Interest ids come from the tree entries GetDataList(2) returns and keywords from
                // the select box keys, each joined with commas, for example "12,34".
                if (item.Key == "null" && this.StackPanel_Interest.Visibility == System.Windows.Visibility.Visible)
                {
                    var datas = JwUnionBoxSelectedTree_Interest.GetDataList(2);
                    var results = datas.Select(a => a.Key).ToList();


                    keyInter.InterIDs = string.Join(",", results);
                }
                else if (item.Key == "keyWord" && StackPanel_Keyword.Visibility == System.Windows.Visibility.Visible)
                {
                    var keyvalues = JwSelectBox_KeyWords.GetItemsKeys<string>();

                    keyInter.KeyWords = string.Join(",", keyvalues);
                }
            }

            return Result.Success(keyInter);


        }

        public int GetKeywordsExtend()
        {
            // Checked maps to 2 and unchecked to 1; SetKeywordsExtend does the reverse.
            if (JwCheckBox_KeywordsExtend.IsChecked == true)
            {
                return 2;
            }
            return 1;
        }

        public void SetKeywordsExtend(int? _keywordsextend)
        {
            // Only 2 checks the box; null and every other value clear it.
            if (_keywordsextend == 2)
            {
                JwCheckBox_KeywordsExtend.IsChecked = true;
            }
            else
            {
                JwCheckBox_KeywordsExtend.IsChecked = false;
            }
        }

        public void GetAccId(long accid)
        {
            accId = accid;
            // The refresh makes the recommend grid reload through LoadRecommendDataSource.
            ExGrid_Recommend.ToRefreshData();
        }


        /// <summary>
        /// 设定值
        /// </summary>
        /// <param name="targetKeyInter"></param>
        public void SetValue(TargetKeyInter targetKeyInter)
        {
            this.keyWordsToAdd.Clear();
            this.dataSource.Clear();
            // Rebuilds the category list so that saved ids can be given their descriptions below.
            var recommendData = GetInterestSource();

            if (targetKeyInter.Keys.Count == 0)
            {
                // With no keywords and no interest ids the type is set to 0 and the method returns
                // before the displays are reloaded at its end; any other data selects type -1.
                if (targetKeyInter.InIds == null || targetKeyInter.InIds.Count == 0)
                {
                    var items = new int[]
                   {
                       0
                   };
                    this.JwGroupBox_Type.SetSelectedByKey(items);
                    return;
                }
                else
                {
                    var items = new int[]
                    {
                        -1
                    };
                    this.JwGroupBox_Type.SetSelectedByKey(items);
                }

            }
            else
            {
                var items = new int[]
                {
                    -1
                };
                this.JwGroupBox_Type.SetSelectedByKey(items);
            }

            if (targetKeyInter.InIds != null && targetKeyInter.InIds.Count != 0)
            {
                // 兴趣标签
                var items = this.JwGroupBox_interKey.GetSelectedKeys<string>();

                // Keys "null" and "keyWord" on the sub-option box mark interest and keyword. Distinct keeps a
                // key single when it is already checked.
                items.Add("null");


                // Keeps any option that is already checked and adds the interest option.
                this.JwGroupBox_interKey.SetSelectedByKey(items.Distinct().ToArray());

                foreach (var val in targetKeyInter.InIds)
                {
                    var hsitory = new KeyValueUnionItem
                    {
                        Key = val.ToString(),

                        Tag = val
                    };
                    // Ids not found in the category list use the id text as their label.
                    var findEntity = recommendData.Find(c => c.Key == val.ToString());

                    if (findEntity != null)
                    {
                        hsitory.Value = findEntity.Value;
                    }
                    else
                    {
                        hsitory.Value = hsitory.Key;
                    }

                    this.dataSource.Add(hsitory);
                }
                // Checks the saved ids in the picker so that it matches the tree.
                this.MyJwUnionBoxInter.SetSelectedKeys(this.dataSource.Select(c => c.Key).ToArray());
            }

            if (targetKeyInter.Keys.Count != 0)
            {
                var items = this.JwGroupBox_interKey.GetSelectedKeys<string>();

                items.Add("keyWord");


                this.JwGroupBox_interKey.SetSelectedByKey(items.Distinct().ToArray());
                // 关键词定向
                foreach (var key in targetKeyInter.Keys)
                {

                    // keyWordsToAdd was cleared at the start, so it holds just the saved words,
                    // added without de-duplication.
                    var hsitory = new KeyValueItem
                    {
                        Key = key,
                        Value = key
                    };
                    this.keyWordsToAdd.Add(hsitory);
                }
            }


            // Both displays are reloaded last, after all entries are built.
            this.JwSelectBox_KeyWords.SetDataSource(this.keyWordsToAdd);
            this.JwUnionBoxSelectedTree_Interest.SetDataSource(this.dataSource);
        }

        KeyValueUnionItem FindSourceItem(string a)
        {
            // Returns the first source item whose key equals a, or null when none matches.
            return datasource_src.Find(c => c.Key == a);
        }
	}
}
