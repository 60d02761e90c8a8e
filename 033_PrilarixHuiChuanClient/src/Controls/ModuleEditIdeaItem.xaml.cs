/*
 * A popup control that collects title strings, either as one entry in a single text box or as
 * several lines in a rich text list, and checks their byte length. SetTipName, MinLength and
 * SetValue set it up; the type selection switches which editor is visible and moves lines between
 * the list box and a cached list. ResultFilter hands back GetValue, which returns a Fail result
 * with a message or a Success carrying the cleaned strings. Length is the Encoding.Default byte
 * count taken after special characters are replaced.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleEditIdeaItem.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleEditIdeaItem : UserControlPopup, IResultFilter<List<string>>
    {  /// <summary>
       /// 标题Name
       /// </summary>
        public List<string> _IdeaTitle;
        /// <summary>
        /// Cached list lines, filled by SetValue or by leaving list mode, and written back into the
        /// rich text box when key 1 is selected.
        /// </summary>
        public List<string> _TextItem = new List<string>();
        /// <summary>
        /// Exact number of lines list mode requires, set by SetTipName; GetValue fails in list mode
        /// when it is zero or less.
        /// </summary>
        public int _Num;
        /// <summary>
        /// Prefix of every error message; only a non-empty tipName replaces it.
        /// </summary>
        private string _FiledName = "标题";
        /// <summary>
        /// When true, an empty single entry succeeds as a list holding one empty string instead of
        /// failing.
        /// </summary>
        private bool _IsEmpty;

        /// <summary>
        /// 结果集
        /// </summary>
        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        public ModuleEditIdeaItem()
        {
            InitializeComponent();
            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
        }

        private void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 1 shows the list editor and tip; any other key shows the single box with its
            // byte counter. 0 is passed as the fallback to the conversion.
            if (MyConvert.ToInt(JwGroupBox_Type.GetSelectedKey(), 0) == 1)
            {
                JwTextBlock_Tips.Visibility = System.Windows.Visibility.Visible;
                JwTextBoxRich_IdeaTitleList.Visibility = System.Windows.Visibility.Visible;
                JwTextBox_Name.Visibility = System.Windows.Visibility.Collapsed;
                JwLabelCount_NameCount.Visibility = System.Windows.Visibility.Collapsed;

                // With an empty cache the rich box keeps whatever text it already holds.
                if (_TextItem.Count > 0)
                {
                    JwTextBoxRich_IdeaTitleList.Text = string.Join("\r\n", _TextItem);
                }
            }
            else
            {
                JwTextBlock_Tips.Visibility = System.Windows.Visibility.Collapsed;
                JwTextBoxRich_IdeaTitleList.Visibility = System.Windows.Visibility.Collapsed;
                JwTextBox_Name.Visibility = System.Windows.Visibility.Visible;
                JwLabelCount_NameCount.Visibility = System.Windows.Visibility.Visible;
                // Saves the list before it is hidden so that selecting key 1 again restores it; an
                // empty list leaves the older cache in place.
                List<string> txtList = JwTextBoxRich_IdeaTitleList.GetLinesText(true);
                if (txtList.Count > 0)
                {
                    _TextItem = txtList;
                }
            }
        }

        /// <summary>
        /// 设置提示
        /// </summary>
        public void SetTipName(string tipName, int limitCount, int curNum, bool isEmpty = false)
        {
            _Num = curNum;
            JwTextBlock_Tips.Text = "请具体填写所有设置的关键词，共需" + curNum.ToString() + "个关键词";
            if (!string.IsNullOrEmpty(tipName))
            {
                _FiledName = tipName;
            }
            // A limit of zero or less leaves the counter's existing Total unchanged.
            if (limitCount > 0)
            {
                JwLabelCount_NameCount.Total = limitCount + 0;
            }
            _IsEmpty = isEmpty;
        }

        private void JwTextBox_Name_TextChanged(object sender, TextChangedEventArgs e)
        {
            string str = JwTextBox_Name.Text.Trim();
            str = StringHelper.ReplaceSpecialChar(str);
            // The counter shows bytes, not characters; for example "ab" counts as 2.
            int strLen = System.Text.Encoding.Default.GetByteCount(str);

            JwLabelCount_NameCount.Number = strLen;

        }
        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<List<string>> GetValue()
        {
            _IdeaTitle = new List<string>();
            // Only key 0 is checked as a single entry; every other key is checked as a list.
            if (MyConvert.ToInt(JwGroupBox_Type.GetSelectedKey(), 0) == 0)
            {
                string str = JwTextBox_Name.Text.Trim();
                str = StringHelper.ReplaceSpecialChar(str);
                if (string.IsNullOrEmpty(str))
                {
                    if (!_IsEmpty)
                    {
                        return Result.Fail(_FiledName + "不能为空");
                    }
                    _IdeaTitle.Add(str);
                    return Result.Success(_IdeaTitle);
                }
                int strLen = System.Text.Encoding.Default.GetByteCount(str);
                // Total is the upper bound, so with Total 30 a 31-byte entry fails.
                if (strLen > JwLabelCount_NameCount.Total)
                {
                    return Result.Fail(_FiledName + "长度过长，长度不能超过" + JwLabelCount_NameCount.Total.ToString() + "个字节");
                }
                if (strLen < _MinLength)
                {
                    return Result.Fail(_FiledName + "长度不足" + _MinLength.ToString() + "个字节");
                }
                _IdeaTitle.Add(str);
            }
            else
            {
                if (_Num <= 0)
                {
                    return Result.Fail("输入折叠项个数有误");
                }
                List<string> strList = JwTextBoxRich_IdeaTitleList.GetLinesText(true);
                // The line count must match exactly: with _Num 3, two or four lines both fail.
                if (strList.Count != _Num)
                {
                    return Result.Fail(_FiledName + "需填写" + _Num.ToString() + "个值");
                }
                // Lines are checked in order and the first bad line ends the call with its
                // message.
                foreach (string item in strList)
                {
                    string temp = StringHelper.ReplaceSpecialChar(item);
                    if (string.IsNullOrEmpty(temp))
                    {
                        return Result.Fail(_FiledName + "不能为空");
                    }
                    int strLen = System.Text.Encoding.Default.GetByteCount(temp);
                    if (strLen > JwLabelCount_NameCount.Total)
                    {
                        return Result.Fail(_FiledName + "长度过长，长度不能超过" + JwLabelCount_NameCount.Total.ToString() + "个字节");
                    }
                    if (strLen < _MinLength)
                    {
                        return Result.Fail(_FiledName + "长度不足" + _MinLength.ToString() + "个字节");
                    }
                    _IdeaTitle.Add(temp);
                }
            }

            return Result.Success(_IdeaTitle);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<string> data)
        {
            // Only caches the data; it reaches the rich box when the selection changes to key 1.
            _TextItem = data;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The default of 0 means no minimum byte length is enforced.
        /// </summary>
        public int _MinLength = 0;

        /// <summary>
        /// 设置最小长度
        /// </summary>
        /// <param name="minLength">最小字节数</param>
        public void MinLength(int minLength)
        {
            _MinLength = minLength;
        }
    }
}
