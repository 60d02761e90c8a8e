/*
 * Counts how long a bound text is and flags when the count falls outside a min–max range, as a WPF
 * control whose template can show the figures. Setting Text fires TextChangedCallback. It can
 * strip wildcard segments and the &Break; marker through the static helpers, then counts what
 * remains as characters or as bytes in code page 936, and writes Count and IsWarning. Changing
 * MaxNum or MinNum fires ShowNumPropertyChangedCallBack, which rebuilds the ShowNum range string.
 * Only a Text change recounts or re-evaluates IsWarning, so IsByteCount, WildCard and BreakCard
 * must be set before Text to affect the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace Prilarix.Control
{
    /// <summary>
    ///  文本计数器，用于统计输入框已输入的字数或字节数。
    /// </summary>
    public class JwSumTextLabel : System.Windows.Controls.Control
    {
        #region 依赖属性
        public static readonly DependencyProperty MaxNumProperty;//允许的最大值    
        public static readonly DependencyProperty MinNumProperty;//允许的最小值  
        public static readonly DependencyProperty ShowNumProperty;//显示允许值    
        public static readonly DependencyProperty IsWarningProperty;//是否警告  
        public static readonly DependencyProperty CountProperty;//已输入值
        public static readonly DependencyProperty TextProperty;//文本框内容，用于自动统计计数
        public static readonly DependencyProperty IsByteCountProperty;//是否使用字节计算        
        public static readonly DependencyProperty WildCardProperty;//是否采用通配写法，如采用，计数时排除通配内容
        public static readonly DependencyProperty BreakCardProperty;//是否带有断行符，如是，计数时排除断行符

        /// <summary>
        /// 静态构造函数，注册依赖属性
        /// </summary>
        static JwSumTextLabel()
        {
            #region 依赖属性
            // MaxNum and MinNum share one callback, so changing either rebuilds ShowNum from both
            // current values.
            MaxNumProperty = DependencyProperty.Register("MaxNum", typeof(int), typeof(JwSumTextLabel), new PropertyMetadata(0, ShowNumPropertyChangedCallBack));
            MinNumProperty = DependencyProperty.Register("MinNum", typeof(int), typeof(JwSumTextLabel), new PropertyMetadata(0, ShowNumPropertyChangedCallBack));
            ShowNumProperty = DependencyProperty.Register("ShowNum", typeof(string), typeof(JwSumTextLabel), new PropertyMetadata(string.Empty));
            IsWarningProperty = DependencyProperty.Register("IsWarning", typeof(bool), typeof(JwSumTextLabel), new PropertyMetadata(false));
            CountProperty = DependencyProperty.Register("Count", typeof(int), typeof(JwSumTextLabel), new PropertyMetadata(0));
            TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(JwSumTextLabel), new PropertyMetadata(string.Empty,TextChangedCallback));
            // Byte counting is the default; with WildCard and BreakCard both left false, the whole
            // text is counted.
            IsByteCountProperty = DependencyProperty.Register("IsByteCount", typeof(bool), typeof(JwSumTextLabel), new PropertyMetadata(true));
            WildCardProperty = DependencyProperty.Register("WildCard", typeof(bool), typeof(JwSumTextLabel), new PropertyMetadata(false));
            BreakCardProperty = DependencyProperty.Register("BreakCard", typeof(bool), typeof(JwSumTextLabel), new PropertyMetadata(false));
            // Points the default style key at this type, so WPF looks up the control's template by
            // JwSumTextLabel.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwSumTextLabel), new FrameworkPropertyMetadata(typeof(JwSumTextLabel)));
            #endregion
        }
        /// <summary>
        /// 依赖属性值变化时的回调函数
        /// <para>自动统计文字数量</para>
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        public static void TextChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as JwSumTextLabel;
            // Null or empty Text skips all stripping and gives Count 0.
            if (!string.IsNullOrEmpty(sender.Text))
            {
                string usedStr = sender.Text;//输入框当前的内容
                if (sender.WildCard && sender.BreakCard)//排除通配写方式和断行
                {
                    // Order matters here. The regex first removes braced and percent-delimited
                    // segments. The brackets helper then drops the braces it can still pair. The
                    // &Break; marker goes last, followed by a Trim of leading and trailing
                    // whitespace.
                    usedStr = GetStringExcludeRegion(sender.Text);
                    usedStr = GetStringExcludeBrackets(usedStr);
                    usedStr = usedStr.Replace("&Break;", "").Trim();
                }
                else if (sender.WildCard) //排除通配写方式。
                {
                    usedStr = GetStringExcludeRegion(sender.Text);
                    // Same stripping as the combined branch but without Trim, so surrounding
                    // whitespace still counts here.
                    usedStr = GetStringExcludeBrackets(usedStr);
                }
                else if (sender.BreakCard) //排除断行
                {
                    usedStr = sender.Text.Replace("&Break;", "").Trim();
                }
                else
                {
                    usedStr = sender.Text;
                }

                if (sender.IsByteCount)//以字节计数 
                {
                    // Count becomes the encoded byte length in code page 936, which can differ
                    // from the character count; the other branch adds one per UTF-16 char.
                    sender.Count = System.Text.Encoding.GetEncoding(936).GetBytes(usedStr).Length;
                }
                else//以字符计数 一个汉字一个字符
                {
                    sender.Count = usedStr.Length;
                }
            }
            else
            {
                sender.Count = 0;
            }

            // The range is inclusive: with MinNum 2 and MaxNum 10, Count 10 gives no warning and
            // Count 11 does. With both limits left at their default 0, any non-empty text warns.
            if (sender.Count > sender.MaxNum || sender.Count < sender.MinNum)//超过限额警告
            {
                sender.IsWarning = true;
            }
            else
            {
                sender.IsWarning = false;
            }
            
        }
        #endregion

        #region 依附属性
        /// <summary>
        /// 允许的最大值
        /// </summary>
        public int MaxNum
        {
            get { return (int) GetValue(MaxNumProperty); }
            set { SetValue(MaxNumProperty, value); }
        }

        /// <summary>
        /// 允许的最小值
        /// </summary>
        public int MinNum
        {
            get { return (int) GetValue(MinNumProperty); }
            set { SetValue(MinNumProperty, value); }
        }

        /// <summary>
        /// 显示的允许值
        /// </summary>
        public string ShowNum
        {
            get { return (string) GetValue(ShowNumProperty); }
            set { SetValue(ShowNumProperty, value); }
        }

        /// <summary>
        /// 是否警告 
        /// </summary>
        public bool IsWarning
        {
            get { return (bool) GetValue(IsWarningProperty); }
            set { SetValue(IsWarningProperty, value); }
        }

        /// <summary>
        /// 已输入字符数，Text变化时自动计算。
        /// </summary>
        public int Count
        {
            get { return (int) GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }
        /// <summary>
        /// 要计算长度的文本
        /// </summary>
        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        /// <summary>
        /// 是否使用字节进行计数 默认为使用字节计算
        /// </summary>
        public bool IsByteCount
        {
            get { return (bool) GetValue(IsByteCountProperty); }
            set { SetValue(IsByteCountProperty, value); }
        }
        /// <summary>
        /// 字符串中是否带有通配写法，如果是，计数时排除通配内容
        /// </summary>
        public bool WildCard
        {
            get { return (bool) GetValue(WildCardProperty); }
            set { SetValue(WildCardProperty, value); }
        }
        /// <summary>
        /// 字符串中是否带有断行符，如果是，计数时排除断行符
        /// </summary>
        public bool BreakCard
        {
            get { return (bool) GetValue(BreakCardProperty); }
            set { SetValue(BreakCardProperty, value); }
        }

        /// <summary>
        /// 依赖属性值变化时的回调函数
        /// <para>用于更新显示的允许值</para>
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        public static void ShowNumPropertyChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as JwSumTextLabel;
            // MinNum 0 shows only the maximum, e.g. MaxNum 50 gives "50", while MinNum 5 with
            // MaxNum 50 gives "5-50". Only the label text changes here; IsWarning is not
            // re-evaluated.
            if (sender.MinNum == 0)
            {
                sender.ShowNum = sender.MaxNum.ToString();
            }
            else
            {
                sender.ShowNum = sender.MinNum + "-" + sender.MaxNum;
            }
        }

        #endregion
        #region 常用方法
        /// <summary>
        /// 用于排除文本中的指定内容
        /// </summary>
        public static string GetStringExcludeRegion(string sourceStr)
        {
            // Each match is the shortest {…} or %…% with at least one non-newline character
            // inside. So "a{x}b%y%c" becomes "abc", while "a{}b" keeps its braces for later steps.
            return Regex.Replace(sourceStr, @"(\{.+?\})|(%.+?%)", "");
        }
        /// <summary>
        /// 去掉文本中成对的花括号，保留其中内容
        /// </summary>
        public static string GetStringExcludeBrackets(string sourceStr)
        {
            // Does nothing unless the text contains "((", whatever braces it holds.
            if (string.IsNullOrEmpty(sourceStr) || !sourceStr.Contains("(("))
            {
                return sourceStr;
            }

            var i = 0;
            while (i < sourceStr.Length)
            {
                var item = sourceStr[i];
                // Each '{' is paired with the first '}' after it. Both are removed and i stays
                // put, so the character that slid into position i is checked next.
                if (item.Equals('{'))
                {
                    var endIndex = i + 1;
                    for (; endIndex < sourceStr.Length; endIndex++)
                    {
                        if (sourceStr[endIndex].Equals('}'))
                        {
                            break;
                        }
                    }

                    if (endIndex < sourceStr.Length)
                    {

                        // The later index is removed first so position i is not shifted. Reversing
                        // the two calls would delete the character after the intended '}'.
                        sourceStr = sourceStr.Remove(endIndex, 1);
                        sourceStr = sourceStr.Remove(i, 1);

                    }
                    else
                    {
                        // An unmatched '{' is kept and skipped. Example: "((a{b}c{d" becomes
                        // "((abc{d".
                        i++;
                    }
                }
                else
                {
                    i++;

                }

            }
            return sourceStr;
        }

        #endregion
    }
}
