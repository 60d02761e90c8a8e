/*
 * Converts IPv4 addresses, one per line, into IPv4-mapped IPv6 text for a popup tool. The convert
 * button walks every line of the left editor and passes each non-empty line through
 * ConvertIpv4ToV6. Successful results go to the right box, one per line, and the 1-based numbers
 * of failed lines are shown in an error label. The copy button puts the right box's text on the
 * clipboard, and ResultFilter hands that same text back as the popup's result.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for IpConvert.xaml
    /// </summary>
    public partial class IpConvert : UserControlPopup
    {
        /// <summary>
        /// 错误的ip格式
        /// </summary>
        private const string errorInfo = "第<{0}>行数据不符合ipv4格式,请检查右边对应的行确认";
        /// <summary>
        /// Matches one dotted quad with each part in 0–255. Match searches rather than anchoring,
        /// so text around an address still counts as a match.
        /// </summary>
        private const string ipv4preg = @"((25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))";
        /// <summary>
        /// The first branch is eight colon-separated groups of one to four hex digits; the second
        /// is the ::ffff: prefix followed by a dotted quad.
        /// </summary>
        private const string ipv6preg = @"(([0-9a-fA-F]{1,4}):{1}){7}([0-9a-fA-F]{1,4}){1}|::ffff:((25[0-5]|2[0-4]\d|[01]?\d?\d)\.){3}(25[0-5]|2[0-4]\d|[01]?\d?\d)";


        public IpConvert()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            Button_V4ToV6.Click += Button_V4ToV6_Click;
            Button_Copy.Click += Button_Copy_Click;
            TextBox_V4.TextChanged += TextBox_V4_TextChanged;
        }

        /// <summary>
        /// A tool with nothing to check before it closes: its result is the converted text.
        /// </summary>
        public override IResult ResultFilter()
        {
            return new Result<string>().Success(TextBox_V6.Text);
        }

        private void TextBox_V4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string pattern = @"\s+";
                var documentLines = TextBox_V4.TextArea.Document.Lines;
                var lineCount = documentLines.Count;
                for (int i = 0; i < lineCount; i++)
                {
                    var docLine = documentLines[i];
                    string docLineText = TextBox_V4.Document.GetText(docLine.Offset, docLine.Length);
                    if (!string.IsNullOrEmpty(docLineText))
                    {
                        string procString = Regex.Replace(docLineText, pattern, "");//替换匹配到的所有空格
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(TextBox_V6.Text);
                Msg.Alert("转换结果复制成功!");
            }
            catch (Exception ex)
            {
                Logger.Error("复制结果到剪切板错误", ex);
            }
        }

        private void Button_V4ToV6_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing the output and hiding the label first keeps the results of an earlier
                // click from mixing with this run.
                TextBox_V6.Clear();
                Label_Error.Visibility = Visibility.Collapsed;
                List<string> result = new List<string>();
                var documentLines = TextBox_V4.TextArea.Document.Lines;
                var lineCount = TextBox_V4.LineCount;
                List<int> errorIndex = new List<int>();
                if (lineCount == 0)
                {
                    Msg.Alert("请输入要转换的IP!");
                    return;
                }
                for (int i = 0; i < lineCount; i++)
                {
                    var docLine = documentLines[i];
                    // The text is cut from the document by the line's offset and length, so it is
                    // compared without its line break.
                    string docLineText = TextBox_V4.Document.GetText(docLine.Offset, docLine.Length);
                    if (!string.IsNullOrEmpty(docLineText))
                    {
                        string varString = ConvertIpv4ToV6(docLineText);
                        if (string.IsNullOrEmpty(varString))
                        {
                            errorIndex.Add(i + 1);
                        }
                        else
                        {
                            result.Add(varString);
                        }
                    }
                }

                if (result != null && result.Count > 0)
                {
                    foreach (string item in result)
                    {
                        // Each result is followed by CRLF, so the output, and the copied text,
                        // ends with a line break.
                        TextBox_V6.AppendText(item + "\r\n");
                    }
                }

                var errorLines = string.Empty;
                if (errorIndex != null && errorIndex.Count > 0)
                {
                    foreach (int item in errorIndex)
                    {
                        errorLines += item.ToString();
                        errorLines += "、";
                    }
                    errorLines = errorLines.Remove(errorLines.Length - 1, 1);
                    var strError = string.Format(errorInfo, errorLines);
                    Label_Error.Content = strError;
                    Label_Error.Visibility = Visibility.Visible;
                }

                // This is reached only when every line was blank, so nothing was converted or
                // rejected.
                if (errorIndex.Count == 0 && result.Count == 0)
                {
                    Msg.Alert("请输入要转换的IPV4格式!");
                }

            }
            catch (Exception ex)
            {
                Logger.Error("IPV4转IPV6按钮错误", ex);
            }
        }

        private string ConvertIpv4ToV6(string ipv4)
        {
            try
            {
                #region V6格式转换
                Regex regexV6 = new Regex(ipv6preg, RegexOptions.IgnoreCase);
                // A line that already matches the IPv6 pattern is returned unchanged and counted
                // as a success.
                if (regexV6.Match(ipv4).Success)
                {
                    return ipv4;
                }
                #endregion

                #region 是否为V4格式
                Regex regexV4 = new Regex(ipv4preg, RegexOptions.IgnoreCase);
                // Failing the IPv4 pattern yields an empty string, which the caller treats as an
                // error line.
                if (!regexV4.Match(ipv4).Success)
                {
                    return "";
                }
                #endregion

                #region V4转V6
                // Because the pattern check is not anchored, this split and the per-part parse are
                // what reject lines with extra text, such as a fifth part or letters attached to a
                // part like "4x".
                string[] arr = ipv4.Split(new char[] { '.' });
                if (arr.Length != 4)
                {
                    return string.Empty;
                }

                string[] newArr = new string[arr.Length];
                for (int i = 0; i < arr.Length; i++)
                {
                    int result;
                    if (!int.TryParse(arr[i], out result) || result < 0 || result > 255)
                    {
                        return string.Empty;
                    }
                    newArr[i] = (result).ToString("X2");
                }
                string res = "::ffff:" + newArr[0] + newArr[1] + ":" + newArr[2] + newArr[3];
                #endregion

                return res;
            }
            catch (Exception ex)
            {
                Logger.Error("ipv4转换ipv6异常", ex);
                // An exception is logged and reported to the caller as the same empty string an
                // invalid line gets.
                return "";
            }

        }

    }
}
