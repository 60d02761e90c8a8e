/*
 * Edits two campaign-level negative keyword lists, a plain list and an exact list. Each list sits
 * in a multi-line text box with its own edit-type selector and line counter. Choosing the type
 * with key "1" saves the box's lines into Newords or Exwords and empties the box. Choosing any
 * other type writes the saved words back only when the Selecting handler set the matching flag.
 * SetCurrentValue preloads both lists and, for zero or one account, sets counter limits from the
 * account's user level. GetValue reads both selectors and boxes into a NegativeWordsEditModel for
 * ResultFilter.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using Prilarix.Editor.BaiduSEM.Model;
    using Prilarix.Control;
    using Prilarix.Common;

    /// <summary>
    /// ModuleNegative.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNegative : UserControlPopup, IResultFilter<NegativeWordsEditModel>
    {
        /// <summary>
        /// Saved exact negative words, filled by ExSelected or SetCurrentValue and written back to
        /// the box by SetExwords.
        /// </summary>
        public List<string> Exwords;
        /// <summary>
        /// Saved plain negative words, the counterpart of Exwords for RichTextBox_NegativeList.
        /// </summary>
        public List<string> Newords;
        /// <summary>
        /// 根据类型改变文本；
        /// </summary>
        /// <param name="a"></param>
        private void ExSelected(KeyValueItem a)
        {
            // With key "1", lines are saved only when the box has any, so an empty box leaves the
            // earlier saved words in place.
            if (a.EqualsKey("1"))
            {
                if (this.RichTextBox_ExactNegativeList.LineCount > 0)
                {
                    this.Exwords = this.RichTextBox_ExactNegativeList.GetLinesText(true);
                    this.RichTextBox_ExactNegativeList.Clear();
                }
            }
            else
            {
                // Restores only when the Selecting handler set ExChange, and SetExwords replaces
                // whatever the box holds.
                if (ExChange)
                {
                    if (Exwords != null)
                    {
                        SetExwords(Exwords);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the exact box from a, one word per line. For example, ["a","b"] appends
        /// "a\rb\r" and the trim leaves "a\rb", so no empty last line is counted. An empty list
        /// leaves the box empty.
        /// </summary>
        private void SetExwords(List<string> a)
        {
            this.RichTextBox_ExactNegativeList.Clear();
            foreach (var item in a)
            {
                this.RichTextBox_ExactNegativeList.AppendText(item + "\r");
            }
            this.RichTextBox_ExactNegativeList.Text = this.RichTextBox_ExactNegativeList.Text.TrimEnd(new char[] { '\r' });
        }
        /// <summary>
        /// Same rebuild as SetExwords, for the plain negative box.
        /// </summary>
        private void SetNewords(List<string> a)
        {
            this.RichTextBox_NegativeList.Clear();
            foreach (var item in a)
            {
                this.RichTextBox_NegativeList.AppendText(item + "\r");
            }
            this.RichTextBox_NegativeList.Text = this.RichTextBox_NegativeList.Text.TrimEnd(new char[] { '\r' });
        }
        /// <summary>
        /// 根据类型改变文本；
        /// </summary>
        /// <param name="a"></param>
        private void NSeccted(KeyValueItem a)
        {
            // Mirror of ExSelected for the plain list, using NChange and Newords.
            if (a.EqualsKey("1"))
            {
                if (this.RichTextBox_NegativeList.LineCount > 0)
                {
                    this.Newords = this.RichTextBox_NegativeList.GetLinesText(true);
                    this.RichTextBox_NegativeList.Clear();
                }
            }
            else
            {
                if (NChange)
                {
                    if (Newords != null)
                    {
                        SetNewords(Newords);
                    }
                }
            }
        }

        /// <summary>
        /// Set by the Selecting handlers and read by NSeccted and ExSelected to decide whether
        /// saved words are restored.
        /// </summary>
        bool NChange;
        bool ExChange;
        public ModuleNegative()
        {
            // Both lists start empty rather than null.
            this.Exwords = new List<string>();
            this.Newords = new List<string>();
            InitializeComponent();
            // 提示
            this.JwImageIcon_Negative.ToolTip = "同计划下所有宝贝共享一套否定关键词，客户端传非空则全量更新、传空则清除所有否定关键词。";
            this.JwImageIcon_ExactNegative.ToolTip = "仅在计划推广中搜索使用， 传空则清除计划下所有精确否定关键词、传非空则全量替换，修改时若传入88397 “跳过” 则不进行修改";
            // The Selected handlers choose between saving and restoring, and the Selecting
            // handlers wired below set the flags they read.
            this.JwGroupBox_EditType.Selected += new Action<KeyValueItem>(NSeccted);
            this.JwGroupBox_ExactEditType.Selected += new Action<KeyValueItem>(ExSelected);
            // Both boxes share one handler, which refreshes both counters whenever either text
            // changes.
            this.RichTextBox_NegativeList.TextChanged += RichTextBox_NegativeList_TextChanged;
            this.RichTextBox_ExactNegativeList.TextChanged += RichTextBox_NegativeList_TextChanged;
            this.JwGroupBox_EditType.Selecting += JwGroupBox_EditType_Selecting;
            this.JwGroupBox_ExactEditType.Selecting += JwGroupBox_ExactEditType_Selecting;
        }

        /// <summary>
        /// Sets ExChange to whether the first item of arg2 has key "1", so arg2 must hold at least
        /// one item. Always returns true.
        /// </summary>
        private bool JwGroupBox_ExactEditType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            if ("1".Equals(arg2[0].Key))
            {
                this.ExChange = true;
            }
            else
            {
                this.ExChange = false;
            }
            return true;
        }

        /// <summary>
        /// Same as the exact handler, but for NChange.
        /// </summary>
        private bool JwGroupBox_EditType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            if ("1".Equals(arg2[0].Key))
            {
                this.NChange = true;
            }
            else
            {
                this.NChange = false;
            }
            return true;
        }

        private void RichTextBox_NegativeList_TextChanged(object sender, EventArgs e)
        {
            // Counters show line counts, so each word on its own line counts once.
            this.Count_Negative.Number = this.RichTextBox_NegativeList.LineCount;
            this.Count_ExNegative.Number = this.RichTextBox_ExactNegativeList.LineCount;
        }


        #region IResultFilter

        private readonly Result<NegativeWordsEditModel> _result = new Result<NegativeWordsEditModel>();

        public Result<NegativeWordsEditModel> Result => this._result;

        public Result<NegativeWordsEditModel> GetValue()
        {
            // Builds a fresh model on every call. Each selector's key is cast to EEditType and
            // each box's lines become its word list. The result is always a success, even with
            // empty lists.
            var model = new NegativeWordsEditModel();
            model.NegativeWors = new NegativeEditModel();
            model.NegativeWors.vType = (Model.EEditType)this.JwGroupBox_EditType.GetSelectedKey<int>();
            model.NegativeWors.words = this.RichTextBox_NegativeList.GetLinesText(true);
            model.ExactNegativeWords = new NegativeEditModel();
            model.ExactNegativeWords.vType = (Model.EEditType)this.JwGroupBox_ExactEditType.GetSelectedKey<int>();
            model.ExactNegativeWords.words = this.RichTextBox_ExactNegativeList.GetLinesText(true);
            return this.Result.Success(model);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(NegativeWordsEditModel data)
        {

        }

        /// <summary>
        /// 单账户、多账户、 否定词分开
        /// </summary>
        public void SetCurrentValue(List<string> aNegativeWords, List<string> aExactNegativeWords,long aAcc=0, List<SDK.Ellanix.V4.SelectedIndex<long>> _Accs=null )
        {
            // Null or empty inputs leave that box and its saved words as they were.
            if (aNegativeWords != null && aNegativeWords.Count > 0)
            {
                this.Newords = aNegativeWords;
                this.RichTextBox_NegativeList.Text = string.Join("\r", aNegativeWords);
            }
            if (aExactNegativeWords != null && aExactNegativeWords.Count > 0)
            {
                this.Exwords = aExactNegativeWords;
                this.RichTextBox_ExactNegativeList.Text = string.Join("\r", aExactNegativeWords);
            }
            //多账户不计算次数
            if (_Accs != null && _Accs.Count > 1)
            {
                // More than one account hides both counters and skips the level lookup.
                this.Count_Negative.Visibility = Visibility.Collapsed;
                this.Count_ExNegative.Visibility = Visibility.Collapsed;
            }
            else
            {
                // With zero or one account, limits come from account aAcc, which is 0 when not
                // given.
                var account = QuaveNor.SEM.Account.Info(new SDK.Auth() { Plat = default(SDK.EPlatform), AccountId = aAcc });
                int UserLevel = 0;
                // If the lookup fails or returns no data, counter visibility and totals stay as
                // they were.
                if (account.Status == SDK.EStatus.Success && account.Data != null)
                {
                    this.Count_Negative.Visibility = Visibility.Visible;
                    this.Count_ExNegative.Visibility = Visibility.Visible;
                    UserLevel = account.Data.UserLevel.Value;
                    // Limits by level: 1 gives 500 plain and 900 exact, 2 gives 400 and 700, 3
                    // gives 200 and 400, and any other level gives 200 for both.
                    switch (UserLevel)
                    {
                        case 1:
                            this.Count_Negative.Total = 500;
                            this.Count_ExNegative.Total = 900;
                            break;
                        case 2:
                            this.Count_Negative.Total = 400;
                            this.Count_ExNegative.Total = 700;
                            break;
                        case 3:
                            this.Count_Negative.Total = 200;
                            this.Count_ExNegative.Total = 400;
                            break;
                        default:
                            this.Count_Negative.Total = 200;
                            this.Count_ExNegative.Total = 200;
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
