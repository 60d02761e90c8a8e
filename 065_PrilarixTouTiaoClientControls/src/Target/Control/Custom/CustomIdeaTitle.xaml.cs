/*
 * Popup editor for creative titles, one title per line, that turns the typed text into a list of
 * TitleList entries. SetAccount loads the account's key/tag items into a list that serves two
 * uses: the More button shows them in a single-choice picker and inserts the chosen tag as "<tag>"
 * at the caret, and GetValue maps each "<...>" found in a line back to item keys. GetValue checks
 * the line count and each line's length before building the result, and ResultFilter returns it.
 * SetValue writes titles back as lines, and the text-change handler keeps the counter label equal
 * to the box's line count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Custom
{
    using Models = Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// CustomIdeaTitle.xaml 的交互逻辑
    /// </summary>
    public partial class CustomIdeaTitle : UserControlPopup, IResultFilter<List<TitleList>>
    {
        /// <summary>
        /// Key/tag items for the current account; empty until SetAccount runs, in which case the
        /// picker has no choices and no tag in a title resolves to an id.
        /// </summary>
        List<KeyValueItem> list;
        long accountId;
        /// <summary>
        /// Replaced with a new list for every tagged title in GetValue, so each TitleList keeps its
        /// own instance rather than sharing this one.
        /// </summary>
        List<long> Ids;
        
        private Models.Result<List<TitleList>> MResult;
        public Models.Result<List<TitleList>> Result { get => MResult; private set => MResult = value; }

        public CustomIdeaTitle()
        {
            list = new List<KeyValueItem>();
            this.Ids = new List<long>();
            Result = new Models.Result<List<TitleList>>();

            InitializeComponent();



            InitEvent();
        }

        /// <summary>
        /// Errors while wiring handlers are logged, not thrown, so the control still constructs.
        /// </summary>
        private void InitEvent()
        {
            try
            {
                this.JwButton_More.Click += JwButton_More_Click;
                this.JwTextBoxRich_Text.TextChanged += JwTextBoxRich_Text_TextChanged;
            }
            catch (Exception ex)
            {
                LogHelper.Error(AppGlobal.Lang.错误_初始化事件处理, ex);
            }
        }

        /// <summary>
        /// The counter shows the box's line count, not the number of valid titles.
        /// </summary>
        private void JwTextBoxRich_Text_TextChanged(object sender, EventArgs e)
        {
            JwLabelCount_TitleCount.Number = JwTextBoxRich_Text.LineCount;
        }

        /// <summary>
        /// Call this before the picker or GetValue is used, because both read the list it reloads.
        /// </summary>
        public void SetAccount(long accountId)
        {
            this.accountId = accountId;
            list = ModuleHelper.IdeasType(this.accountId);
        }

        /// <summary>
        /// Builds a single-selection picker over the account's items, and on confirmation inserts
        /// the first selected item's tag, wrapped in angle brackets, into the text.
        /// </summary>
        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox module = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };
            module.SelectBox.Title = AppGlobal.Lang.选择_创意标签;
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.单复;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            module.SetItemsSource(list, true);

            // Nothing changes if the dialog is cancelled or nothing is selected.
            if (ShellWindow.PopupShowDialog(AppGlobal.Lang.选择_创意标签, module, Window.GetWindow(this)))
            {
                var datas = module.Result.Data;
                if (datas != null && datas.Count > 0)
                {
                    // An item whose Tag is null or empty inserts nothing.
                    if (!string.IsNullOrEmpty(datas[0].Tag?.ToString()))
                    {
                        var TagText = "<" + datas[0].Tag?.ToString() + ">";
                        // Rebuilds the whole Text with the tag spliced in at SelectionStart; for
                        // example, text "ab" with the caret at 1 and tag "x" becomes "a<x>b".
                        this.JwTextBoxRich_Text.Text = this.JwTextBoxRich_Text.Text.Insert(this.JwTextBoxRich_Text.SelectionStart, TagText);
                    }
                }
            }
        }

        /// <summary>
        /// Returns every "&lt;...&gt;" tag in the line without its brackets; for example, "Buy
        /// &lt;city&gt; now" gives ["city"]. Returns an empty list when the line has no tags, and
        /// null after a logged exception.
        /// </summary>
        private List<string> GetTagIdeaText(string content)
        {
            try
            {
                // Needs at least one non-'>' character, so "<>" is not treated as a tag.
                string strReg = @"<[^>]+>";

                MatchCollection results = Regex.Matches(content, strReg);
                List<string> Tags = new List<string>();
                if (results != null && results.Count > 0)
                {
                    foreach (Match m in results)
                    {
                        // Drops the first and last characters, which are the '<' and '>' that the
                        // pattern guarantees.
                        string strRet = m.ToString().Substring(1, m.ToString().Length - 2);
                        Tags.Add(strRet);
                    }
                }

                return Tags;
            }
            catch (Exception ex)
            {
                LogHelper.Error(AppGlobal.Lang.错误_获取创意标签, ex);
                return null;
            }
        }

        /// <summary>
        /// Clears both the text and the counter, which otherwise only updates when the text
        /// changes.
        /// </summary>
        internal void TitleClear()
        {
            JwTextBoxRich_Text.Text = string.Empty;
            JwLabelCount_TitleCount.Number = 0;
        }
        #region 接口实现



        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Converts each line from GetLinesText(true) into a TitleList and stops at the first rule
        /// that fails. No lines gives a successful empty list.
        /// </summary>
        public Models.Result<List<TitleList>> GetValue()
        {
            List<TitleList> listIdea = new List<TitleList>();
            List<string> listTitle = JwTextBoxRich_Text.GetLinesText(true);
            if (listTitle != null && listTitle.Count > 0)
            {
                // The count rule is checked before any line's length, so eleven lines fail here
                // even if every line is valid.
                if (listTitle.Count > 10)
                {
                    return Result.Fail(AppGlobal.Lang.表单_创意数量大于10);
                }
                else
                {
                    for (int i = 0; i < listTitle.Count; i++)
                    {
                        TitleList titleItem = new TitleList();
                        string tem = listTitle[i];
                        int length = tem.Length;
                        // Length counts the raw line, including brackets and tag names; for
                        // example, "<a>xy" has length 5 and passes.
                        if (length < 5 || length > 30)
                        {
                            // The message carries the 1-based line number, so a failure on the
                            // third line (i = 2) reports 3.
                            return Result.Fail(AppGlobal.Lang.表单_第 + (i + 1).ToString() + AppGlobal.Lang.表单_创意长度5到30字);
                        }
                        else
                        {
                            List<string> TagList = GetTagIdeaText(tem);
                            if (TagList != null && TagList.Count > 0)
                            {
                                Ids = new List<long>();

                                int j = 0;
                                // Walks the items in their list order, so when more than two
                                // match, the first two in the item list win, not the first two in
                                // the title.
                                foreach (KeyValueItem keyValueItem in list)
                                {
                                    if (keyValueItem.Tag != null)
                                    {
                                        foreach (string itemTag in TagList)
                                        {
                                            // An item matches when string.Compare, which is
                                            // culture-sensitive and case-sensitive, returns 0
                                            // against a tag taken from the line.
                                            if (string.Compare(itemTag, keyValueItem.Tag.ToString()) == 0)
                                            {
                                                // Caps ids at two per title. A tag written twice in
                                                // one line matches the same item twice, so its key
                                                // can be added twice.
                                                if (j < 2)
                                                {
                                                    Ids.Add(keyValueItem.Key.ToLong());
                                                    j += 1;
                                                }
                                            }
                                        }
                                    }

                                }
                                titleItem.title = tem;
                                // A line that has tags but matches no item still gets an empty id
                                // list.
                                titleItem.creativeWordIds = Ids;

                                listIdea.Add(titleItem);
                            }
                            else
                            {
                                // A line without tags gets an empty id list, not null.
                                TitleList titleList1 = new TitleList()
                                {
                                    title = tem,
                                    creativeWordIds = new List<long>()
                                };
                                listIdea.Add(titleList1);
                            }

                        }
                    }
                }

            }
            return Result.Success(listIdea);
        }

        /// <summary>
        /// A null or empty list leaves the box untouched.
        /// </summary>
        public void SetValue(List<TitleList> data)
        {
            if (data == null || data.Count <= 0)
            {
                return;
            }
            // Sets the counter directly to the number of items, whatever text the box already
            // holds.
            this.JwLabelCount_TitleCount.Number = data.Count;
            foreach (var item in data)
            {
                // Appends to the existing text, ending each title with "\r\n", so earlier content
                // stays.
                this.JwTextBoxRich_Text.AppendText($"{item.title}\r\n");
            }
        }
        #endregion

    }
}
