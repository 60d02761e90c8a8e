/*
 * Collects ad titles, one per line of a rich text box, and validates each. It returns them as
 * key/value pairs: Value is the cleaned title, and Key is the id of the royal entry named inside
 * 【】 in that title, or 0 when none matched. SetAccount loads the account's royal list, which both
 * the template picker and GetValue depend on, so it should run before either is used. The picker
 * button inserts a chosen royal tag wrapped in 【】 at the caret. GetValue later reads that text
 * back through GetBracketText and looks it up again in the same list, and ResultFilter hands
 * GetValue's result to the popup host.
 */
using Prilarix.Common;
using Prilarix.Control;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataCache = Prilarix.HuiChuan.Bll.BIdea;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 标题输入UI
    /// </summary>
    public partial class ModuleIdeaTitleList : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// When true, GetValue skips the 10 to 70 byte length check, but the bracket matching rule
        /// still applies.
        /// </summary>
        public bool isGif = false;
        //皇族
        private List<KeyValueItem> royalList = new List<KeyValueItem>();
        //标题列表（返回值）
        private List<KeyValueItem> bookList = new List<KeyValueItem>();
        //定义返回值模型（新）
        private KeyValueItem title = new KeyValueItem();
        //账号id
        long accountId = 0;
        //皇族id
        long violaiton = 0;
        /// <summary>
        /// 返回值
        /// </summary>
        public Result<List<KeyValueItem>> Result { get; private set; }
        //构造
        public ModuleIdeaTitleList()
        {         
            bookList = new List<KeyValueItem>();
            Result = new Result<List<KeyValueItem>>();
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the named controls exist
            // only once it has run.
            this.JwTextBoxRich_Title.TextChanged += this.JwTextBoxRich_Title_TextChanged;
            this.JwButton_WordPackage.Click += this.JwButton_WordPackage_Click;
        }

        private void JwTextBoxRich_Title_TextChanged(object a, EventArgs b)
        {
        }

        #region 账号参数传递=============================================账号参数传递
        /// <summary>
        /// 账号参数传递,需要修改的是传入账号
        /// </summary>
        /// <param name="accountId"></param>
        public void SetAccount(long accountId, string watermark = "")
        {
            // Until this runs royalList is an empty list, so GetValue rejects any title containing
            // 【 or 】 and the picker offers no entries.
            this.accountId = accountId;
            //账号的皇族,账号ID
            royalList = DataCache.GetRoyal(this.accountId);

        }
        #endregion

        #region 取值与设置值============================================================================================取值与设置值
        /// <summary>
        /// 获得值
        /// </summary>
        /// <returns></returns>
        public Result<List<KeyValueItem>> GetValue()
        {
            // bookList is a field reused across calls, so it is emptied before the lines are
            // collected again.
            bookList.Clear();

            List<string> contents = JwTextBoxRich_Title.GetLinesText(true);
            string key = null;
            foreach (var currentLine in contents)
            {
                title = new KeyValueItem();

                // Each line is cleaned by ReplaceSpecialChar before validation, and the cleaned
                // text is what gets stored; a line that cleans to empty fails the whole call.
                key = StringHelper.ReplaceSpecialChar(currentLine);
                if (string.IsNullOrEmpty(key))
                {
                    return this.Result.Fail("标题不能为空");
                }

                string text = GetBracketText(key);
                // The text between the brackets is compared with each royal entry's Tag; the
                // matching entry's Key, converted to long with 0 as fallback, becomes this title's
                // Key.
                KeyValueItem royal = royalList.Find(a => a.Tag.ToString() == text);
                if (royal != null)
                {
                    violaiton = Prilarix.Common.MyConvert.ToLong(royal.Key, 0L);
                }
                else
                {
                    // Reset on every line because violaiton is a field and would otherwise carry
                    // the previous line's id.
                    violaiton = 0;
                }

                if (!isGif)
                {
                    // The limit counts bytes under Encoding.Default, not characters; where a
                    // Chinese character takes two bytes, a 6-character Chinese title counts 12 and
                    // passes, while 4 Chinese characters count 8 and fail.
                    int count = Encoding.Default.GetByteCount(key);
                    if (count > 70 || count < 10)
                    {
                        return this.Result.Fail("标题：" + key + " 长度须在10到70个字符之间");
                    }
                }

                // Brackets are allowed only when they named a known royal entry; for example
                // 'x【a】y' with no entry tagged 'a' fails here, while a title without brackets
                // passes with Key '0'.
                if (violaiton <= 0)
                {
                    if (key.IndexOf("【") >= 0 || key.IndexOf("】") >= 0)
                    {
                        return this.Result.Fail("标题：" + key + " 中的【】内容未匹配到皇族");
                    }
                }

                title.Key = violaiton.ToString();
                title.Value = key;
                bookList.Add(title);
            }
            return this.Result.Success(bookList);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<KeyValueItem> data)
        {
            // Each item overwrites Text, so only the last item's Value is shown; an empty list
            // leaves the box unchanged.
            foreach (var item in data)
            {
                JwTextBoxRich_Title.Text = item.Value;
            }
        }

        /// <summary>
        /// 设置标题值
        /// </summary>
        /// <param name="datas"></param>
        public void SetTitleValue(List<string> datas)
        {
            foreach (var item in datas)
            {
                // With several titles, each is appended to the existing text followed by CRLF
                // without clearing it first; a single title replaces the text outright.
                if (datas.Count > 1)
                {
                    JwTextBoxRich_Title.Text = JwTextBoxRich_Title.Text + item + "\r\n";
                }
                else
                {
                    JwTextBoxRich_Title.Text = item;
                }
            }
        }
        #endregion

        #region ResultFilter=============================================================ResultFilter
        /// <summary>
        /// 返回值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion

        #region 标题模板=============================================================================标题模板        
        /// <summary>
        /// 选择标题模版
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_WordPackage_Click(object a, RoutedEventArgs b)
        {
            //选择下拉框
            ModuleSelectBox vmod = new ModuleSelectBox();
            vmod.Width = 360;
            vmod.Height = 400;
            vmod.SelectBox.Title = "选择";
            vmod.SelectBox.SetStyle = JwSelectBoxStyleTag.StyleContent;
            vmod.SelectBox.ShowCount = true;
            vmod.SelectBox.ShowSearch = true;
            vmod.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            // The choices come from royalList, so they stay empty until SetAccount has run.
            vmod.SetItemsSource(royalList,true);                                    

            //编辑框架 
            if (ShellWindow.PopupShowDialog("选择标题模版", vmod, Window.GetWindow(this)))
            {
                // Only the first selected entry is used, in line with the single selection mode
                // set above.
                List<KeyValueItem> wd = vmod.Result.Data;
                if (wd != null && wd.Count > 0)
                {
                    //在光标处插入所选皇族
                    if (!string.IsNullOrEmpty(wd[0].Tag?.ToString()))
                    {
                        string res = "【" + wd[0].Tag?.ToString() + "】";                       
                        // The whole Text is reassigned with 【tag】 inserted at SelectionStart, the
                        // caret position; GetBracketText later extracts exactly this tag.
                        JwTextBoxRich_Title.Text = JwTextBoxRich_Title.Text.Insert(JwTextBoxRich_Title.SelectionStart, res);
                    }                   
                }
            }
        }
        #endregion    

        #region 获取插入标题的文本(关键方法)=============================================================获取插入标题的文本(关键方法)
        /// <summary>
        /// 获取插入标题的文本(关键方法)
        /// </summary>
        /// <param name="phrase"></param>       
        /// <returns></returns>
        private string GetBracketText(string phrase)
        {
            // Returns the text between the first 【 and the last 】, or empty when either is missing
            // or the enclosed text itself contains a bracket; 'ab【xy】cd' gives 'xy', while
            // '【a】b【c】' encloses 'a】b【c' and gives empty.
            try
            {
                //第一个中括号的位置
                int starti = phrase.IndexOf("【");
                if (starti < 0)
                {
                    return string.Empty;
                }

                // remainStr begins with 【, so IndexOf("】") can never be 0 and the <= 0 test below
                // means no closing bracket follows.
                string remainStr = phrase.Substring(starti);
                //后面是否包含中括号
                if (remainStr.IndexOf("】") <= 0)
                {
                    return string.Empty;
                }

                //删除最后一个】后的字符
                remainStr = remainStr.Substring(0, (remainStr.LastIndexOf("】") + 1));

                if (string.IsNullOrWhiteSpace(remainStr))
                {
                    return string.Empty;
                }

                //取【与】中间的值
                remainStr = remainStr.Substring(1, (remainStr.Length - 2));

                //如果中间的值内包含【或】返回空
                if (remainStr.IndexOf("】") >= 0 || remainStr.IndexOf("【") >= 0)
                {
                    return string.Empty;
                }

                return remainStr;

            }
            catch (Exception e)
            {
                // An exception is logged and treated as no bracket text, so GetValue then applies
                // its no-match rule to the title.
                LogManager.GetLogger(LoggerCategory.Client).Error("错误", e);
                return string.Empty;
            }
        }
        #endregion
    }
}
