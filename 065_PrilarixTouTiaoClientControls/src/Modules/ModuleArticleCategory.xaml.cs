/*
 * A popup control for choosing either no restriction or a custom list of article categories. The
 * group box selection shows or hides the list panel. The add button opens a picker dialog seeded
 * with the current keys, merges the items it returns into a backing list and rebinds that list to
 * the select box, while deleting an item removes it from the same list. GetValue reads the keys
 * back, giving an empty array when unrestricted, and SetValue rebuilds the list by matching
 * integers against the enum's members.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleArticleCategory.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleArticleCategory : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// Backing list bound to the select box. The add and delete handlers keep it in step with
        /// the box, and SetValue clears it. Each key is the enum member's integer value written as
        /// a string.
        /// </summary>
        private readonly List<KeyValueItem> _arrKeyValueItems;

        private readonly Result<int[]> _result;

        public Result<int[]> Result => _result;

        public ModuleArticleCategory()
        {
            _arrKeyValueItems = new List<KeyValueItem>();
            _result = new Result<int[]>();
            InitializeComponent();

            // Hidden at start, so the list only appears once a non-zero key is selected.
            StackPanel_ArticleCategory.Visibility = Visibility.Hidden;

            JwGroupBox_ArticleCategory.SelectionChanged += (a, b) =>
            {
                //未限制
                if (JwGroupBox_ArticleCategory.GetSelectedKey<int>() == 0)
                {
                    StackPanel_ArticleCategory.Visibility = Visibility.Hidden;
                    return;
                }
                StackPanel_ArticleCategory.Visibility = Visibility.Visible;
            };

            JwSelectBox_ArticleCategory.DeleteItem += (a, b) =>
            {
                // Matches on the string key and removes only the first item found with it.
                var aKvItem = _arrKeyValueItems.Find(c => c.Key == b.Key);
                if (aKvItem != null)
                {
                    _arrKeyValueItems.Remove(aKvItem);
                }
            };

            JwButton_ArticleCategory_Add.Click += (a, b) =>
            {
                // The picker is seeded with the current selection, which is an empty array when
                // unrestricted.
                var alliicai_Result = GetValue();
                var child = new ArticleCategory(alliicai_Result.Data);
                // Items are merged only when the dialog returns true, so cancelling leaves the
                // list unchanged.
                if (ShellWindow.PopupShowDialog("添加[1-3]个创作者类型", child, Window.GetWindow(this)))
                {
                    foreach (var item in child.Result.Data)
                    {
                        //已添加
                        if (_arrKeyValueItems.Find(c => c.Key == item.Key) == null)
                        {
                            _arrKeyValueItems.Add(item);
                        }
                    }
                    // Rebinds the whole list after merging.
                    JwSelectBox_ArticleCategory.SetDataSource(_arrKeyValueItems);
                }
            };
        }

        /// <summary>
        /// 返回已选创作者类型
        /// </summary>
        /// <returns></returns>
        private List<KeyValueItem> ToKeyValueItem(int[] value)
        {
            var arrKeyValueItems = new List<KeyValueItem>();
            // Keeps each enum member whose integer value appears in value. The result follows enum
            // order, not input order, and integers that match no member are dropped. For example,
            // {5, 2} with members 2 and 5 yields 2 then 5.
            foreach (EArticleCategory item in Enum.GetValues(typeof(EArticleCategory)))
            {
                if (Array.Exists(value, c => c == (int)item))
                {
                    arrKeyValueItems.Add(new KeyValueItem { Value = item.ToDesc(), Key = ((int)item).ToString() });
                }
            }
            return arrKeyValueItems;
        }

        /// <summary>
        /// 验证并返回结果
        /// </summary>
        /// <returns></returns>
        public Result<int[]> GetValue()
        {
            //不限
            if (JwGroupBox_ArticleCategory.GetSelectedKey<int>() == 0)
            {
                // An empty array, which SetValue treats the same as null.
                return Result.Success((new int[0]));
            }

            //用户自定义选择创作者类型
            var arrKeys = JwSelectBox_ArticleCategory.GetItemsKeys<int>().ToArray();
            return Result.Success(arrKeys);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(int[] data)
        {
            // Cleared first so that entries from an earlier call don't survive.
            _arrKeyValueItems.Clear();
            //不限
            if (data == null || data.Length == 0)
            {
                JwSelectBox_ArticleCategory.SetDataSource(_arrKeyValueItems);
                JwGroupBox_ArticleCategory.SetSelectedByKey(0);
                return;
            }
            _arrKeyValueItems.AddRange(ToKeyValueItem(data));
            JwSelectBox_ArticleCategory.SetDataSource(_arrKeyValueItems);
            // Key 1 is the custom mode, the counterpart to key 0 for unrestricted.
            JwGroupBox_ArticleCategory.SetSelectedByKey(1);
        }

        public void SetShow(int selectedCount)
        {
            // The count is only formatted into the description and is not checked against the
            // list.
            SetDesc("已限制" + selectedCount.ToString() + "个内容标签");
        }
    }
}
