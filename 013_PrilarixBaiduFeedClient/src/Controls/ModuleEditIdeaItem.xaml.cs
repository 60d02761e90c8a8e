/*
 * Edits creative titles in a popup, either as one title typed into a single text box or as a
 * multi-line list of titles, chosen by the selected key of JwGroupBox_Type (0 single, 1 list).
 * Changing the type swaps which editor and which import button are visible, and carries list lines
 * across the switch through _TextItem. Titles can be appended from a ModulePaperWork dialog. Host
 * code configures limits through SetTipName, MinLength, GetSelectItem and IsTitle before the user
 * submits, and ResultFilter then validates through GetValue, measuring length in Encoding.Default
 * bytes.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;

// StringHelper is in Prilarix.Control and the client's Common: the text helpers called here are the client's.
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleEditIdeaItem.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleEditIdeaItem : UserControlPopup, IResultFilter<List<string>>
    {
        /// <summary>
        /// Rebuilt from scratch on every GetValue call, so it only holds the titles from the latest
        /// successful or partial validation.
        /// </summary>
        public List<string> _IdeaTitle;
        public List<string> _TextItem;
        public List<IdeaContent> _ideaContents;
        /// <summary>
        /// GetValue in list mode demands exactly this many non-empty lines, not just at most this
        /// many.
        /// </summary>
        public int _Num;      //创意需求书最大行数
        /// <summary>
        /// True by default; while true, a type change reveals the import button for the new mode.
        /// IsTitle clears it.
        /// </summary>
        public bool _flag;
        private string tipName = "创意标题";

        bool isEmpty = false;//是否允许为空

        /// <summary>
        /// _TextItem starts as an empty list so the Count checks in the type handler never see
        /// null; handlers are attached after InitializeComponent because the named controls exist
        /// only then.
        /// </summary>
        public ModuleEditIdeaItem()
        {
            _TextItem = new List<string>();
            _ideaContents = new List<IdeaContent>();
            _flag = true;
            InitializeComponent();
            JwButton_PaperWorkList.Visibility = Visibility.Collapsed;
            JwTextBox_Name.TextChanged += JwTextBox_IdeaTitle_TextChanged;
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
            JwButton_PaperWorkList.Click += JwButton_PaperWorkList_Click;
            JwButton_PaperWorkCount.Click += JwButton_PaperWorkList_Click;
        }

        /// <summary>
        /// Both import buttons share this handler, which branches on the current type rather than
        /// on which button raised the event. Any exception is logged and the text is left as it was
        /// before the failing step.
        /// </summary>
        private void JwButton_PaperWorkList_Click(object sender, RoutedEventArgs e)
        {
            //点击从需求书导入
            try
            {
                if (MyConvert.ToInt(JwGroupBox_Type.GetSelectedKey(), 0) == 1)
                {
                    ModulePaperWork paperWork = new ModulePaperWork(DataGridSelectionMode.Extended);

                    if (!ShellWindow.PopupShowDialog("导入需求书", paperWork, Window.GetWindow(this)))
                    {
                        return;
                    };
                    List<ModuleArctile> arcTitle = paperWork.Result.Data;
                    if (arcTitle != null)
                    {
                        // A newline goes before each title only when the box already has a line,
                        // so picking "A" then "B" into an empty box gives "A\r\nB" with no leading
                        // blank line.
                        for (int i = 0; i < arcTitle.Count; i++)
                        {
                            if (JwTextBoxRich_IdeaTitleList.GetLinesText(true).Count > 0)
                            {
                                JwTextBoxRich_IdeaTitleList.Text += Environment.NewLine + arcTitle[i].ArticleName.ToString();
                            }
                            else
                            {
                                JwTextBoxRich_IdeaTitleList.Text += arcTitle[i].ArticleName.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // Single mode allows one pick, and its name is appended straight onto the
                    // existing text with no separator.
                    ModulePaperWork paperWork = new ModulePaperWork(DataGridSelectionMode.Single);

                    if (!ShellWindow.PopupShowDialog("导入需求书", paperWork, Window.GetWindow(this)))
                    {
                        return;
                    };
                    List<ModuleArctile> arcTitle = paperWork.Result.Data;
                    JwTextBox_Name.Text += arcTitle[0].ArticleName.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("导入计划失败", ex);
            }
        }

        //切换创意类型时重新刷新Tips
        private void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MyConvert.ToInt(JwGroupBox_Type.GetSelectedKey(), 0) == 1)
            {
                JwTextBlock_Tips.Visibility = Visibility.Visible;

                JwTextBoxRich_IdeaTitleList.Visibility = Visibility.Visible;
                JwTextBox_Name.Visibility = Visibility.Collapsed;
                JwLabelCount_NameCount.Visibility = Visibility.Collapsed;
                JwButton_PaperWorkCount.Visibility = Visibility.Collapsed;
                if (_flag)
                {
                    JwButton_PaperWorkList.Visibility = Visibility.Visible;
                }
                // Restoring only when _TextItem has entries keeps whatever the list box already
                // shows when nothing was saved or set.
                if (_TextItem.Count > 0)
                {
                    JwTextBoxRich_IdeaTitleList.Text = string.Join("\r\n", _TextItem);
                }
            }
            else
            {
                JwTextBlock_Tips.Visibility = Visibility.Collapsed;
                JwTextBoxRich_IdeaTitleList.Visibility = Visibility.Collapsed;
                JwButton_PaperWorkList.Visibility = Visibility.Collapsed;
                JwTextBox_Name.Visibility = Visibility.Visible;
                JwLabelCount_NameCount.Visibility = Visibility.Visible;
                if (_flag)
                {
                    JwButton_PaperWorkCount.Visibility = Visibility.Visible;
                }

                // Lines are saved only when the list is non-empty, so clearing the box and
                // switching away keeps the previously saved lines.
                List<string> TEXT = JwTextBoxRich_IdeaTitleList.GetLinesText(true);
                if (TEXT.Count > 0)
                {
                    _TextItem = TEXT;
                }
            }
        }

        /// <summary>
        /// The tips text shows curNum against limitCount, for example "创意数量3/5" for curNum 3 and
        /// limitCount 5. An empty tipName keeps the current label, and a limitCount of zero or less
        /// leaves the byte limit unchanged.
        /// </summary>
        public void SetTipName(string tipName, int limitCount, int curNum, bool isEmpty = false)
        {
            _Num = curNum;
            JwTextBlock_Tips.Text = string.Format("创意数量{0}/{1}", curNum, limitCount);

            if (!string.IsNullOrEmpty(tipName))
            {
                this.tipName = tipName;
            }
            if (limitCount > 0)
            {
                JwLabelCount_NameCount.Total = limitCount;
            }
            this.isEmpty = isEmpty;
        }

        /// <summary>
        /// The counter shows the byte count of the trimmed text after special characters are
        /// replaced, the same measure GetValue checks against Total.
        /// </summary>
        private void JwTextBox_IdeaTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = JwTextBox_Name.Text.Trim();
            text = StringHelper.ReplaceSpecialChar(text);
            var count = Encoding.Default.GetByteCount(text);
            JwLabelCount_NameCount.Number = count;
        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();


        public void GetSelectItem(List<IdeaContent> ideacontents)
        {
            _ideaContents = ideacontents;
        }

        /// <summary>
        /// Validation stops at the first failure and returns its message; success returns every
        /// cleaned title in input order.
        /// </summary>
        public Result<List<string>> GetValue()
        {
            _IdeaTitle = new List<string>();

            if (MyConvert.ToInt(JwGroupBox_Type.GetSelectedKey(), 0) == 0)
            {
                // Example: with Total 20 and _MinLength 0, a 12-byte title passes and becomes the
                // only item.
                string text = JwTextBox_Name.Text.Trim();
                text = StringHelper.ReplaceSpecialChar(text);
                if (string.IsNullOrEmpty(text))
                {
                    return Result.Fail(tipName + "名称不能为空");
                }
                var count = Encoding.Default.GetByteCount(text);
                if (count > JwLabelCount_NameCount.Total)
                {
                    return Result.Fail(tipName + "字符长度(含空格)不能大于" + JwLabelCount_NameCount.Total.ToString() + "个字符");
                }
                if (count < _MinLength)
                {
                    return Result.Fail(tipName + "字符长度(含空格)不能小于" + _MinLength.ToString() + "个字符");
                }

                _IdeaTitle.Add(text);
            }
            else
            {
                // A zero or negative _Num rejects list mode outright, before any line is read.
                if (_Num <= 0)
                {
                    return Result.Fail("创意需求书不能超过300行");
                }
                List<string> list = JwTextBoxRich_IdeaTitleList.GetLinesText(true);
                if (list.Count != _Num)
                {
                    return Result.Fail(tipName + "一共" + _Num.ToString() + "行");
                }

                int nn = 0;
                foreach (var line in list)
                {
                    // List lines are cleaned but not trimmed here, unlike the single title.
                    var s = StringHelper.ReplaceSpecialChar(line);
                    if (string.IsNullOrEmpty(s))
                    {
                        return Result.Fail(tipName + "名称不能为空");
                    }
                    var count = Encoding.Default.GetByteCount(s);
                    if (_ideaContents != null && _ideaContents.Count > 0)
                    {
                        if (_ideaContents[nn].IdeaTypeInt == 101 || _ideaContents[nn].IdeaTypeInt == 105)
                        {
                            if (count > 36)
                                return Result.Fail($"第{nn + 1}行" + tipName + $@"字符长度(含空格)不能大于36个字符");
                        }
                        else
                        {
                            if (count > 60)
                                return Result.Fail($"第{nn + 1}行" + tipName + $@"字符长度(含空格)不能大于60个字符");
                        }
                    }
                    else
                    {
                        if (count > JwLabelCount_NameCount.Total)
                        {
                            return Result.Fail(tipName + "字符长度(含空格)不能大于" + JwLabelCount_NameCount.Total.ToString() + "个字符");
                        }
                    }
                    // _MinLength is 0 unless MinLength was called, so by default any non-empty
                    // line passes this check.
                    if (count < _MinLength)
                    {
                        return Result.Fail(tipName + "字符长度(含空格)不能小于" + _MinLength.ToString() + "个字符");
                    }

                    nn++;
                    _IdeaTitle.Add(s);
                }

            }

            return Result.Success(_IdeaTitle);
        }

        /// <summary>
        /// Only stores the list; it reaches the list box on the next switch to list mode.
        /// </summary>
        public void SetValue(List<string> data)
        {
            _TextItem = data;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void MinLength(int minLength)
        {
            _MinLength = minLength;
        }
        public int _MinLength;//最少输入文字

        /// <summary>
        /// Takes effect at the next type change; an import button already visible stays visible.
        /// </summary>
        public void IsTitle()
        {
            _flag = false;
        }
    }
}
