/*
 * Lets the user enter either one name, repeated once per item to be created, or a list of names
 * one per line, and returns them as a list of strings after checking byte lengths. The
 * constructor's length limit and batch count drive both the live counters wired in BindEvents and
 * the checks in GetValue, which the popup host reaches through ResultFilter. The edit-type
 * selection, key 0 for single and any other for batch, decides which grid is visible and which
 * input GetValue reads. GetStartOrder separately parses a '{it:...}' placeholder from the single
 * name into its text and start number.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 精简名称输入UI
    /// </summary>
    public partial class ModuleNameBatch : UserControlPopup, IResultFilter<List<string>>
    {
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves both at 0, so
        /// single mode then rejects any non-empty name and batch mode always fails unless isnull is
        /// set.
        /// </summary>
        public int mTextLength { get; }
        public int mBatchCount { get; }
        /// <summary>
        /// When true, batch mode skips both the empty-input check and the line-count match; the
        /// per-line length checks still run.
        /// </summary>
        public bool isnull { get; set; } = false;
        public List<long> _GroupIds { get; set; } = null;
        public ModuleNameBatch(int aTextLength, int aBatchCount)
        {
            Result = new Result<List<string>>();
            // Limits are stored before BindEvents runs because it copies them into the counters'
            // totals.
            mTextLength = aTextLength;
            mBatchCount = aBatchCount;
            this.InitializeComponent();
            this.BindEvents();
        }
        public ModuleNameBatch()
        {
            Result = new Result<List<string>>();
            this.InitializeComponent();
            this.BindEvents();
        }
        /// <summary>
        /// 控件绑定事件
        /// </summary>
        private void BindEvents()
        {
            try
            {
                // Must follow InitializeComponent since it uses the named controls; the control
                // starts in single mode with the batch grid hidden.
                this.JwTextBox_Name.TextChanged += this.JwTextBox_Name_TextChanged;
                this.JwTextBox_NameBatch.TextChanged += this.JwTextBox_NameBatch_TextChanged;
                this.JwGroupBox_EditType.SelectionChanged += this.JwGroupBox_EditType_SelectionChanged;
                this.Grid_One.Visibility = Visibility.Visible;
                this.Grid_Batch.Visibility = Visibility.Hidden;
                this.JwLabelCount_Name.Total = mTextLength;
                this.JwLabelCount_NameBatch.Total = mBatchCount;
            }
            catch (Exception i)
            {
                LogManager.GetLogger(LoggerCategory.Client).Error("绑定事件出错", i);
            }
        }

        private void JwTextBox_NameBatch_TextChanged(object a, EventArgs b)
        {
            try
            {
                // Shows the current line count against mBatchCount, the number of lines GetValue
                // will require.
                this.JwLabelCount_NameBatch.Number = this.JwTextBox_NameBatch.LineCount;
            }
            catch (Exception i)
            {
                LogManager.GetLogger(LoggerCategory.Client).Error("", i);
            }
        }
        private void JwTextBox_Name_TextChanged(object a, TextChangedEventArgs b)
        {
            try
            {
                // Measured the way single names are checked: special characters replaced, then
                // counted in Encoding.Default bytes.
                string h = this.JwTextBox_Name.Text.Trim();
                h = Prilarix.HuiChuan.Client.StringHelper.ReplaceSpecialChar(h);

                int _count = Encoding.Default.GetByteCount(h);
                this.JwLabelCount_Name.Number = _count;
            }
            catch (Exception i)
            {
                LogManager.GetLogger(LoggerCategory.Client).Error("", i);
            }
        }
        private void JwGroupBox_EditType_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            try
            {
                // Key 0 is single mode and any other key shows the batch grid, matching the branch
                // GetValue takes.
                if (this.JwGroupBox_EditType.GetSelectedKey<int>() == 0)
                {
                    this.Grid_One.Visibility = Visibility.Visible;
                    this.Grid_Batch.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.Grid_One.Visibility = Visibility.Hidden;
                    this.Grid_Batch.Visibility = Visibility.Visible;
                }
            }
            catch (Exception i)
            {
                LogManager.GetLogger(LoggerCategory.Client).Error("改变模式", i);
            }
        }

        /// <summary>
        /// 返回值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 返回值模型
        /// </summary>
        public Result<List<string>> Result { get; private set; }
        /// <summary>
        /// 获得值
        /// </summary>
        /// <returns></returns>
        public Result<List<string>> GetValue()
        {
            //判断是1还是n
            int _addnameTypeOne = this.JwGroupBox_EditType.GetSelectedKey<int>();

            List<string> names = new List<string>();
            if (_addnameTypeOne == 0)
            {
                //取tag的值
                string tag = this.AddName_GroupName.GetText();

                // The single name is read from AddName_GroupName, not JwTextBox_Name, and measured
                // after ReplaceSpecialChar in Encoding.Default bytes, where per the message an
                // English letter counts 1 and a Chinese character 2.
                tag = Prilarix.HuiChuan.Client.StringHelper.ReplaceSpecialChar(tag);

                int _count = Encoding.Default.GetByteCount(tag);
                if (_count > this.mTextLength)
                {
                    return this.Result.Fail("名称字符不能多于" + this.mTextLength.ToString() + "个字符(1英文占1个，1中文占2个)");
                }

                // The one name is repeated mBatchCount times, so mBatchCount 3 and name 'A' give
                // ['A','A','A'], and mBatchCount 0 gives an empty list.
                for (int i = 0; i < mBatchCount; i++)
                {
                    names.Add(tag);
                }
            }
            else
            {
                // Batch lines are length-checked as returned, without ReplaceSpecialChar.
                List<string> addnames = this.JwTextBox_NameBatch.GetLinesText(true);

                if (isnull == false)
                {
                    if (addnames == null || addnames.Count == 0)
                    {
                        return this.Result.Fail("请输入名称");
                    }
                }

                // With mBatchCount 5 exactly five lines are required; four or six fail here.
                if (isnull == false && addnames.Count != mBatchCount)
                {
                    return this.Result.Fail("名称行数必须与投放数量：" + mBatchCount.ToString() + "保持一致");
                }

                // _index is 1-based so the message names the line as the user counts it, e.g. the
                // third line over the limit reports 第3.
                int _index = 1;
                foreach (var addnameTmp in addnames)
                {
                    int _count = Encoding.Default.GetByteCount(addnameTmp);
                    if (_count > mTextLength)
                    {
                        return this.Result.Fail($"第{_index}" + "个名称字符不能多于" + mTextLength.ToString() + "个字符(1英文占1个，1中文占2个)");
                    }
                    _index++;
                }

                names = addnames;
            }
            return this.Result.Success(names);
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<string> data)
        {
            // Only a single-item list is shown; any other count leaves the control unchanged.
            if (data.Count == 1)
            {
                this.AddName_GroupName.Content = data[0];
            }
        }

        /// <summary>
        /// 获取起始序号
        /// </summary>
        /// <returns></returns>
        public OrderModel GetStartOrder()
        {
            try
            {
                string _nameValue = this.AddName_GroupName.GetText();

                // Reads the number after '{it:' plus one further skipped character, up to the next
                // '}'; 'ad{it:#7}x' gives starti 2, remainStr '7}x', end 1, number '7',
                // ReplaceContent '{it:#7}' (end + 6 = 7 characters from starti) and StartIndex 8.
                if (_nameValue.Contains("{it:"))
                {
                    int starti = _nameValue.IndexOf("{it:");

                    if (starti == -1)
                    {
                        return null;
                    }

                    // If the text ends inside these five characters Substring throws, and the
                    // catch below turns that into null.
                    string remainStr = _nameValue.Substring(starti + 5);
                    if (string.IsNullOrEmpty(remainStr))
                    {
                        return null;
                    }

                    int end = remainStr.IndexOf('}');
                    if (end == -1)
                    {
                        return null;
                    }

                    string getstrval = remainStr.Substring(0, end);

                    OrderModel _model = new OrderModel();
                    _model.ReplaceContent = _nameValue.Substring(starti, end + 6);
                    // An unparsable or missing number becomes 0 and stays 0; any positive value is
                    // incremented by one.
                    _model.StartIndex = Prilarix.Common.MyConvert.ToInt(getstrval, 0);

                    if (_model.StartIndex > 0)
                    {
                        _model.StartIndex += 1;
                    }

                    return _model;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any exception yields null, the same result as having no placeholder.
                LogManager.GetLogger(LoggerCategory.Client).Error("获取推广名称例送序号中的起始序号值出错", e);
                return null;
            }
        }

        /// <summary>
        /// 显示添加推广名称按钮
        /// </summary>
        public void ShowAddName()
        {
            // Swaps the single-name text box and its counter for AddName_GroupName, the control
            // that GetValue and GetStartOrder read in single mode.
            this.AddName_GroupName.Visibility = Visibility.Visible;
            this.JwTextBox_Name.Visibility = Visibility.Hidden;
            this.JwLabelCount_Name.Visibility = Visibility.Hidden;
        }
    }

    /// <summary>
    /// Result of GetStartOrder: the full placeholder text found in the name and the start number
    /// after adjustment.
    /// </summary>
    public class OrderModel
    {
        public string ReplaceContent { get; set; }
        public int StartIndex { get; set; } = 0;
    }
}
