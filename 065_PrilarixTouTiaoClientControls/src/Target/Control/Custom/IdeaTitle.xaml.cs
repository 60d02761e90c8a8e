/*
 * A popup control for entering a creative title that may carry hot words wrapped in 【】. SetAccount
 * loads the account's candidate hot words. The More button lets the user pick one, which is
 * inserted at the caret and has its id recorded. Each text change updates the length counter, then
 * re-derives hot-word ids on a worker thread and enables More only while two or fewer ids are
 * held. GetValue rejects more than two ids and otherwise returns the trimmed title and ids as one
 * TitleItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using log4net;
using ModuleSelectBox = Prilarix.TouTiao.Client.Controls.Modules.ModuleSelectBox;
using TitleItem = global::QuaveNor.Model.TitleItem;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Custom
{
    /// <summary>
    ///     IdeaTitle.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaTitle : UserControlPopup, IResultFilter<List<TitleItem>>
    {
        /// <summary>
        /// Candidate hot words for the account: Key is read as the word id and Tag as the word
        /// text. This list is empty until SetAccount runs, and both MoreOnClick and the text
        /// handler read it.
        /// </summary>
        private List<KeyValueItem> _title = new List<KeyValueItem>();

        //热点词Id集合，关于热点词限制个数，在页面里
        private List<long> _titleWordIds = new List<long>();

        private long accountId;
        private TitleItem _TitleItem = new TitleItem();

        private Result<List<TitleItem>> result = new Result<List<TitleItem>>();

        public IdeaTitle()
        {
            InitializeComponent();
            JwTextBox_Title.TextChanged += OnTitleOnTextChanged; // 事件增加
            JwButton_More.Click += MoreOnClick;
        }

        /// <summary>
        ///     自己设置账户ID
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="watermark"></param>
        public void SetAccount(long accountId, string watermark = "")
        {
            this.accountId = accountId;
            if (!string.IsNullOrEmpty(watermark))
            {
                JwTextBox_Title.Watermark = watermark;
            }

            // Replaces the candidate list, so this call must happen before More is used or before
            // text is matched against hot words.
            _title = TitleDapper.GetDbTitleIdeaTitles(this.accountId);
        }


        /// <summary>
        ///     添加热点词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoreOnClick(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox moduleSelectBox = new ModuleSelectBox {Width = 360, Height = 400};
            moduleSelectBox.SelectBox.Title = "选择热词";
            moduleSelectBox.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.Tree;
            moduleSelectBox.SelectBox.ShowCount = true;
            moduleSelectBox.SelectBox.ShowSearch = true;
            moduleSelectBox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            moduleSelectBox.SetItemsSource(_title, true);
            if (ShellWindow.PopupShowDialog("选择热词", moduleSelectBox, Window.GetWindow(this)))
            {
                List<KeyValueItem> res = moduleSelectBox.Result.Data;

                if (res != null && res.Count > 0)
                {
                    // A Key that is not a number records no id, but its Tag is still inserted
                    // below.
                    if (long.TryParse(res[0].Key, out long id))
                    {
                        _titleWordIds.Add(id);
                    }

                    // 当不为空添加热点词
                    if (!string.IsNullOrEmpty(res[0].Tag?.ToString()))
                    {
                        string strTagAdd = "【" + res[0].Tag + $"】";

                        // Inserts at the caret, e.g. text "abc" with the caret at 1 and tag "X"
                        // becomes "a【X】bc". Setting Text raises TextChanged, which re-scans the
                        // title.
                        JwTextBox_Title.Text =
                            JwTextBox_Title.Text.Insert(JwTextBox_Title.SelectionStart, strTagAdd);
                    }
                }
            }
        }

        /// <summary>
        ///     去除标题中热点词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTitleOnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Halves the byte count and rounds up. With a default code page where a Chinese
            // character takes two bytes, "中a" is 3 bytes, giving (3+1)/2 = 2.
            JwLabelCount_NameCount.Number =
                (System.Text.Encoding.Default.GetByteCount(JwTextBox_Title.Text) + 1) / 2;
            //取掉热点词

            string title = JwTextBox_Title.Text;
            // The title is captured before the work is queued, so the worker scans that snapshot.
            // _titleWordIds is changed here off the UI thread and is also read by GetValue on the
            // UI thread.
            ThreadPoolHelper.Work(() =>
                {
                    string hotWord = CatchHotWords(title.Trim());
                    // If no single bracketed word is found, every recorded id is cleared,
                    // including ids added through More.
                    if (string.IsNullOrEmpty(hotWord))
                    {
                        _titleWordIds.Clear();
                    }

                    //添加热点词Id

                    foreach (KeyValueItem item in _title)
                    {
                        // Only the first candidate whose Tag equals the word adds its id, and an
                        // id already present is not added again.
                        if (item.Tag != null && string.Compare(hotWord, item.Tag.ToString()) == 0)
                        {
                            long wordId = MyConvert.ToLong(item.Key, 0);
                            if (!_titleWordIds.Contains(wordId))
                            {
                                _titleWordIds.Add(wordId);
                            }

                            break;
                        }
                    }

                    // Button state is updated back on the button's dispatcher, because this code
                    // runs on a pool thread.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        if (_titleWordIds.Count > 2)
                        {
                            JwButton_More.IsEnabled = false;
                        }
                        else
                        {
                            JwButton_More.IsEnabled = true;
                        }
                    }, JwButton_More, true, DispatcherPriority.Normal);
                }
                , "");
        }

        /// <summary>
        /// Returns the text between the first 【 and the last 】, e.g. "a【热】b" gives "热". It returns
        /// empty when 】 is missing or at position 0, when the inner text is blank, or when it still
        /// holds a bracket, so "【x】【y】" gives empty.
        /// </summary>
        private string CatchHotWords(string text)
        {
            try
            {
                int indexStart = text.IndexOf("【", 0);
                // With no 【, indexStart is -1 and Substring throws; the catch below logs this and
                // returns empty.
                string str1 = text.Substring(indexStart);

                if (text.IndexOf("】") <= 0)
                {
                    return string.Empty;
                }

                str1 = str1.Substring(1, str1.LastIndexOf("】") - 1);
                if (string.IsNullOrWhiteSpace(str1))
                {
                    return string.Empty;
                }

                if (str1.IndexOf("】") >= 0 || str1.IndexOf("【") >= 0)
                {
                    return string.Empty;
                }

                return str1;
            }
            catch (Exception e)
            {
                LogHelper.SingleInstance.Error($"提取热点词失败", e);
                return string.Empty;
            }
        }

       

        #region 接口
        // 错误信息

        public Result<List<TitleItem>> Result
        {
            get => result;
            private set => result = value;
        }

        /// <summary>
        ///     接口函数
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<TitleItem>> GetValue()
        {
            string title = JwTextBox_Title.Text.Trim();

            #region 错误判断

            // The same limit that disables More is checked here, so a title is refused when more
            // than two ids were collected.
            if (_titleWordIds.Count > 2)
            {
                return Result.Fail("最多两个热点词");
            }

            #endregion

            _TitleItem = new TitleItem
            {
                Title = title,
                CreativeWordIds = _titleWordIds.Select(a => a.ToString()).ToList()
            };

            return Result.Success(new List<TitleItem> {_TitleItem});
        }

        /// <summary>
        ///     编辑时赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<TitleItem> data)
        {
            if (data == null || data.Count <= 0)
            {
                return;
            }

            TitleItem titleItem = data[0];

            // Only the title is restored. Setting Text fires the text handler, which rebuilds the
            // ids from _title, so SetAccount should run first.
            JwTextBox_Title.Text = titleItem.Title;
        }

        #endregion
    }
}
