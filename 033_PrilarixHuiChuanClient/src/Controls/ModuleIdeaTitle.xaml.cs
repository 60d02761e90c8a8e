/*
 * Edits a creative title that may contain one topic-package tag written as "<name>", and reports
 * the title together with the matched package id. SetAccount must run first: it stores the account
 * and loads the topic packages (mWords) used by the picker and the tag matching. The picker
 * inserts "<tag>" at the caret. Each text change then finds the tag, updates the byte counter
 * without it, and resolves mCurrPackageId on a worker thread. It disables the picker while a known
 * package is present. GetValue validates the text and returns the package id as Key ("0" when
 * none) and the full title as Value.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Helper;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    //资讯标题及话题选择

    public partial class ModuleIdeaTitle : UserControlPopup, IResultFilter<KeyValueItem>
    {
        /// <summary>
        /// 素材信息包
        /// </summary>
        List<KeyValueItem> mWords = new List<KeyValueItem>();

        /// <summary>
        /// Set only by SetAccount and passed to the keyword package lookup.
        /// </summary>
        long mAccId = 0;

        /// <summary>
        /// 当前名称中的素材包Id
        /// </summary>
        long mCurrPackageId = 0;

        /// <summary>
        /// A public property, separate from the value GetValue returns. Its Fail and Success calls
        /// build the results.
        /// </summary>
        public Result<KeyValueItem> Result { get; private set; } = new Result<KeyValueItem>();



        public ModuleIdeaTitle()
        {
            InitializeComponent();
            JwTextBox_Title.TextChanged += JwTextBox_Title_TextChanged;
            JwButton_WordPackage.Click += JwButton_WordPackage_Click;
        }

        public void SetAccount(long accountId, string watermark = "")
        {
            mAccId = accountId;
            if (!string.IsNullOrEmpty(watermark)) JwTextBox_Title.Watermark = watermark;
            mWords = KeywordPackageHepler.FindIdeaWords(mAccId);
        }

        /// <summary>
        /// 话题包选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            var msgBox = new ModuleSelectBox { Width = 360, Height = 400 };
            msgBox.SelectBox.Title = "话题包";
            msgBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Check;
            msgBox.SelectBox.ShowCount = true;
            msgBox.SelectBox.ShowSearch = true;
            msgBox.SelectBox.SelectionMode = SelectionMode.Single;
            // Single selection, so only words[0] is used below.
            msgBox.SetItemsSource(mWords, true);
            if (ShellWindow.PopupShowDialog("话题选择", msgBox, Window.GetWindow(this)))
            {
                var words = msgBox.Result.Data;
                if (words != null && words.Count > 0)
                {
                    if (long.TryParse(words[0].Key, out var temp))
                    {
                        // The id from the picker is set right away, but the text insertion below
                        // raises TextChanged, which recomputes mCurrPackageId from the tag in the
                        // text.
                        mCurrPackageId = temp;
                    }
                    if (!string.IsNullOrEmpty(words[0].Tag?.ToString()))
                    {
                        // The tag text is wrapped in angle brackets, the form getWordPackageName
                        // later looks for.
                        var data = $"<{words[0].Tag?.ToString()}>";
                        // Inserts at the caret rather than appending, so the user's cursor
                        // position decides where the tag goes.
                        JwTextBox_Title.Text = JwTextBox_Title.Text.Insert(JwTextBox_Title.SelectionStart, data);
                    }
                }
            }
        }

        /// <summary>
        /// 标题内容变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_Title_TextChanged(object sender, TextChangedEventArgs e)
        {
            var content = JwTextBox_Title.Text;
            // The name is taken from the trimmed text, but the removal below works on the
            // untrimmed text. The literal "<name>" is still found either way.
            var pname = getWordPackageName(content.Trim());

            var title = content;
            if (!string.IsNullOrEmpty(pname))
            {
                title = content.Replace($"<{pname}>", "");
            }
            // Counts bytes under Encoding.Default after ReplaceSpecialChar, with the tag left out,
            // so the limit applies only to the visible title text.
            JwLabelCount_NameCount.Number = Encoding.Default.GetByteCount(title.ReplaceSpecialChar());
            ThreadPoolHelper.Work(() =>
            {
                // Reset before the scan, so text without a known tag always ends with id 0. The
                // field is written on this worker thread and read by GetValue.
                mCurrPackageId = 0;
                if (!string.IsNullOrEmpty(pname))
                {
                    foreach (var p in mWords)
                    {
                        // Matches the package by its Tag text, and the first match wins. A name
                        // that is not in mWords leaves the id at 0.
                        if (p.Tag != null && string.Compare(pname, p.Tag.ToString()) == 0)
                        {
                            mCurrPackageId = p.Key.ToLong();
                            break;
                        }
                    }
                }
                InvokeHelper.BeginInvoke(() =>
                {
                    if (mCurrPackageId > 0)
                    {
                        // Disabled while a recognised package is in the title, which stops a
                        // second tag from being inserted.
                        JwButton_WordPackage.IsEnabled = false;
                    }
                    else
                    {
                        JwButton_WordPackage.IsEnabled = true;
                    }

                }, JwButton_WordPackage);

            });
        }

        /// <summary>
        /// 找出数据中的素材包名称
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string getWordPackageName(string text)
        {
            //在全名中提炼出包名称
            try
            {
                // The name runs from the first '<' to the last '>', with the brackets removed. For
                // example, "买<热门>好物" gives "热门". "a<b>c<d>" gives "b>c<d", which the inner check
                // below rejects.
                int w1 = text.IndexOf("<");
                if (w1 < 0) return string.Empty;
                string pName = text.Substring(w1);
                //存在结束标签
                if (pName.IndexOf(">") <= 0) return string.Empty;
                //结束为最后一位
                pName = pName.Substring(0, pName.LastIndexOf(">") + 1);
                //1个字符的不可以
                if (string.IsNullOrWhiteSpace(pName))
                    return string.Empty;
                //移除<与>
                pName = pName.Substring(1, pName.Length - 2);
                //中间不能插入<与>
                if (pName.IndexOf(">") >= 0 || pName.IndexOf("<") >= 0)
                    return string.Empty;
                // Can be an empty string for "<>", which callers treat the same as no tag.
                return pName;
            }
            catch (Exception ex)
            {
                // Any failure counts as "no tag", so the counter and validation simply see the
                // plain text.
                LoggerManager.wLogError("getWordPackageName()", ex);
                return string.Empty;
            }
        }

        public Result<KeyValueItem> GetValue()
        {
            var title = JwTextBox_Title.Text.Trim();
            //对于输入的特殊字符转换有时会显示乱码,统一替换半角符号
            title = title.ReplaceSpecialChar();
            if (string.IsNullOrEmpty(title))
            {
                return Result.Fail("创意标题不能为空");
            }

            // The check here excludes the "<name>" tag, like the live counter.
            var countText = JwTextBox_Title.Text.Trim();
            var countName = getWordPackageName(countText);
            if (!string.IsNullOrEmpty(countName)) countText = countText.Replace($"<{countName}>", "");
            // The limit compared against is the counter's Total, so the label and this check use
            // the same bound.
            if (Encoding.Default.GetByteCount(countText.ReplaceSpecialChar()) > JwLabelCount_NameCount.Total)
            {
                return Result.Fail("创意标题不能超过" + JwLabelCount_NameCount.Total + "字符");
            }

            if (mCurrPackageId <= 0)
            {
                // Without a recognised package, any angle bracket is rejected. A name typed in
                // brackets that matches no package therefore fails here.
                if (title.IndexOf("<") >= 0 || title.IndexOf(">") >= 0)
                {
                    return Result.Fail("创意标题格式不可以");
                }
            }

            // Value keeps the "<name>" tag, and Key carries the resolved package id, or "0" when
            // there is none.
            return Result.Success(new KeyValueItem { Key = mCurrPackageId.ToString(), Value = title });
        }

        public void SetValue(KeyValueItem data)
        {
            // Setting Text raises TextChanged, which refreshes the counter and recomputes
            // mCurrPackageId from any tag in the value.
            JwTextBox_Title.Text = data.Value;
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
