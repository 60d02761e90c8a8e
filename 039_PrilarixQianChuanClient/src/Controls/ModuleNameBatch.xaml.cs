/*
 * Popup that collects names either as one entry or as several lines, and returns them as a list
 * through Result. A selector switches between the single-entry grid and the batch grid. The
 * text-change handler keeps a live length counter for the single entry. When ResultFilter is
 * called, GetValue checks the byte length under Encoding.Default, and in batch mode the line
 * count, then returns Fail with a message or Success with the list. The limits come from the
 * two-argument constructor; the parameterless one leaves both at zero.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Control;
using static Prilarix.QianChuan.Client.Common.StringHelper;
using Prilarix.QianChuan.Client.Controls.Interface;


namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 批量名称输入模版
    /// </summary>
    public partial class ModuleNameBatch : UserControlPopup, IResultFilter<List<string>>
    {
        /// <summary>
        /// 文本最大长度  
        /// </summary>
        public int mTextLength { get; }

        /// <summary>
        /// 批量输入的最大条数
        /// </summary>
        public int mBatchCount { get; }


        #region 属性
        /// <summary>
        /// false: 用户编辑状态
        /// true：多条编辑后，用户再编辑
        /// </summary>
        public bool isnull { get; set; }=false;
        /// <summary>
        /// 当前组合id
        /// </summary>
        public List<long> _GroupIds { get; set; }
        #endregion

        /// <summary>
        /// 批量編輯
        /// </summary>
        /// <param name="aTextLength">文本最大长度</param>
        /// <param name="aBatchCount">批量输入的最大条数</param>
        public ModuleNameBatch(int aTextLength, int aBatchCount)
        {
            // Result is created in both constructors, so GetValue can call Fail or Success on it.
            Result = new Models.Result<List<string>>();
            //初始化
            this.mTextLength = aTextLength;        
            this.mBatchCount = aBatchCount;
            // InitializeComponent creates the named controls used below. ModuleInit runs after it
            // and after the limits are assigned, because it copies mTextLength and mBatchCount
            // into the two counters' Total.
            InitializeComponent();
            ModuleInit();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleNameBatch()
        {
            Result = new Models.Result<List<string>>();
            //初始化
            InitializeComponent();
            // Without limits, mTextLength and mBatchCount stay 0. The counters then get a Total of
            // 0, and in single mode any non-empty name exceeds the 0-byte limit in GetValue.
            ModuleInit();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        private void ModuleInit()
        {
            try
            {
                this.JwTextBox_Name.TextChanged += new TextChangedEventHandler(JwTextBox_UnitName_TextChanged);//单个提交时
                this.JwGroupBox_EditType.SelectionChanged += new SelectionChangedEventHandler(JwGroupBox_EditType_SelectionChanged);

                // The popup opens in single-entry view; the selector handler flips these two grids
                // afterwards.
                this.Grid_One.Visibility = System.Windows.Visibility.Visible;
                this.Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;

                this.JwLabelCount_Name.Total = this.mTextLength;
                this.JwLabelCount_NameBatch.Total = this.mBatchCount;
            }
            catch (System.Exception ex)
            {
                 LogHelper.Log.Error("JW322267850", ex);
            }
        }

        /// <summary>
        /// 名称变化时更新字数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_UnitName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Counts the text the same way GetValue checks it (trim, ReplaceSpecialChar, byte
            // count), so the counter matches the limit check; where Encoding.Default uses two
            // bytes per Chinese character, "名称ab" shows 6.
            var name = this.JwTextBox_Name.Text.Trim();
            name = ReplaceSpecialChar(name);
            var len = System.Text.Encoding.Default.GetByteCount(name);
            this.JwLabelCount_Name.Number = len;
        }

        /// <summary>
        /// ComboBox触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwGroupBox_EditType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Key 0 means single entry and any other key shows the batch grid, matching the
                // branch GetValue takes on the same key.
                if (this.JwGroupBox_EditType.GetSelectedKey<int>() == 0)
                {
                    this.Grid_One.Visibility = System.Windows.Visibility.Visible;
                    this.Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.Grid_One.Visibility = System.Windows.Visibility.Collapsed;
                    this.Grid_Batch.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error("JW847477169", ex);
            }
        }
        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        #region 结果
        /// <summary>
        /// 结果
        /// </summary>
        public Models.Result<List<string>> Result { get; private set; }

        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Models.Result<List<string>> GetValue()
        {
            var SelectMode = this.JwGroupBox_EditType.GetSelectedKey<int>();
            List<string> List_Results = new List<string>();

            // The same selector key chooses the check: key 0 checks the single box, and every
            // other key checks the batch box.
            if (SelectMode == 0) //编辑
            {
                string name = this.JwTextBox_Name.Text.Trim();
                name = ReplaceSpecialChar(name);

                // With isnull set to true, an empty name is let through; otherwise an empty name
                // is rejected before the length check.
                if (!isnull && string.IsNullOrEmpty(name))
                {
                    return this.Result.Fail("内容不能为空！");
                }
                else if (System.Text.Encoding.Default.GetByteCount(name) > this.mTextLength)
                {
                    // Rejects when the byte count exceeds mTextLength; for example, with a limit
                    // of 10 and two bytes per Chinese character, "中文名称abc" gives 11 and fails.
                    return this.Result.Fail("单条内容不能超过" + this.mTextLength.ToString() + "字符,中文算2个字符");
                }

                // One valid name is repeated mBatchCount times, so with mBatchCount 3 and "A" the
                // result is ["A","A","A"].
                for (int iLoop = 0; iLoop < mBatchCount; iLoop++)
                {
                    List_Results.Add(name);
                }
            }
            else
            {
                List<string> var_Names = this.JwTextBox_NameBatch.GetLinesText(true);

                // When isnull is true, both the empty check and the count check are skipped, and
                // any number of lines goes on to the length check.
                if (!isnull)
                {
                    //为空判断
                    if (var_Names == null || var_Names.Count == 0)
                    {
                        return this.Result.Fail("内容不能为空！");
                    }
                }
                // 批量输入：数量不对
                if (!isnull && var_Names.Count != this.mBatchCount)
                {
                    // For example, with mBatchCount 5, entering 4 lines fails here.
                    return this.Result.Fail("内容必须填写" + this.mBatchCount.ToString() + "个，请检查！");
                }
                //长度
                int iLoop = 1;
                // Lines are checked in order and the first one that is too long ends the method.
                // iLoop starts at 1, so the message names the line as the user counts it.
                foreach (var str_Name in var_Names)
                {
                    if (System.Text.Encoding.Default.GetByteCount(str_Name) > this.mTextLength)
                    {
                        return this.Result.Fail(string.Format("第{0}行内容不能超过", iLoop) + this.mTextLength.ToString() + "字符,中文算2个字符");
                    }
                    iLoop++;
                }

                // The checked line list itself becomes the result.
                List_Results = var_Names;
            }

            return this.Result.Success(List_Results);
        }
        #endregion

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<string> data)
        {
            // Only a one-element list is shown, placed in the single-entry box; any other count
            // leaves the box unchanged.
            if (data.Count == 1)
            {
                this.JwTextBox_Name.Text = data[0];
            }
        }
    }
}
