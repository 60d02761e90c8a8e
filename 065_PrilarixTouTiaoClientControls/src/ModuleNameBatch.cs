/*
 * Popup that collects names in one of three modes chosen by the JwPlanBox_EditType key. Key 0
 * repeats one name mBatchCount times, key 1 takes exactly mBatchCount lines, and any other key
 * takes find and replace text. Live counters show the name's byte length and the number of batch
 * lines against their limits. SetPlan supplies the plan list and a duplicate-group flag that
 * GetValue checks. GetValue validates the active mode and packs a ModuleNameBatchItem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModuleNameBatch.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNameBatch : UserControlPopup, IResultFilter<ModuleNameBatchItem>
    {
        #region Member

        /// <summary>
        /// Maximum byte count per name, measured with the system default encoding; it is also the
        /// total shown by the name counter.
        /// </summary>
        public int mTextLength { get; private set; }
        /// <summary>
        /// Expected number of names: the copy count in single mode and the required line count in
        /// batch mode.
        /// </summary>
        public int mBatchCount { get; private set; }

        #endregion

        #region Initionalzation

        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="aTextLength">字符长度</param>
        /// <param name="aBatchCount">批量个数</param>
        public ModuleNameBatch(int aTextLength, int aBatchCount, bool showReplace = false)
        {
            // The limits are stored before InitializeX runs, because InitializeX copies them into
            // the counter labels.
            mTextLength = aTextLength;
            mBatchCount = aBatchCount;

            InitializeComponent();

            InitializeX();

            // The selector gets the replace option only when the caller asks for it.
            if (showReplace)
                JwPlanBox_EditType.ItemsText = "name,batch,replace";
        }

        /// <summary>
        /// This form leaves both limits at zero until SetValue(int?, int?) supplies them.
        /// </summary>
        public ModuleNameBatch()
        {
            InitializeComponent();

            InitializeX();
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        private void InitializeX()
        {
            try
            {
                this.JwTextBox_Name.TextChanged += Name_TextChanged;
                this.JwTextBox_NameBatch.TextChanged += NameBatch_TextChanged;
                this.JwPlanBox_EditType.SelectionChanged += JwPlanBox_EditType_SelectionChanged;
                // Starts in single-name mode; Grid_Replace is not touched here.
                this.Grid_One.Visibility = Visibility.Visible;
                this.Grid_Batch.Visibility = Visibility.Hidden;
                this.JwLabelCount_Name.Total = mTextLength;
                this.JwLabelCount_NameBatch.Total = mBatchCount;
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("初始化名称批量设置控件出错", ex);
            }
        }

        private void NameBatch_TextChanged(object sender, EventArgs e)
        {
            // Counts lines rather than characters, so the counter compares lines against
            // mBatchCount.
            this.JwLabelCount_NameBatch.Number =
                   this.JwTextBox_NameBatch.LineCount;
        }

        private void Name_TextChanged(object sender, TextChangedEventArgs e)
        {
            string asName = this.JwTextBox_Name.Text.Trim();
            asName = StringHelper.ReplaceSpecialChar(asName);
            // Measures bytes of the system default encoding, the same measure GetValue uses, so a
            // character that takes two bytes in that encoding counts as two.
            int len = System.Text.Encoding.Default.GetByteCount(asName);
            this.JwLabelCount_Name.Number = len;
        }

        /// <summary>
        /// 变化设置状态
        /// </summary>
        private void JwPlanBox_EditType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Key 0 shows the single-name grid, key 1 the batch grid, and any other key the
                // replace grid.
                int type = this.JwPlanBox_EditType.GetSelectedKey<int>();

                if (type == 0)
                {
                    this.Grid_One.Visibility = Visibility.Visible;
                    this.Grid_Batch.Visibility = Visibility.Hidden;
                    this.Grid_Replace.Visibility = Visibility.Hidden;
                }
                else if (type == 1)
                {
                    this.Grid_One.Visibility = Visibility.Hidden;
                    this.Grid_Batch.Visibility = Visibility.Visible;
                    this.Grid_Replace.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.Grid_One.Visibility = Visibility.Hidden;
                    this.Grid_Batch.Visibility = Visibility.Hidden;
                    this.Grid_Replace.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("批量设置状态改变出错", ex);
            }
        }

        #endregion

        #region IResultFilter Impl

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        private Result<ModuleNameBatchItem> result = new Result<ModuleNameBatchItem>();
        public Result<ModuleNameBatchItem> Result
        {
            get => result;
            private set => result = value;
        }

        public Result<ModuleNameBatchItem> GetValue()
        {
            // The selector key is stored as Type in the result, so consumers see the same key that
            // chose the mode.
            int selectedIndex = this.JwPlanBox_EditType.GetSelectedKey<int>();

            List<string> items = new List<string>();

            if (selectedIndex == 0)
            {
                string asName = this.JwTextBox_Name.Text.Trim();
                asName = StringHelper.ReplaceSpecialChar(asName);
                if (string.IsNullOrEmpty(asName))
                    return Result.Fail("请输入名称");

                if (System.Text.Encoding.Default.GetByteCount(asName) > mTextLength)
                    return Result.Fail("名称长度不能超出" + mTextLength + "字符");

                // IsExist comes from SetPlan; in single mode, any shared group among the plans
                // blocks the result.
                if (IsExist)
                {
                    return Result.Fail("方案组不能存在");
                }

                //创意单元复制个数为批量个数
                for (int i = 0; i < mBatchCount; i++)
                {
                    // With mBatchCount 3 and name "A" the list becomes A, A, A; a count of zero
                    // gives an empty list that still succeeds.
                    items.Add(asName);
                }
            }
            else if (selectedIndex == 1)
            {
                // The count check below then requires exactly mBatchCount lines, no more and no
                // fewer.
                List<string> names = this.JwTextBox_NameBatch.GetLinesText(true);

                if (names == null || names.Count == 0)
                    return Result.Fail("请输入名称");

                if (names.Count != mBatchCount)
                {
                    return Result.Fail("请输入" + mBatchCount + "行名称");
                }

                // 添加存在内容值重复索引行
                HashSet<int> setIndex = new HashSet<int>();
                // Collects every line index whose text equals some other line; for lines A, B, A
                // the set is {0, 2} and B is left out.
                for (int ii = 0; ii < names.Count; ii++)
                {
                    int jLine = 0;
                    foreach (string name in names)
                    {
                        if (names[ii] == name && ii != jLine)
                        {
                            setIndex.Add(ii);
                        }
                        jLine += 1;
                    }
                }

                // 判断方案组与存在的值进行比较
                if (this.Items.Count != 0 && this.Items != null)
                {
                    // 遍历方案组中重复的索引行
                    foreach (int mSetIndex in setIndex)
                    {
                        foreach (int mSetIndex1 in setIndex)
                        {
                            // Duplicate line indices are used as positions in Items, pairing line
                            // i with plan i. With the set {0, 2}, plans 0 and 2 in one group cause
                            // a failure, while plans in different groups pass.
                            if (this.Items[mSetIndex].groupid == this.Items[mSetIndex1].groupid && mSetIndex1 != mSetIndex)
                            {
                                return Result.Fail("方案组不能存在");
                            }
                        }
                    }
                }

                int name_i = 1;
                foreach (string name in names)
                {
                    // Lines are checked in order, so the message names the first line over the
                    // limit, counting from 1.
                    if (System.Text.Encoding.Default.GetByteCount(name) > mTextLength)
                    {
                        return Result.Fail("第" + name_i + "行名称长度不能超出" + mTextLength + "字符");
                    }
                    name_i += 1;
                }
                // On success the entered lines, duplicates included, become the items.
                items = names;
            }
            else
            {
                // Replace mode only requires find text; Items stays empty and the replacement may
                // be blank.
                if (string.IsNullOrEmpty(this.JwTextBox_Find.Text))
                {
                    return Result.Fail("获取替换名称错误");
                }
            }

            // Find text, replace text and the caps flag are packed whatever the mode; IsCaps is
            // true only when the box is explicitly checked.
            return Result.Success(new ModuleNameBatchItem()
            {
                Type = selectedIndex,
                Items = items,
                FindString = this.JwTextBox_Find.Text,
                ReplaceString = this.JwTextBox_Replace.Text,
                IsCaps = this.JwCheckBox_Casp.IsChecked == true
            });
        }

        public void SetValue(ModuleNameBatchItem data)
        {

        }

        /// <summary>
        /// A null length hides the name counter and keeps the old limit; a null batch count keeps
        /// the old count and leaves its counter visible.
        /// </summary>
        public void SetValue(int? aTextLength, int? aBatchCount)
        {
            if (aTextLength != null)
                this.JwLabelCount_Name.Total = this.mTextLength = aTextLength.Value;
            else
                this.JwLabelCount_Name.Visibility = Visibility.Hidden;

            if (aBatchCount != null)
                this.JwLabelCount_NameBatch.Total = this.mBatchCount = aBatchCount.Value;
        }

        /// <summary>
        /// 方案组
        /// </summary>
        private List<PlanItem> Items = new List<PlanItem>();
        /// <summary>
        /// 重复索引标志
        /// </summary>
        private bool IsExist = false;
        /// <summary>
        /// 设置方案组
        /// </summary>
        public void SetPlan(List<PlanItem> planItem)
        {
            // 根据group分类
            List<PlanItem> GroupItems = new List<PlanItem>();
            // Collects each plan whose groupid is shared with another plan; for groupids 5, 5, 7
            // two plans are collected and IsExist becomes true. A shared group always contributes
            // at least two plans, so any sharing sets the flag, and nothing here clears it.
            foreach (PlanItem item in planItem)
            {
                List<PlanItem> list = planItem.FindAll(a => a.groupid == item.groupid);
                if (list != null && list.Count > 1)
                {
                    GroupItems.Add(item);
                }
            }
            if (GroupItems.Count > 1)
            {
                this.IsExist = true;
            }
            // The full list is kept, not just the grouped plans, because batch mode indexes it by
            // line number.
            this.Items = planItem;

        }

        #endregion
    }

    /// <summary>
    /// Result handed back to the caller: Type is the selector key, and Items holds the names from
    /// modes 0 and 1.
    /// </summary>
    public class ModuleNameBatchItem
    {
        public List<string> Items { get; set; }
        public int Type { get; set; }
        public bool IsCaps { get; set; }
        public string FindString { get; set; }
        public string ReplaceString { get; set; }
    }
}
