/*
 * A popup control that lets the user set an interest filter, either left unrestricted or kept as
 * an explicit list of interest ids. mInterestList is the list bound to JwSelectBox_Interest. The
 * add dialog appends to it, the select box's delete event removes from it, and SetValue rebuilds
 * it from an id array, taking names from the interest table of the account's database. GetValue,
 * which ResultFilter also returns, reads the group box and select box back into an int array, or
 * null for no restriction. The account id must be set before SetValue or the add dialog runs,
 * since both use it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    public partial class ModuleInterest : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// Account id that is passed to the add dialog and used to pick the database in
        /// GetDataSourceMenus; it is set by the constructor, SetAccid or the condition-changed
        /// event.
        /// </summary>
        private long mAccId { get; set; }

        /// <summary>
        /// Backing list for JwSelectBox_Interest; keys are interest ids as strings, and the add
        /// handler skips keys that are already present.
        /// </summary>
        private List<KeyValueItem> mInterestList;

        private readonly Result<int[]> mValue;

        public ModuleInterest(long aAccId) : this() //构造函数
        {
            mAccId = aAccId;
        }

        public ModuleInterest()
        {
            mInterestList = new List<KeyValueItem>();
            mValue = new Result<int[]>();

            InitializeComponent();
            InitView();
        }

        public Result<int[]> Result => mValue;

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        ///     获取数据
        /// </summary>
        public Result<int[]> GetValue()
        {
            // Group key 0 is the unrestricted choice, so null is returned rather than an empty
            // array, whatever is still in the select box.
            if (JwGroupBox_Interest.GetSelectedKey<int>() == 0)
                //不限
                return Result.Success(null);

            // The keys are read from the select box items, not from mInterestList, and converted
            // to int.
            var haveSelectedKvs = JwSelectBox_Interest.GetItemsKeys<int>().ToArray();

            return Result.Success(haveSelectedKvs);
        }

        /// <summary>
        ///     类初始化
        /// </summary>
        private void InitView()
        {
            //UI控制
            TargetEvent.ConditionChangedEvent += delegate(long a, EOptTarget b, EObjectiveType c)
            {
                // Follows the account chosen elsewhere, so later dialogs and database lookups use
                // it.
                mAccId = a;
            };

            // Keeps the list in step with the box, so that an interest removed here can be added
            // again through the dialog.
            JwSelectBox_Interest.DeleteItem += delegate(JwSelectBox _, JwSelectBoxItem item)
            {
                var investment = mInterestList.Find(c => c.Key == item.Key);

                if (investment != null) mInterestList.Remove(investment);
            };
            // The panel starts hidden to match the unrestricted choice; the handler below shows it
            // for any group key other than 0.
            StackPanel_Interest.Visibility = Visibility.Collapsed;

            JwGroupBox_Interest.SelectionChanged += delegate
            {
                if (JwGroupBox_Interest.GetSelectedKey<int>() == 0)
                {
                    StackPanel_Interest.Visibility = Visibility.Collapsed;
                }
                else
                {
                    StackPanel_Interest.Visibility = Visibility.Visible;
                }
            };
            JwButton_Interest_Add.Click += delegate
            {
                var l = new Interest(mAccId);

                if (ShellWindow.PopupShowDialog("佣[鼋希筱驊仁闢命", l, Window.GetWindow(this)))
                {
                    // Merges the dialog's picks and skips keys already listed, then rebinds the
                    // whole list; for example, list {3} plus picks {3, 7} gives {3, 7}.
                    foreach (var _Item in l.Result.Data)
                        if (mInterestList.Find(c => c.Key == _Item.Key) == null)
                            mInterestList.Add(_Item);

                    JwSelectBox_Interest.SetDataSource(mInterestList);
                }
            };
        }

        /// <summary>
        ///     转换为 KeyValueItem 列表
        /// </summary>
        private List<KeyValueItem> CopyDataSource(List<KeyValueUnionItem> aDataSource)
        {
            // Returns null, not an empty list, when the input is missing or empty.
            if (aDataSource == null || aDataSource.Count == 0)
                return null;

            var l = new List<KeyValueItem>();

            foreach (var item in aDataSource) l.Add(new KeyValueItem(item.Key, item.Value, null));

            return l;
        }

        /// <summary>
        ///     获取兴趣列表 数据源
        /// </summary>
        private List<KeyValueUnionItem> GetDataSourceMenus()
        {
            var l = new List<KeyValueUnionItem>();

            // Reads every interest row from the database selected for the current account; Id,
            // Name and ParentId are each stored as strings.
            var rows = MaterialInterest
                      .Select(MaterialInterest.Id, MaterialInterest.Name, MaterialInterest.ParentId)
                      .ExecuteDataReader(DBKeyHelper.GetDBIndex(mAccId))
                      .Read();

            foreach (var action in rows)
            {
                var item = new KeyValueUnionItem();
                item.Key = action[MaterialInterest.Id].ToString();
                item.Value = action[MaterialInterest.Name].ToString();
                item.Parent = action[MaterialInterest.ParentId].ToString();
                l.Add(item);
            }

            return l;
        }

        /// <summary>
        ///     设置赋值
        /// </summary>
        public void SetValue(int[] data)
        {
            // Clearing first makes this call a replace rather than a merge.
            mInterestList.Clear();

            // Null or empty input resets the control to the unrestricted choice with an empty box.
            if (data == null || data.Length == 0)
            {
                JwSelectBox_Interest.SetDataSource(mInterestList); //清空
                JwGroupBox_Interest.SetSelectedByKey(0);
                return;
            }

            var l = GetDataSourceMenus();
            foreach (var item in data)
            {
                var kv = new KeyValueItem();
                kv.Key = item.ToString();
                kv.Tag = item;

                // Names come from the table; an id with no matching row shows its own digits, so
                // 42 with no match is listed as 42, while Tag keeps the int.
                var kvTitle = l.Find(c => c.Key == item.ToString());
                if (kvTitle != null)
                    kv.Value = kvTitle.Value;
                else
                    kv.Value = kv.Key;

                mInterestList.Add(kv);
            }

            JwSelectBox_Interest.SetDataSource(mInterestList);
            // Key 1 selects the restricted choice once the list is loaded.
            JwGroupBox_Interest.SetSelectedByKey(1);
        }

        /// <summary>
        /// The check box stays hidden unless this is called with true.
        /// </summary>
        public void ShowAllSet(bool isShow = false)
        {
            if (isShow)
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            else
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
        }

        public void SetAccid(long aAccid)
        {
            mAccId = aAccid;
        }
    }
}
