/*
 * A popup control for a list of URLs, which is either unrestricted or an explicit set of URL
 * strings. mIgnoreUrlInfoList backs JwSelectBox_Url. It is filled from two dialogs, one built with
 * the account id and one without; the select box's delete event trims it, and SetValue replaces
 * it. GetValue, which ResultFilter returns, yields null when the group box's key is 0 and
 * otherwise the select box's keys as strings.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    public partial class ModuleUrl : UserControlPopup, IResultFilter<string[]>
    {
        private long mAccId { get; set; }

        /// <summary>
        /// Each entry uses the URL as both its key and its display value, so matching is by exact
        /// string.
        /// </summary>
        private List<KeyValueItem> mIgnoreUrlInfoList;

        private readonly Result<string[]> mValue;

        public ModuleUrl(long aAccId) : this() //构造函数
        {
            mAccId = aAccId;
        }

        public ModuleUrl()
        {
            mIgnoreUrlInfoList = new List<KeyValueItem>();
            mValue = new Result<string[]>();

            InitializeComponent();
            InitView();
        }

        public Result<string[]> Result => mValue;

        /// <summary>
        ///     父类重载重点
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        ///     获取数据
        /// </summary>
        public Result<string[]> GetValue()
        {
            // Key 0 is the unrestricted choice and returns null, even if URLs remain in the box.
            if (JwGroupBox_Url.GetSelectedKey<int>() == 0)
                //不限
                return Result.Success(null);

            var haveSelectedKvs = JwSelectBox_Url.GetItemsKeys<string>().ToArray();

            return Result.Success(haveSelectedKvs);
        }

        /// <summary>
        ///     类初始化
        /// </summary>
        private void InitView()
        {
            // Keeps the account id current for the recommend dialog.
            TargetEvent.ConditionChangedEvent += delegate(long a, EOptTarget b, EObjectiveType c)
            {
                mAccId = a;
            };

            // Removing the entry here lets a deleted URL be added again through either dialog.
            JwSelectBox_Url.DeleteItem += delegate(JwSelectBox _, JwSelectBoxItem item)
            {
                var investment = mIgnoreUrlInfoList.Find(c => c.Key == item.Key);

                if (investment != null) mIgnoreUrlInfoList.Remove(investment);
            };

            // The panel is hidden at start and shown for any group key other than 0.
            StackPanel_Url.Visibility = Visibility.Collapsed;

            JwGroupBox_Url.SelectionChanged += delegate
            {
                if (JwGroupBox_Url.GetSelectedKey<int>() == 0)
                {
                    StackPanel_Url.Visibility = Visibility.Collapsed;
                }
                else
                {
                    StackPanel_Url.Visibility = Visibility.Visible;
                }
            };

            JwButton_Url_Recommend.Click += delegate
            {
                var l = new UrlRecommend(mAccId);

                if (ShellWindow.PopupShowDialog("佣[鼋希筱驊仁庞孔刑", l, Window.GetWindow(this)))
                {
                    // Appends only URLs that are not already listed, then rebinds; for example,
                    // list {a} plus dialog result {a, b} gives {a, b}.
                    foreach (var _Item in l.Result.Data)
                        if (mIgnoreUrlInfoList.Find(c => c.Key == _Item) == null)
                            mIgnoreUrlInfoList.Add(new KeyValueItem {Key = _Item, Value = _Item});

                    JwSelectBox_Url.SetDataSource(mIgnoreUrlInfoList);
                }
            };

            JwButton_Url_Manual.Click += delegate
            {
                // Unlike the recommend dialog, this dialog takes no account id.
                var l = new UrlManual();

                if (ShellWindow.PopupShowDialog("佣[鼋希筱驊仁庞孔刑", l, Window.GetWindow(this)))
                {
                    foreach (var _Item in l.Result.Data)
                        if (mIgnoreUrlInfoList.Find(c => c.Key == _Item) == null)
                            mIgnoreUrlInfoList.Add(new KeyValueItem {Key = _Item, Value = _Item});

                    JwSelectBox_Url.SetDataSource(mIgnoreUrlInfoList);
                }
            };
        }

        /// <summary>
        /// Replaces the list: null or empty input selects key 0 with an empty box; otherwise every
        /// string is added as given, duplicates included, and key 1 is selected.
        /// </summary>
        public void SetValue(string[] data)
        {
            mIgnoreUrlInfoList.Clear();

            if (data == null || data.Length == 0)
            {
                JwSelectBox_Url.SetDataSource(mIgnoreUrlInfoList); //清空
                JwGroupBox_Url.SetSelectedByKey(0);
                return;
            }

            foreach (var item in data)
            {
                var kv = new KeyValueItem {Key = item, Value = item};
                mIgnoreUrlInfoList.Add(kv);
            }

            JwSelectBox_Url.SetDataSource(mIgnoreUrlInfoList);
            JwGroupBox_Url.SetSelectedByKey(1);
        }

        public void SetAccid(long aAccid)
        {
            mAccId = aAccid;
        }
    }
}
