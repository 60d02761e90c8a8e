/*
 * Lets the user build a custom list of category items as a filter. A group box chooses between key
 * 0 and a custom list, which is held in _items and shown in a select box. The add button opens an
 * ArticleType dialog and merges its picks into _items, skipping keys that are already present.
 * Deleting an item from the box removes the matching entry. GetValue turns key 0 into ["56"] and
 * otherwise returns the box's keys. SetValue rebuilds _items from a saved array and labels each
 * key from the product-type enum source.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 过滤所选类目
    /// </summary>
    public partial class ModuleArticleType : UserControlPopup, IResultFilter<string[]>
    {
        /// <summary>
        /// Backing list for the select box. The add handler, the delete handler and SetValue each
        /// change it, and it is passed to SetDataSource again to refresh the box.
        /// </summary>
        List<KeyValueItem> _items = new List<KeyValueItem>();

        public ModuleArticleType()
        {
            InitializeComponent();

            InitComponent();

        }

        private void InitComponent()
        {
            // The custom-list panel starts hidden. Only the selection-change handler shows it,
            // when a key other than 0 is selected.
            this.StackPanel_ArticleType.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ArticleType.SelectionChanged += OnJwGroupBox_ArticleTypeSelectionChanged;

            this.JwSelectBox_ArticleType.DeleteItem += OnJwSelectBox_ExcludeArticleTypeDeleteItem;
            this.JwButton_ArticleType_Add.Click += OnJwButton_ExcludeArticleTypeAddClick;
        }

        /// <summary>
        /// Merges the dialog's Result.Data only when the dialog returns true, and it keeps entries
        /// whose keys already exist. If _items holds A and the dialog returns A and B, only B is
        /// added.
        /// </summary>
        private void OnJwButton_ExcludeArticleTypeAddClick(object sender, RoutedEventArgs e)
        {
            ArticleType window = new ArticleType();
            bool result = ShellWindow.PopupShowDialog("选择投放的百度闪投类目", window, Window.GetWindow(this));
            if (result)
            {
                foreach (var item in window.Result.Data)
                {
                    KeyValueItem findItem = _items.Find(c => c.Key == item.Key);
                    if (findItem == null)
                    {
                        _items.Add(item);
                    }

                }
                this.JwSelectBox_ArticleType.SetDataSource(_items);
            }
        }

        /// <summary>
        /// Keeps _items in step with the box by removing the entry whose key matches the deleted
        /// item. An unknown key changes nothing.
        /// </summary>
        private void OnJwSelectBox_ExcludeArticleTypeDeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {

            KeyValueItem findItem = _items.Find(c => c.Key == aKvItem.Key);
            if (findItem != null)
            {
                _items.Remove(findItem);
            }
        }

        private void OnJwGroupBox_ArticleTypeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.JwGroupBox_ArticleType.GetSelectedKey<int>() == 0)
            {
                this.StackPanel_ArticleType.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_ArticleType.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Maps each Classify_ProductType enum entry to a KeyValueUnionItem, with the key as a
        /// string and desc as the value. SetValue uses the result to label saved keys.
        /// </summary>
        private List<KeyValueUnionItem> GetSource()
        {
            List<KeyValueUnionItem> lstKv = new List<KeyValueUnionItem>();

            foreach (var item in QuaveNor.BaiduFeedEnumManager.GetSource(QuaveNor.BaiduFeedClassifyEnum.Classify_ProductType))
            {
                KeyValueUnionItem kv = new KeyValueUnionItem()
                {
                    Key = item.Key.ToString(),
                    Value = item.Value.desc,
                };
                lstKv.Add(kv);
            }

            return lstKv;
        }

        public void SetShow(int curNum)
        {
            SetDesc("已经设置" + curNum + "个类目，数据转化和询盘没有相关性，不建议使用该方式生成计划名称");
        }

        public Result<string[]> Result => _result;

        private readonly Result<string[]> _result = new Result<string[]>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string[]> GetValue()
        {
            // Key 0 means no custom list and reports ["56"], the same array SetValue treats as its
            // default. Otherwise the box's keys are returned even when there are none, because
            // this method has no empty-list failure like the other two modules.
            if (this.JwGroupBox_ArticleType.GetSelectedKey<int>() == 0)
            {
                return Result.Success(new string[] { "56" });
            }

            string[] retItems = this.JwSelectBox_ArticleType.GetItemsKeys<string>().ToArray();

            return Result.Success(retItems);
        }

        public void SetValue(string[] data)
        {
            // Clearing first makes a restore replace any earlier list instead of adding to it.
            _items.Clear();
            // Null, empty or exactly ["56"] restore option "0" with an empty box.
            if (data == null || data.Length == 0 || (data.Length == 1 && data[0] == "56"))
            {
                this.JwSelectBox_ArticleType.SetDataSource(_items);
                this.JwGroupBox_ArticleType.SetSelectedByKey("0");
                return;
            }

            List<KeyValueUnionItem> allIndistryType = GetSource();

            foreach (var item in data)
            {
                KeyValueItem kvItem = new KeyValueItem();
                kvItem.Key = item.ToString();
                kvItem.Tag = item;

                // A key found in the enum source takes that entry's description as its label. A
                // key that is not found, such as "999", shows the key itself as its label.
                KeyValueUnionItem aKvItem = allIndistryType.Find(c => c.Key == item);

                if (aKvItem != null)
                {
                    kvItem.Value = aKvItem.Value;
                }
                else
                {
                    kvItem.Value = kvItem.Key;
                }
                _items.Add(kvItem);

            }
            this.JwSelectBox_ArticleType.SetDataSource(_items);
            // Selecting "1" switches to custom-list mode, so GetValue then reads the box that was
            // just filled.
            this.JwGroupBox_ArticleType.SetSelectedByKey("1");
        }
    }
}
