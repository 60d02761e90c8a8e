/*
 * Lets the user turn interest-industry targeting on or off and pick the industries, then returns
 * them as an int array of industry ids. A group box with key 0 means "no targeting" and hides the
 * picker panel; any other key shows it. mIndustryList mirrors the items shown in
 * JwSelectBox_Interest: the add dialog merges into it, deletion removes from it, and SetValue
 * rebuilds it, naming each id from the creative industry tree table. mAccId follows the current
 * account from TargetEvent and picks both the database that is read and the data the add dialog
 * loads.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创意兴趣列表选择
    /// </summary>
    public partial class ModuleIdeaInterestList : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// Account id. TargetEvent updates it, and it selects the database index used for the
        /// industry tree lookup and the add dialog's data.
        /// </summary>
        public long mAccId { get; set; } = 0;
        public bool IsIdeaIndurstry { get; set; } = false;
        /// <summary>
        ///已经选择兴趣行业数据
        /// </summary>
        private List<KeyValueItem> mIndustryList = new List<KeyValueItem>();
        private readonly Result<int[]> Result_Interest = new Result<int[]>();
        public ModuleIdeaInterestList()
        {
            InitializeComponent();
            InitListener();
        }
        private void InitListener()
        {
            // Keeps mAccId in step with the condition the rest of the client changes, so later
            // lookups hit the current account's database.
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            // Starts hidden, matching the "no targeting" state until the group box selection says
            // otherwise.
            StackPanel_Interest.Visibility = Visibility.Collapsed;
            JwGroupBox_Interest.SelectionChanged += JwGroupBox_Interest_SelectionChanged;
            JwSelectBox_Interest.DeleteItem += JwSelectBox_Interest_DeleteItem;
            JwButton_Interest_Add.Click += JwButton_Interest_Add_Click;
        }
        private void TargetEvent_ConditionChangedEvent(long arg1, EOptTarget arg2, EObjectiveType arg3)
        {
            mAccId = arg1;
        }
        /// <summary>
        /// 添加行业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Interest_Add_Click(object sender, RoutedEventArgs e)
        {
            // A new dialog each time, loaded for the current mAccId, so it never shows another
            // account's data.
            var sb = new ModuleIdeaInterest();
            sb.InitIdeaDataList(mAccId);
            if (ShellWindow.PopupShowDialog("兴趣行业", sb, Window.GetWindow(this)))
            {
                foreach (var item in sb.Result.Data)
                {
                    // Merges by Key, so picking an industry that is already listed adds nothing.
                    // For example, existing keys {3, 7} plus picks {7, 9} gives {3, 7, 9}.
                    if (mIndustryList.Find(c => c.Key == item.Key) == null)
                        mIndustryList.Add(item);
                }
                // Rebinds the whole list, so the select box shows the merged set rather than only
                // the new picks.
                JwSelectBox_Interest.SetDataSource(mIndustryList);
            }
        }
        /// <summary>
        /// 删除行业
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="item"></param>
        private void JwSelectBox_Interest_DeleteItem(JwSelectBox obj, JwSelectBoxItem item)
        {
            // Matches by Key and does nothing if the item is absent, so mIndustryList stays
            // consistent with the visible items.
            var kvItem = mIndustryList.Find(c => c.Key == item.Key);
            if (kvItem != null)
                mIndustryList.Remove(kvItem);
        }
        private void JwGroupBox_Interest_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var key = JwGroupBox_Interest.GetSelectedKey<int>();
            if (key == 0)
                StackPanel_Interest.Visibility = Visibility.Collapsed;
            else
                StackPanel_Interest.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 行业集合
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<KeyValueItem> FormatIdeaIndurstry(List<KeyValueUnionItem> items)
        {
            // Returns null, not an empty list, for null or empty input. Callers must handle both.
            if (items == null || items.Count == 0) return null;
            var list = new List<KeyValueItem>();
            foreach (var item in items)
                list.Add(new KeyValueItem(item.Key, item.Value, null));
            return list;
        }
        /// <summary>
        /// 创意行业树衍生资源表
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> GetCreativeIndurstryTree()
        {
            var list = new List<KeyValueUnionItem>();
            // Reads Id, Name and ParentId for every tree row from the database chosen by mAccId.
            // Each value is turned into a string, so ids are compared as text afterwards.
            foreach (var item in Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.Select(Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.Id, Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.Name, Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.ParentId).ExecuteDataReader(DBKeyHelper.GetDBIndex(mAccId)).Read())
            {
                var kd = new KeyValueUnionItem();
                kd.Key = item[Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.Id].ToString();
                kd.Value = item[Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.Name].ToString();
                kd.Parent = item[Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree.ParentId].ToString();
                list.Add(kd);
            }
            return list;
        }
        public Result<int[]> Result
        {
            get
            {
                return Result_Interest;
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<int[]> GetValue()
        {
            var type = JwGroupBox_Interest.GetSelectedKey<int>();
            // A type of 0 yields a successful null rather than an empty array, so callers can tell
            // "targeting off" from "on with nothing picked".
            if (type == 0)
                return Result.Success(null);
            // The result comes from the keys currently in the select box, not from mIndustryList.
            var selectItems = JwSelectBox_Interest.GetItemsKeys<int>().ToArray();
            return Result.Success(selectItems);
        }
        /// <summary>
        /// 行业
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(int[] data)
        {
            // Cleared first, so a repeated SetValue replaces the old selection instead of
            // appending to it.
            mIndustryList.Clear();
            if (data == null || data.Length == 0)
            {
                JwSelectBox_Interest.SetDataSource(mIndustryList);
                // A null or empty array maps back to the "no targeting" group key, the reverse of
                // what GetValue returns.
                JwGroupBox_Interest.SetSelectedByKey<int>(0);
                return;
            }
            List<KeyValueUnionItem> list = GetCreativeIndurstryTree();
            foreach (var item in data)
            {
                KeyValueItem kd = new KeyValueItem();
                kd.Key = item.ToString();
                kd.Tag = item;
                // Looks up the name by comparing the id's string form with the tree keys. An id
                // missing from the tree, such as 99, falls back to showing "99" as its text.
                var kdUnion = list.Find(c => (c.Key == item.ToString()));
                if (kdUnion != null)
                {
                    kd.Value = kdUnion.Value;
                }
                else
                {
                    kd.Value = kd.Key;
                }
                mIndustryList.Add(kd);
            }
            JwSelectBox_Interest.SetDataSource(mIndustryList);
            // Key 1 switches targeting on, and through the selection handler it shows the picker
            // panel.
            JwGroupBox_Interest.SetSelectedByKey<int>(1);
        }
    }
}
