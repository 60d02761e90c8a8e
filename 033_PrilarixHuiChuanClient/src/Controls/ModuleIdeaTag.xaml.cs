/*
 * Collects an optional list of tags, one per line, from a multi-line text box whose panel is shown
 * or hidden by a group-box choice. Selecting key 0 hides the panel and key 1 or any other key
 * shows it. A custom paste handler turns space-separated text into one tag per line. GetValue
 * returns null when key 0 is chosen or the box is empty, and otherwise the lines. SetValue applies
 * the same convention in reverse: a null or empty array selects key 0, and anything else selects
 * key 1 and fills the box.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIdeaTag.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaTag : UserControlPopup, IResultFilter<string[]>
    {
        Result<string[]> result = new Result<string[]>();
        public ModuleIdeaTag()
        {
            InitializeComponent();
            // Starts hidden until a selection or DisplayTag shows it.
            StackPanel_Tag.Visibility = Visibility.Collapsed;
            JwGroupBox_Tag.SelectionChanged += JwGroupBox_Tag_SelectionChanged;
            //粘贴事件
            DataObject.AddPastingHandler(JwTextBox_label, (sender, e) =>
            {
                try
                {
                    if (!e.DataObject.GetDataPresent(typeof(string)))
                    {
                        return;
                    }
                    //取文本信息
                    string text = (string)e.SourceDataObject.GetData(typeof(string));
                    if (string.IsNullOrEmpty(text))
                    {
                        return;
                    }
                    //去除空值换行
                    var textList = text.Split(' ').ToList();
                    textList.RemoveAll(x => string.IsNullOrEmpty(x.Trim()));
                    var pasteText = string.Join(Environment.NewLine, textList);
                    //添加到
                    JwTextBox_label.AppendText(pasteText);
                    // Cancelling stops the default paste, so the raw text is not inserted a second
                    // time.
                    e.CancelCommand();

                }
                catch (Exception ex)
                {
                    logger.Error("粘贴异常", ex);
                }
            });
        }

        /// <summary>
        /// 显示Tag框
        /// </summary>
        public void DisplayTag()
        {
            // With ItemsText emptied, GetValue skips the key-0 check and reads the text box
            // directly.
            JwGroupBox_Tag.ItemsText = "";
            StackPanel_Tag.Visibility = Visibility.Visible;
        }

        private void JwGroupBox_Tag_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_Tag.GetSelectedKey<int>() == 0)
            {
                StackPanel_Tag.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Tag.Visibility = Visibility.Visible;
            }
        }

        public Result<string[]> Result => result;
        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<string[]> GetValue()
        {
            //如果是全网推广
            if (!string.IsNullOrEmpty(JwGroupBox_Tag.ItemsText))
                if (MyConvert.ToInt(JwGroupBox_Tag.GetSelectedKey()) == 0)
                {
                    return Result.Success(null);
                }

            // Trim removes leading and trailing line breaks, so the trailing newline that SetValue
            // writes does not produce an empty last tag.
            string text = this.JwTextBox_label.Text.Trim();

            //没内容
            if (string.IsNullOrEmpty(text))
            {
                return Result.Success(null);
            }
            //删除回车空格
            text = text.Replace("\r","");
            // "a\r\nb" becomes ["a","b"]; a blank line in the middle still yields an empty entry.
            var textArr = text.Split('\n');
            return Result.Success(textArr);
        }
        /// <summary>
        /// 设置一个值
        /// </summary>
        public void SetValue(string[] data)
        {
            if (data == null || data.Length == 0)
            {
                JwGroupBox_Tag.SetSelectedByKey<int>(0);
                return;
            }

            JwGroupBox_Tag.SetSelectedByKey<int>(1);
            string tagcontent = string.Empty;
            foreach (var strtag in data)
            {
                // Each tag gets a trailing newline, so ["a","b"] becomes "a", newline, "b",
                // newline, and GetValue reads it back as ["a","b"].
                tagcontent += strtag + Environment.NewLine;
            }
            JwTextBox_label.Text = tagcontent;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

    }
}
