/*
 * Shows a popup that collects one of three kinds of naming edit (a single name, a list of names,
 * or a find-and-replace pair) and returns it as an MBatchName. The constructor stores the limits
 * and then builds the controls. SInitialize sets the starting visibility, counter limit and
 * watermarks, and wires two handlers. JwGroupBox_Type_Selected switches between the single, batch
 * and replace panels as the type changes. GetValue reads the selected type key, checks only the
 * inputs for that type, and wraps either a failure message or the filled MBatchName in a Result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleBatchName.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBatchName : UserControlPopup, IResultFilter<MBatchName>
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ModuleBatchName(bool aIsIdea, string aTipName, int aSelectedCount, int aLimitCount, int aLimitVerifyType = 0, bool aShowReplace = false)
        {
            // The fields are set before InitializeComponent and SInitialize because SInitialize
            // reads all of them to build the watermarks and the counter limit.
            mIsIdea = aIsIdea;
            TipName = aTipName;
            SelectedCount = aSelectedCount;
            LimitCount = aLimitCount;
            _LimitVerifyType = aLimitVerifyType;
            InitializeComponent();

            // This must run after InitializeComponent, since it touches and subscribes to the
            // named controls that InitializeComponent creates.
            SInitialize();

            if (aShowReplace)
            {
                // Without this flag the type group keeps the items defined in XAML. With it, a
                // fourth entry is added, and any key other than "0" or "1" routes to the replace
                // panel.
                JwGroupBox_Type.ItemsText = "否1,单一1,批量1,替换1"; // 显示替换项目
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// When true, the single-name case takes its text from AddNameDynamic_TotalName and has no
        /// length counter. When false, it uses JwTextBox_Name with the JwLabelCount_NameCount
        /// counter.
        /// </summary>
        private bool mIsIdea;

        private string TipName { get; set; }

        private int SelectedCount { get; set; }

        private int LimitCount { get; set; }

        /// <summary>
        /// A value of 0 measures names by character count. Any other value measures them by
        /// GetCount rounded up.
        /// </summary>
        private int _LimitVerifyType { get; set; }

        #endregion

        #region 子方法

        private void SInitialize()
        {
            Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;

            if (mIsIdea)
            {
                JwLabelCount_NameCount.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                AddNameDynamic_TotalName.Visibility = System.Windows.Visibility.Collapsed;
                JwTextBox_Name.Visibility = System.Windows.Visibility.Visible;
            }

            // A limit of zero or less leaves the counter's Total from XAML. GetValue later checks
            // single names against that Total, not against LimitCount.
            if (LimitCount > 0)
            {
                JwLabelCount_NameCount.Total = LimitCount;
            }
            JwTextBox_Name.Watermark = "请输入名称" + TipName;
            JwTextBoxRich_Names.Watermark = "请输入 " + SelectedCount.ToString() + "种类型的名称，一个类型最多" + LimitCount.ToString() + "字 单字长度限制为50字";

            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }

        /// <summary>
        /// Keeps the counter in step with the text, using the same cleanup and measure that
        /// GetValue applies when it validates.
        /// </summary>
        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            var vValue = JwTextBox_Name.Text.Trim();
            vValue = StringHelper.ReplaceSpecialChar(vValue);        // 排除空白字符串和空格

            // For example, a GetCount of 3.5 is rounded up by Math.Ceiling to 4 before it is
            // shown.
            var vLen= _LimitVerifyType == 0 ? vValue.Length : MyConvert.ToInt(Math.Ceiling(vValue.GetCount()));

            JwLabelCount_NameCount.Number = vLen;
        }

        /// <summary>
        /// Key "0" shows the single panel and picks its input by mIsIdea. Key "1" shows the batch
        /// panel. Every other key shows the replace panel.
        /// </summary>
        private void JwGroupBox_Type_Selected(Prilarix.Common.KeyValueItem obj)
        {
            if (obj.EqualsKey("0"))
            {
                Grid_Replace.Visibility = System.Windows.Visibility.Collapsed;
                Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;
                Grid_One.Visibility = System.Windows.Visibility.Visible;

                if (mIsIdea)
                {
                    JwTextBox_Name.Visibility = System.Windows.Visibility.Collapsed;
                    JwLabelCount_NameCount.Visibility = System.Windows.Visibility.Collapsed;
                    AddNameDynamic_TotalName.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    AddNameDynamic_TotalName.Visibility = System.Windows.Visibility.Collapsed;
                    JwTextBox_Name.Visibility = System.Windows.Visibility.Visible;
                    JwLabelCount_NameCount.Visibility = System.Windows.Visibility.Visible;
                }
            }
            else if (obj.EqualsKey("1"))
            {
                Grid_Replace.Visibility = System.Windows.Visibility.Collapsed;
                Grid_One.Visibility = System.Windows.Visibility.Collapsed;
                Grid_Batch.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                Grid_One.Visibility = System.Windows.Visibility.Collapsed;
                Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;
                Grid_Replace.Visibility = System.Windows.Visibility.Visible;
            }
        }

        #endregion

        #region IPop<MBatchName> 成员

        public Result<MBatchName> Result { get; private set; } = new Result<MBatchName>();

        /// <summary>
        /// 获取值，在弹出模块中，外部宿主传入需要参数，子模块使用此方法获取结果，弹出框一个用完用一次的弹出模式
        /// 当不需要保存数据的时候使用当前形式获取结果，当需要经常持续使用某一个数据结构如果登录认证模块
        /// 此时使用另外一个方式传入和获取结果
        /// </summary>
        public Result<MBatchName> GetValue()
        {
            MBatchName vResult = new MBatchName();
            // The selected key chooses the branch below: 0 for a single name, 1 for batch names,
            // anything else for replace.
            vResult.Type = JwGroupBox_Type.GetSelectedKey<int>();

            if (vResult.Type == 0)
            {
                string vName = null;
                if (mIsIdea)
                {
                    vName = AddNameDynamic_TotalName.GetText();
                    if (string.IsNullOrEmpty(vName))
                    {
                        AddNameDynamic_TotalName.Focus();
                        return Result.Fail("请输入名称");
                    }
                }
                else
                {
                    vName = JwTextBox_Name.Text.Trim();
                    vName = StringHelper.ReplaceSpecialChar(vName);        // 排除空白字符串和空格
                    // The empty check runs after ReplaceSpecialChar, so input made only of removed
                    // characters also fails here.
                    if (string.IsNullOrEmpty(vName)) { return Result.Fail(TipName + "名称不能为空"); }

                    var vLen = _LimitVerifyType == 0 ? vName.Length: MyConvert.ToInt(Math.Ceiling(vName.GetCount()));
                    if (vLen > JwLabelCount_NameCount.Total) { return Result.Fail(TipName + "名称超长" + JwLabelCount_NameCount.Total.ToString() + "个字"); }
                }
                vResult.Names = new List<string>() { vName };
            }
            else if (vResult.Type == 1)
            {
                List<string> vList = JwTextBoxRich_Names.GetLinesText(true);
                if (vList == null || vList.Count == 0) { return Result.Fail(TipName + "名称不能为空"); }

                // 清除空内容项
                vList.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));

                if (vList.Count == 0) { return Result.Fail(TipName + "名称不能为空"); }

                // The count must match exactly. For example, with 3 items selected, 2 or 4
                // non-empty lines both fail.
                if (vList.Count != SelectedCount) { return Result.Fail(TipName + "名称个数必须为" + SelectedCount.ToString() + "个"); }

                for (int i = 0; i < vList.Count; i++)
                {
                    vList[i] = vList[i].Trim();
                    // Each trimmed line is measured with GetCount against LimitCount, whatever
                    // _LimitVerifyType is set to. The message gives the 1-based line position.
                    if (vList[i].GetCount() > LimitCount) { return Result.Fail("第" + (i + 1).ToString() + "个" + TipName + "名称超长" + LimitCount.ToString() + "个字"); }
                } 

                vResult.Names = vList;
            }
            else
            {
                vResult.FindString = JwTextBox_Find.Text.Trim();
                if (string.IsNullOrEmpty(vResult.FindString))
                {
                    return Result.Fail("查询字符串不能为空");
                }
                // Only the find text is required. The replacement may be empty, and the checkbox
                // counts only when IsChecked is exactly true.
                vResult.IsCaps = JwCheckBox_Casp.IsChecked == true;
                vResult.ReplaceString = JwTextBox_Replace.Text.Trim();
            }

            return Result.Success(vResult);
        }

        #endregion


        #region IResultFilter<MBatchName> 成员

        /// <summary>
        /// The popup's result filter returns GetValue, so it applies the same validation and
        /// returns the same success or failure.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public void SetValue(MBatchName data)
        {
        }

        #endregion
    }
}
