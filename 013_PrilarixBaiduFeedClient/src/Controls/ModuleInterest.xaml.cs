/*
 * Edits interest and keyword targeting in a popup. A type group turns targeting off (key 0) or on,
 * and a multi-select group chooses which of the interest ("SInter") and keyword ("Keyword") panels
 * are shown. Two in-memory lists back the two select boxes. SetValue fills those lists from a
 * TargetKeyInter and names interest IDs from the built-in ProfTag source. The add, recommend and
 * manual buttons open dialogs and merge their results into the lists, skipping keys already
 * present. GetValue reads the visible boxes back as newline-joined keys.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Baidu;
using ClassifyItem = QuaveNor.ClassifyItem;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	public partial class ModuleInterest : UserControlPopup, IResultFilter<TargetKeyInter>
    {
        /// <summary>
        /// Account ID handed to every dialog this control opens; set by the constructor or by
        /// SetAccid.
        /// </summary>
        private long mAccId;
        /// <summary>
        /// Backing lists for the interest and keyword select boxes. Every change ends with
        /// SetDataSource or ClearDataSource on the matching box, and the delete handlers remove
        /// from them so the duplicate checks stay accurate.
        /// </summary>
        private List<KeyValueItem> dataSource_SInters = new List<KeyValueItem>();
        private List<KeyValueItem> dataSource_Keywords = new List<KeyValueItem>();


        /// <summary>
        /// Raised with the type group's selected key after every change of that group, including a
        /// change to 0.
        /// </summary>
        public event Action<int> InterestSelectionChanged;
        private readonly Result<TargetKeyInter> _result = new Result<TargetKeyInter>();
        public Result<TargetKeyInter> Result => _result;

        /// <summary>
        /// Returns exactly what GetValue builds.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetShow(int curNum)
        {
            SetDesc("已添加共" + curNum + "个条件");
        }

        /// <summary>
        /// With type key 0 this returns a successful, empty TargetKeyInter. Otherwise a property is
        /// filled only when its item is checked and its panel is visible; an unchecked or collapsed
        /// part stays unset. For example, interest keys "12" and "34" give InterIDs "12\n34".
        /// </summary>
        public Result<TargetKeyInter> GetValue()
        {
            int keywordOrIninterestType = JwGroupBox_Type.GetSelectedKey<int>();
            TargetKeyInter inter = new TargetKeyInter();
            if (keywordOrIninterestType == 0)
            {
                return Result.Success(inter);
            }

            var jwGroupBoxinterKey = JwGroupBox_interKey.GetSelectedItems();
            foreach (var key in jwGroupBoxinterKey)
            {
                if (key.Key == "SInter" && StackPanel_Interest.Visibility == Visibility.Visible)
                {
                    List<String> interest = JwSelectBox_Interest.GetItemsKeys<string>();
                    inter.InterIDs = string.Join("\n", interest);
                }
                if (key.Key == "Keyword" && StackPanel_Keyword.Visibility == Visibility.Visible)
                {
                    List<string> keywords = JwSelectBox_Keyword.GetItemsKeys<string>();
                    inter.KeyWords = string.Join("\n", keywords);

                }
            }
            return Result.Success(inter);
        }

        /// <summary>
        /// 获取关键词的扩展字段
        /// </summary>
        /// <returns>  1：禁用  ; 2：开启</returns>
        public int GetKeywordsExtend()
        {
            // A null (indeterminate) check state counts as unchecked, so the result is always 1 or
            // 2.
            return this.JwCheckBox_KeywordsExtend.IsChecked == true ? 2 : 1;
        }

        public void SetKeywordsExtend(int? _keywordsextend)
        {
            // Any value but 2, null included, leaves the box unchecked.
            if (_keywordsextend == 2)
            {
                JwCheckBox_KeywordsExtend.IsChecked = true;
                return;
            }

            JwCheckBox_KeywordsExtend.IsChecked = false;
        }

        /// <summary>
        /// Both lists are cleared first, so values from an earlier call never mix with the new
        /// ones.
        /// </summary>
        public void SetValue(TargetKeyInter targetKeyInter)
        {
            dataSource_Keywords.Clear();
            dataSource_SInters.Clear();
            if (targetKeyInter.Keys == null || targetKeyInter.Keys.Count == 0)
            {
                // An InIds list whose first entry is 0 counts as no interests. With no keywords as
                // well, targeting is switched off and nothing else is loaded.
                if (targetKeyInter.InIds == null || targetKeyInter.InIds.Count == 0 || targetKeyInter.InIds[0] == 0)
                {
                    JwGroupBox_Type.SetSelectedByKey<int>(0);
                    return;
                }
            }

            List<KeyValueUnionItem> list = LoadInterestSource();
            // Any non-zero key makes GetValue read the panels instead of returning an empty
            // result.
            JwGroupBox_Type.SetSelectedByKey<int>(-1);
            if (targetKeyInter.InIds != null && targetKeyInter.InIds.Count != 0 && targetKeyInter.InIds[0] != 0)
            {
                // Key 1 is added to whatever is already checked, and Distinct keeps it from
                // appearing twice when it was checked before.
                List<int> jwGroupBoxinterKey = JwGroupBox_interKey.GetSelectedKeys<int>();
                jwGroupBoxinterKey.Add(1);
                JwGroupBox_interKey.SetSelectedByKey<int>(jwGroupBoxinterKey.Distinct().ToArray());
                // Each ID becomes an item keyed by its text with the number in Tag. The label
                // comes from the ProfTag source when a matching key exists; otherwise the ID text
                // itself is shown (e.g. an unknown 987 displays as "987").
                foreach (long val in targetKeyInter.InIds)
                {
                    KeyValueItem keyValueItem = new KeyValueItem()
                    {
                        Key = val.ToString(),
                        Tag = val
                    };
                    KeyValueUnionItem keyValueUnionItem = list.Find((KeyValueUnionItem c) => c.Key == val.ToString());
                    if (keyValueUnionItem != null)
                    {
                        keyValueItem.Value = keyValueUnionItem.Value;
                    }
                    else
                    {
                        keyValueItem.Value = keyValueItem.Key;
                    }

                    dataSource_SInters.Add(keyValueItem);
                }
            }
            if (targetKeyInter.Keys != null && targetKeyInter.Keys.Count != 0)
            {
                List<int> jwGroupBoxinterKey = JwGroupBox_interKey.GetSelectedKeys<int>();
                // Key 2 is merged into the checked keys the same way as key 1 above.
                jwGroupBoxinterKey.Add(2);
                JwGroupBox_interKey.SetSelectedByKey<int>(jwGroupBoxinterKey.Distinct().ToArray());
                // Keywords are added as given, using the same text for key and label. There is no
                // duplicate check here, unlike the dialog handlers.
                foreach (string keyval in targetKeyInter.Keys)
                {

                    KeyValueItem keyValueItem = new KeyValueItem()
                    {
                        Key = keyval,
                        Value = keyval
                    };
                    dataSource_Keywords.Add(keyValueItem);
                }
            }
            // Both boxes are rebound even when one list stayed empty, which clears any stale items
            // from that box.
            JwSelectBox_Keyword.SetDataSource(dataSource_Keywords);
            JwSelectBox_Interest.SetDataSource(dataSource_SInters);
        }
        /// <summary>
        /// Chains to the parameterless constructor so all handlers are wired before the account ID
        /// is stored.
        /// </summary>
        public ModuleInterest(long aAccId):this()
        {
            mAccId = aAccId;
        }
        public ModuleInterest()
        {
            InitializeComponent();
            this.JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            // Multiple selection lets interests and keywords be chosen together, which the count
            // checks in the handler below rely on.
            this.JwGroupBox_interKey.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            this.JwGroupBox_interKey.SelectionChanged += JwGroupBox_interKey_SelectionChanged;
            this.JwSelectBox_Interest.DeleteItem += JwSelectBox_Interest_DeleteItem;
            this.JwButton_Interest_Add.Click += JwButton_Interest_Add_Click;
            this.JwSelectBox_Keyword.DeleteItem += JwSelectBox_Keyword_DeleteItem;
            this.JwButton_Keyword_Manual.Click += JwButton_Keyword_Manual_Click;
            this.JwButton_Keyword_Recommend.Click += JwButton_Keyword_Recommend_Click;
            this.JwButton_Keyword_clect.Click += JwButton_Keyword_clect_Click;
        }
        /// <summary>
        /// Shows panels by the number of checked items: two shows both, none hides both, and one
        /// shows only the panel whose key matches.
        /// </summary>
        private void JwGroupBox_interKey_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<KeyValueItem> selectedItems = JwGroupBox_interKey.GetSelectedItems();
            if (selectedItems.Count == 2)
            {
                StackPanel_Interest.Visibility = Visibility.Visible;
                StackPanel_Keyword.Visibility = Visibility.Visible;
            }
            else if (selectedItems.Count == 0)
            {
                StackPanel_Interest.Visibility = Visibility.Collapsed;
                StackPanel_Keyword.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (selectedItems[0].Key == "SInter")
                {
                    StackPanel_Interest.Visibility = Visibility.Visible;
                    StackPanel_Keyword.Visibility = Visibility.Collapsed;
                }
                else
                {
                    StackPanel_Keyword.Visibility = Visibility.Visible;
                    StackPanel_Interest.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Removes the deleted key from the backing list, so a later merge neither skips it as a
        /// duplicate nor rebinds it.
        /// </summary>
        private void JwSelectBox_Keyword_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            KeyValueItem keyValueItem = dataSource_Keywords.Find((KeyValueItem c) => c.Key == arg2.Key);
            if (keyValueItem != null)
            {
                dataSource_Keywords.Remove(keyValueItem);
            }
        }
        /// <summary>
        /// Empties the list and the box together so they stay in step.
        /// </summary>
        private void JwButton_Keyword_clect_Click(object sender, RoutedEventArgs e)
        {
            if (dataSource_Keywords != null)
            {
                dataSource_Keywords.Clear();
                this.JwSelectBox_Keyword.ClearDataSource();
            }
        }
        /// <summary>
        /// Only a confirmed dialog changes anything. Recommended words not already present are
        /// appended, and the whole list is rebound.
        /// </summary>
        private void JwButton_Keyword_Recommend_Click(object sender, RoutedEventArgs e)
        {
            KeywordRecommend keywordRecommend = new KeywordRecommend(mAccId);
            if (ShellWindow.PopupShowDialog("", keywordRecommend, Window.GetWindow(this)))
            {
                foreach (string _Item in keywordRecommend.Result.Data)
                {
                    if (dataSource_Keywords.Find((KeyValueItem c) => c.Key == _Item) == null)
                    {
                        dataSource_Keywords.Add(new KeyValueItem()
                        {
                            Key = _Item,
                            Value = _Item
                        });
                    }
                }
                this.JwSelectBox_Keyword.SetDataSource(dataSource_Keywords);
            }
        }
        private void JwButton_Keyword_Manual_Click(object sender, RoutedEventArgs e)
        {
            KeywordManual keywordManual = new KeywordManual(mAccId);
            if (keywordManual.Result.Data != null)
            {
                // When the dialog's Result.Data exists, its last entry is dropped before the
                // dialog is shown.
                keywordManual.Result.Data.RemoveAt(keywordManual.Result.Data.Count - 1);
            }
            if (ShellWindow.PopupShowDialog("", keywordManual, Window.GetWindow(this)))
            {
                // Merges the entered words the same way the recommend handler does: new keys only,
                // then a full rebind.
                foreach (string _Item in keywordManual.Result.Data)
                {
                    if (dataSource_Keywords.Find((KeyValueItem c) => c.Key == _Item) == null)
                    {
                        dataSource_Keywords.Add(new KeyValueItem()
                        {
                            Key = _Item,
                            Value = _Item
                        });
                    }
                }
                this.JwSelectBox_Keyword.SetDataSource(dataSource_Keywords);
            }

        }
        public void SetAccid(long aAccid)
        {

            // Zero or negative values are ignored, so the ID set by the constructor is kept.
            if (aAccid > 0)
                mAccId = aAccid;
        }
        private void JwButton_Interest_clect_Click(object sender, RoutedEventArgs e)
        {
            dataSource_SInters.Clear();
            this.JwSelectBox_Interest.SetDataSource(this.dataSource_SInters);
        }
        /// <summary>
        /// Interests returned from a confirmed dialog are added as they are, parent included,
        /// skipping keys already in the list.
        /// </summary>
        private void JwButton_Interest_Add_Click(object sender, RoutedEventArgs e)
        {
            Interest interest = new Interest(mAccId);
            if (ShellWindow.PopupShowDialog("", interest, Window.GetWindow(this)))
            {
                foreach (KeyValueUnionItem _Item in interest.Result.Data)
                {
                    if (dataSource_SInters.Find((KeyValueItem c) => c.Key == _Item.Key) == null)
                    {
                        dataSource_SInters.Add(_Item);
                    }
                }
                this.JwSelectBox_Interest.SetDataSource(this.dataSource_SInters);
            }
        }
        /// <summary>
        /// Keeps the interest list in step with the box after a delete, as the keyword handler
        /// does.
        /// </summary>
        private void JwSelectBox_Interest_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            KeyValueItem keyValueItem = dataSource_SInters.Find((KeyValueItem c) => c.Key == arg2.Key);
            if (keyValueItem != null)
            {
                dataSource_SInters.Remove(keyValueItem);
            }
        }
        private void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int selectedKey = JwGroupBox_Type.GetSelectedKey<int>();
            // Key 0 hides both panels and the checkbox group. Any other key shows the group and
            // calls SetSelectedByKey with no keys.
            if (selectedKey == 0)
            {
                StackPanel_Interest.Visibility = Visibility.Collapsed;
                StackPanel_Keyword.Visibility = Visibility.Collapsed;
                JwGroupBox_interKey.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_interKey.Visibility = Visibility.Visible;
                JwGroupBox_interKey.SetSelectedByKey<string>();
            }
            this.InterestSelectionChanged?.Invoke(selectedKey);
        }
     
        //读取内置的 兴趣定向数据源
        private List<KeyValueUnionItem> LoadInterestSource()
        {
            // Builds the lookup SetValue uses to name interest IDs: key is the source's int key as
            // text, label is desc, parent is pId as text.
            List<KeyValueUnionItem> result = new List<KeyValueUnionItem>();
            Dictionary<int, ClassifyItem> keyValuePairs = BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.ProfTag);
            foreach (KeyValuePair<int, ClassifyItem> keyValuePair in keyValuePairs)
            {
                KeyValueUnionItem item = new KeyValueUnionItem();
                item.Key = keyValuePair.Key.ToString();
                item.Value = keyValuePair.Value.desc;
                item.Parent = keyValuePair.Value.pId.ToString();
                result.Add(item);
            }
            return result;
        }
     
        public void SetJwGroupBoxInterest(int obj)
        {
            // 0 gets the "add interest targeting" label, and any other value gets the "add
            // keyword" label.
            if (obj == 0)
            {
                JwGroupBox_Type.ItemsText = "添加兴趣定向";
            }
            else
            {
                JwGroupBox_Type.ItemsText = "添加关键词";
            }
        }
    }
	
}
