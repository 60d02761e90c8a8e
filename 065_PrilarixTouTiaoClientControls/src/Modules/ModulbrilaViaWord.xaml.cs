/*
 * Hosts a popup where the user enters search keywords for an account, one per line in a rich text
 * box. The user can also pull suggested keywords from KeyWord.Suggest into a grid and move them
 * into the text box. SetAccount must run first: it stores the account id and fills the shared
 * _suggestWords list, which the grid shows and the add buttons read and shrink. When the popup
 * closes, ResultFilter returns GetValue, which turns the text lines and the chosen match type into
 * one SearchWordItem.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// ModulbrilaViaWord.xaml 的交互逻辑
    /// </summary>
    public partial class ModulbrilaViaWord : UserControlPopup, IResultFilter<SearchWordItem>
    {
        /// <summary>
        /// The account used for suggestion requests; it is kept so the reacquire button can repeat
        /// SetAccount.
        /// </summary>
        private long _accountId = 0;
        private int _accountIndex = 0;
        /// <summary>
        /// Backs the suggestion grid. Items leave it as they are added to the text box, and
        /// SetAccount clears and refills it.
        /// </summary>
        private List<SearchWordItem> _suggestWords = new List<SearchWordItem>();

        /// <summary>
        /// 初始化 ModulbrilaViaWord 类的新实例。
        /// </summary>
        public ModulbrilaViaWord()
        {
            Result = new Result<SearchWordItem>();
            InitializeComponent();
            this.JwTextBoxRich_Text.TextChanged += this.OnTextChanged;
            this.DataGrid_ModulbrilaViaWord.SelectedCountChanged += DataGrid_ModulbrilaViaWord_SelectedCountChanged; ;
        }

        /// <summary>
        /// The first argument is compared with the suggestion count. If it equals that count or is
        /// zero, the button reads "add all"; any other positive value gives "add selected", which
        /// matches what the add button does. For example, with 5 suggestions, 2 gives "add
        /// selected", while 5 or 0 gives "add all". An empty suggestion list also shows the network
        /// error text; otherwise the error is cleared.
        /// </summary>
        private void DataGrid_ModulbrilaViaWord_SelectedCountChanged(int arg1, int arg2)
        {
            if (arg1 == this._suggestWords.Count)
            {
                this.JwButton_AddKeyWord.Content = $"添加全部词语";
            }
            else if (arg1 > 0)
            {
                this.JwButton_AddKeyWord.Content = $"添加选择词语";
            }
            else if (arg1 == 0)
            {
                this.JwButton_AddKeyWord.Content = $"添加全部词语";
            }
            if (this._suggestWords.Count == 0)
            {
                this.SetError("没有找到建议词语, 请检查网络!");
            }
            else
            {
                this.SetError(string.Empty);
            }
        }

        private void OnTextChanged(object sender, System.EventArgs e)
        {
            // Counts the lines from the same GetLinesText call that GetValue reads.
            List<string> texts = this.JwTextBoxRich_Text.GetLinesText(true);
            this.JwTextBlock_Count.Text = $"词语数量: {texts.Count} 个";
        }

        /// <summary>
        /// 获取 结果
        /// </summary>
        public Result<SearchWordItem> Result { get; private set; }


        /// <summary>
        /// 获取 Result
        /// </summary>
        /// <returns></returns>
        public Result<SearchWordItem> GetValue()
        {
            SearchWordItem data = new SearchWordItem();
            // Empty and repeated lines are skipped, so each keyword appears once in the result.
            foreach (var text in this.JwTextBoxRich_Text.GetLinesText(true))
            {
                if (!string.IsNullOrEmpty(text))
                {
                    if (!data.KeyWords.Contains(text))
                    {
                        data.KeyWords.Add(text);
                    }
                }
                // Stops once 1000 distinct keywords are gathered; any later lines are dropped.
                if (data.KeyWords.Count > 999)
                {
                    break;
                }
            }
            // The selected key of the match type group is cast straight to EMatchType.
            data.MatchType = (EMatchType)this.JwGroupBox_MatchType.GetSelectedKey<int>();
            return Result.Success(data);
        }

        /// <summary>
        /// 设置 Result
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void SetValue(SearchWordItem data)
        {
        }

        /// <summary>
        /// 返回 Result
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="accountId"></param>
        public void SetAccount(long accountId)
        {
            this._suggestWords.Clear();
            this._accountId = accountId;
            // Makes up to three requests and stops as soon as any suggestion is collected. A
            // failed status or empty data leads to the next try. If all three yield nothing, the
            // list stays empty and the grid shows no rows.
            for (int i = 3; i > 0; i--)
            {
                var result = KeyWord.Suggest(this._accountId, new KeyWordList());
                if (result.Status == EStatus.Success)
                {
                    if (result.Datas != null && result.Datas.Length > 0)
                    {
                        foreach (var item in result.Datas)
                        {
                            this._suggestWords.Add(new SearchWordItem() { Keyword = item.Keyword, MatchType = item.MatchType });
                        }
                    }
                }
                if (this._suggestWords.Count > 0)
                {
                    break;
                }
            }
            this.JwTextBlock_SelectWord.Text = $"建议词语 {this._suggestWords.Count} 条";
            this.DataGrid_ModulbrilaViaWord.ItemsSource = this._suggestWords;
        }

        /// <summary>
        /// Handles a per-row button whose Tag carries its SearchWordItem. The keyword is appended
        /// as a new line and the item is removed from the suggestion list. A missing sender, a
        /// missing Tag or a Tag of another type does nothing.
        /// </summary>
        private void JwButton_AddKeyWord_Click(object sender, RoutedEventArgs e)
        {
            JwButton button = sender as JwButton;
            if (button == null || button.Tag == null)
            {
                return;
            }
            SearchWordItem data = button.Tag as SearchWordItem;
            if (data == null)
            {
                return;
            }
            this.JwTextBoxRich_Text.AppendText(data.Keyword + Environment.NewLine);
            this._suggestWords.Remove(data);
            this.DataGrid_ModulbrilaViaWord.ItemsSource = this._suggestWords;
        }

        private void JwButton_Reacquire_Click(object sender, RoutedEventArgs e)
        {
            // Reruns SetAccount with the stored account id, which clears the current suggestions
            // before fetching new ones.
            this._accountIndex = 0;
            this.SetAccount(this._accountId);
        }

        /// <summary>
        /// With rows selected, only those keywords are appended and removed from the suggestions.
        /// With none selected, every remaining suggestion is appended and the list is emptied.
        /// </summary>
        private void JwButton_AddKeyWord_Click_1(object sender, RoutedEventArgs e)
        {
            var selectItems = this.DataGrid_ModulbrilaViaWord.GetSelectedDataList<SearchWordItem>();
            if (selectItems.Count > 0)
            {
                foreach (var item in selectItems)
                {
                    this.JwTextBoxRich_Text.AppendText(item.Keyword + Environment.NewLine);
                    this._suggestWords.Remove(item);
                }
            }
            else
            {
                foreach (var item in this._suggestWords)
                {
                    this.JwTextBoxRich_Text.AppendText(item.Keyword + Environment.NewLine);
                }
                this._suggestWords.Clear();
            }
            this.DataGrid_ModulbrilaViaWord.ItemsSource = this._suggestWords;
        }

        private void Clear_Button__OnClick(object sender, RoutedEventArgs e)
        {
            // Clears the typed keywords only after the user answers Yes.
            if (JwMessageBox.Show("是否清空当前输入词语?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.JwTextBoxRich_Text.Clear();
            }
        }
    }
}
