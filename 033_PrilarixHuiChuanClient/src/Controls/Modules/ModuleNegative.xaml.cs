/*
 * Edits two keyword negative word lists, plain and exact. Each list has its own rich text box and
 * an edit-type group box. Picking key "1" in a group box moves the box's current lines into a
 * stash list (Newords or Exwords) and empties the box. Picking another key writes the stash back,
 * but only if the matching Selecting handler last saw "1" as the first item of its second
 * argument. GetValue packages both boxes' lines and selected keys into a NegativeWordsEditModel.
 * SetCurrentValue seeds both the boxes and the stashes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// 关键词屏蔽词
    /// </summary>
    public partial class ModuleNegative : UserControlPopup, IResultFilter<NegativeWordsEditModel>
    {
        public ModuleNegative()
        {
            InitializeComponent();
            JwGroupBox_EditType.Selected += JwGroupBox_EditType_Selected;
            JwGroupBox_ExactEditType.Selected += JwGroupBox_ExactEditType_Selected;
            // Both text boxes share one TextChanged handler, which recounts both lists whichever
            // box changed.
            this.RichTextBox_NegativeList.TextChanged += RichTextBox_NegativeList_TextChanged; ;
            this.RichTextBox_ExactNegativeList.TextChanged += RichTextBox_NegativeList_TextChanged; 
            this.JwGroupBox_EditType.Selecting += JwGroupBox_EditType_Selecting;
            this.JwGroupBox_ExactEditType.Selecting += JwGroupBox_ExactEditType_Selecting;
        }

        /// <summary>
        /// These lists hold the words stashed on key "1" or passed to SetCurrentValue. They are
        /// replaced by assignment, never merged.
        /// </summary>
        public List<string> Exwords = new List<string>();
        public List<string> Newords = new List<string>();
        /// <summary>
        /// The Selected handlers read these flags to decide whether to restore a stash. Only the
        /// Selecting handlers write them.
        /// </summary>
        private bool newFlag = false;
        private bool exFlag = false;
        private readonly Result<NegativeWordsEditModel> mResult = new Result<NegativeWordsEditModel>();

        private bool JwGroupBox_ExactEditType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            // The first element of arg2 is read without a check, so arg2 must contain at least one
            // item.
            if("1".Equals(arg2[0].Key))
            {
                exFlag = true;
            }
            else
            {
                exFlag = false;
            }
            return true;
        }

        private void RichTextBox_NegativeList_TextChanged(object sender, EventArgs e)
        {
            // Both counters are refreshed from the boxes' current lines each time either text
            // changes.
            var negativeWords = this.RichTextBox_NegativeList.GetLinesText();
            var exactNegativeWords = this.RichTextBox_ExactNegativeList.GetLinesText();
            this.Count_Negative.Number = negativeWords.Count;
            this.Count_ExNegative.Number = exactNegativeWords.Count;
        }
        private void JwGroupBox_ExactEditType_Selected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey("1"))
                {
                    // The stash is only overwritten when the box has lines. Choosing "1" on an
                    // empty box therefore keeps the earlier stash for later restoring.
                    if (RichTextBox_ExactNegativeList.LineCount > 0)
                    {
                        Exwords = RichTextBox_ExactNegativeList.GetLinesText();
                        RichTextBox_ExactNegativeList.Clear();
                    }
                }
                else
                {
                    // The restore needs exFlag from the Selecting step and a non-null stash. It
                    // rebuilds the box from Exwords.
                    if(exFlag && Exwords != null)
                    {
                        CreatePatternText(Exwords);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failed stash or restore does not
                // reach the group box.
                LoggerDef.logger.Error("关键词屏蔽词", ex);
            }
        }
        private void JwGroupBox_EditType_Selected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey("1"))
                {
                    if (RichTextBox_NegativeList.LineCount > 0)
                    {
                        Newords = RichTextBox_NegativeList.GetLinesText();
                        RichTextBox_NegativeList.Clear();
                    }
                }
                else
                {
                    // This mirrors the exact-list branch for the plain list, restoring Newords
                    // only when newFlag is set.
                    if(newFlag && Newords != null)
                    {
                        PlainPatternText(Newords);
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerDef.logger.Error("关键词屏蔽词", ex);
            }
        }

        public Result<NegativeWordsEditModel> Result => this.mResult;

        public Result<NegativeWordsEditModel> GetValue()
        {
            var data = new NegativeWordsEditModel();
            data.NegativeWords = new NegativeEditModel();
            // The selected key is read as int and cast straight to EEditType, so the group box
            // keys must be valid EEditType numbers.
            data.NegativeWords.vType= (Prilarix.HuiChuan.Model.EEditType)this.JwGroupBox_EditType.GetSelectedKey<int>();
            // The words are the box lines at the moment of the call. After choosing "1" this is
            // only what was typed since the box was cleared.
            data.NegativeWords.words = RichTextBox_NegativeList.GetLinesText();
            data.ExactNegativeWords = new NegativeEditModel();
            data.ExactNegativeWords.vType = (Prilarix.HuiChuan.Model.EEditType)this.JwGroupBox_ExactEditType.GetSelectedKey<int>();
            data.ExactNegativeWords.words = RichTextBox_ExactNegativeList.GetLinesText();
            // GetValue has no failure path, and every call reuses the same mResult instance.
            return this.Result.Success(data);
        }
        private bool JwGroupBox_EditType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            if ("1".Equals(arg2[0].Key))
            {
                newFlag = true;
            }
            else
            {
                newFlag = false;
              
            }
            return true;
        }
        public void SetValue(NegativeWordsEditModel data)
        {
        }

        public void SetCurrentValue(List<string> aNegativeWords, List<string> aExactNegativeWords)
        {
            // A null or empty list leaves its box and stash unchanged. For example, passing an
            // empty exact list keeps whatever the exact box already showed.
            if (aNegativeWords != null && aNegativeWords.Count > 0)
            {
                // The caller's list is stored by reference, not copied.
                Newords = aNegativeWords;
                // The words are joined with CRLF so that each one sits on its own line.
                this.RichTextBox_NegativeList.Text = string.Join("\r\n", aNegativeWords);
            }

            if (aExactNegativeWords != null && aExactNegativeWords.Count > 0)
            {
                Exwords = aExactNegativeWords;
                this.RichTextBox_ExactNegativeList.Text = string.Join("\r\n", aExactNegativeWords);
            }
        }
        private void CreatePatternText(List<string> value)
        {
            // The box is cleared and then each word is appended followed by the U+2028
            // line-separator character. Trailing carriage returns are then trimmed from Text.
            this.RichTextBox_ExactNegativeList.Clear();
            foreach (var val in value)
            {
                this.RichTextBox_ExactNegativeList.AppendText(val + "\x2028");
            }
            this.RichTextBox_ExactNegativeList.Text = this.RichTextBox_ExactNegativeList.Text.TrimEnd('\r');
        }
        private void PlainPatternText(List<string> value)
        {
            // This does the same rebuild as CreatePatternText, but for the plain negative list.
            this.RichTextBox_NegativeList.Clear();
            foreach (var val in value)
            {
                this.RichTextBox_NegativeList.AppendText(val + "\x2028");
            }
            this.RichTextBox_NegativeList.Text = this.RichTextBox_NegativeList.Text.TrimEnd('\r');
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
