/*
 * A popup control for choosing article type keys. The choices come from BaiduFeedEnumManager, are
 * picked in a union box, are mirrored in a select box and are returned as a string array result.
 * Group box key 0 hides the picker panel and makes GetValue return the single value "-1". Any
 * other key shows the panel and returns the select box keys. SetValue works the other way, and
 * _list keeps the two boxes in step.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 文章主题
    /// </summary>
    public partial class ModuleArticleTypeNew : UserControlPopup, IResultFilter<string[]>
    {
        /// <summary>
        /// Holds the chosen items and is the select box's data source, so each handler changes it
        /// and then sets the source again.
        /// </summary>
        List<KeyValueItem> _list = new List<KeyValueItem>();
        readonly Result<string[]> _result = new Result<string[]>();
        public ModuleArticleTypeNew()
        {
            InitializeComponent();
            InitEvent();
        }



        private void InitEvent()
        {
            // Union box keys are each entry's id, and their labels are its desc.
            JwUnionBox.SetDataSource(BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.主题).Select(m => new KeyValueUnionItem(m.Value.id, m.Value.desc)).ToList());
            StackPanel_ArticleType.Visibility = System.Windows.Visibility.Collapsed;

            // Key 0 collapses the picker panel; any other key shows it.
            JwGroupBox_ArticleType.SelectionChanged += delegate { if (JwGroupBox_ArticleType.GetSelectedKey<int>() == 0) { StackPanel_ArticleType.Visibility = System.Windows.Visibility.Collapsed; } else { StackPanel_ArticleType.Visibility = System.Windows.Visibility.Visible; } };

            JwButton_All.Click += delegate { JwUnionBox.SetLevelSelected(0); };

            // Removing an item drops its key from _list and then pushes the shorter list to both
            // boxes, so the union box selection matches the select box.
            JwSelectBox_ArticleType.DeleteItem += (a, b) => { var item = _list.Find(c => c.Key == b.Key); if (item != null) _list.Remove(item); JwSelectBox_ArticleType.SetDataSource(_list); JwUnionBox.SetSelectedKeys(_list.Select(m => m.Key).ToArray()); };

            // Each union box change rebuilds _list from the level-0 selected items, replacing the
            // old contents rather than merging with them.
            JwUnionBox.SelectionChanged += (a, b) => { _list.Clear(); foreach (var item in JwUnionBox.GetSelectedItems(0)) { _list.Add(item); } JwSelectBox_ArticleType.SetDataSource(_list); };

            // _list is emptied before the union box is deselected.
            JwButton_ArticleTypeClear.Click += (a, b) => { _list.Clear(); JwUnionBox.SetSelectedNone(); };
        }

        /// <summary>
        /// Builds a lookup keyed by the enum source's dictionary key as a string, which SetValue
        /// uses to find labels.
        /// </summary>
        private List<KeyValueUnionItem> GetArticleTypeSource()
        {
            var list = new List<KeyValueUnionItem>();
            foreach (var pair in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.主题))
            {
                var unionItem = new KeyValueUnionItem();
                unionItem.Key = pair.Key.ToString();
                unionItem.Value = pair.Value.desc;
                list.Add(unionItem);
            }
            return list;
        }


        /// <summary>
        /// 显示已经有的
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("已有文章" + curNum.ToString() + "篇");
        }

        #region Result
        public Result<string[]> Result { get { return _result; } }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Every call returns the same _result instance.
        /// </summary>
        public Result<string[]> GetValue()
        {
            if (JwGroupBox_ArticleType.GetSelectedKey<int>() == 0)
            {
                return this.Result.Success(new string[] { "-1" });
            }

            var arr = JwSelectBox_ArticleType.GetItemsKeys<string>().ToArray();

            return this.Result.Success(arr);
        }

        public void SetValue(string[] data)
        {
            _list.Clear();
            // For example, {"-1"} gives an empty list and group key "0", while {"-1","5"} takes
            // the else branch and keeps "-1" as an item.
            if (data == null || data.Length == 0 || (data.Length == 1 && data[0] == "-1"))
            {
                JwSelectBox_ArticleType.SetDataSource(_list);
                JwGroupBox_ArticleType.SetSelectedByKey(new string[] { "0" });
            }
            else
            {
                var dataSource = GetArticleTypeSource();

                foreach (var item in data)
                {
                    var split = new KeyValueItem();
                    split.Key = item.ToString();
                    split.Tag = item;
                    // An unknown key shows as its own label, so "99" is displayed as "99".
                    var kv = dataSource.Find(c => c.Key == item);
                    if (kv != null)
                    {
                        split.Value = kv.Value;
                    }
                    else
                    {
                        split.Value = split.Key;
                    }
                    _list.Add(split);
                }
                JwSelectBox_ArticleType.SetDataSource(_list);

                JwGroupBox_ArticleType.SetSelectedByKey(new string[] { "1" });
                // The union box selection is set from the same keys that were just loaded into the
                // select box.
                JwUnionBox.SetSelectedKeys(_list.Select(m => m.Key).ToArray());
            }
        }
        #endregion
    }
}
