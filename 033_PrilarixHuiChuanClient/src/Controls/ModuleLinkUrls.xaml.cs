/*
 * A popup control that gathers a fixed number of text entries, either by repeating one typed value
 * or by taking one value per line from a batch box. The edit-type group's selected key switches
 * which grid is visible, and GetValue reads the same key to pick which input to check. Each
 * entry's byte count under the system default encoding is limited to mTextLength. In batch mode
 * the number of lines must equal mBatchCount. A failed check returns a failed Result with a
 * localized message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleLinkUrls : UserControlPopup, IResultFilter<List<string>>
    {
        public ModuleLinkUrls(int aTextLength,int aBatchCount)
        {
            // The limits are set before MyInit runs because MyInit copies mBatchCount into the
            // batch counter label.
            this.mTextLength = aTextLength;
            this.mBatchCount = aBatchCount;

            this.InitializeComponent();
            this.MyInit();
        }

        /// <summary>
        /// This constructor leaves mTextLength and mBatchCount at zero.
        /// </summary>
        public ModuleLinkUrls()
        {
            this.InitializeComponent();
            this.MyInit();
        }

        void MyInit()
        {
            try
            {
                this.JwTextBox_Name01.TextChanged += JwTextBox_URL_TextChanged;
                this.JwGroupBox_EditType.SelectionChanged += JwGroupBox_EditType_SelectionChanged;

                // The control starts in single-entry mode, which matches key 0 in the selection
                // handler.
                Grid_One.Visibility = Visibility.Visible;
                Grid_Batch.Visibility = Visibility.Hidden;

                JwLabelCount_NameBatch.Total = this.mBatchCount;
            }
            catch (Exception ex)
            {
                Msg.LogD.Error(MethodBase.GetCurrentMethod(),ex);
            }
        }

        private void JwTextBox_URL_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            string text = this.JwTextBox_Name01.Text.Trim();
            text = StringHelper.ReplaceSpecialChar(text);

            int l = System.Text.Encoding.Default.GetByteCount(text);
        }

        private void JwGroupBox_EditType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Key 0 shows the single-entry grid, and any other key shows the batch grid.
                int eType = this.JwGroupBox_EditType.GetSelectedKey<int>();
                if (eType == 0)
                {
                    Grid_One.Visibility = Visibility.Visible;
                    Grid_Batch.Visibility = Visibility.Hidden;
                }
                else
                {
                    Grid_One.Visibility = Visibility.Hidden;
                    Grid_Batch.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Msg.LogD.Error(MethodBase.GetCurrentMethod(),ex);
            }
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Every GetValue call calls Fail or Success on this same Result instance.
        /// </summary>
        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        public Result<List<string>> GetValue()
        {
            int eType = this.JwGroupBox_EditType.GetSelectedKey<int>();

            List<string> data=new List<string>();
            if (eType == 0)
            {
                string text = this.JwTextBox_Name01.Text.Trim();
                text = StringHelper.ReplaceSpecialChar(text);
                if (String.IsNullOrEmpty(text))
                {
                    return this.Result.Fail(LanguageHelper.Json5_00058048);
                }
                // The limit counts bytes, not characters. With mTextLength 10, a text that is 12
                // bytes in the default encoding fails even if it has fewer than 10 characters.
                if (System.Text.Encoding.Default.GetByteCount(text) > this.mTextLength)
                {
                    return this.Result.Fail(LanguageHelper.Json5_00070784 + this.mTextLength.ToString() + LanguageHelper.Json5_00070796);
                }

                // The single value is repeated to fill the batch. With mBatchCount 3 and text "a",
                // the result is ["a","a","a"].
                for (int i = 0; i < this.mBatchCount; i++)
                {
                    data.Add(text);
                }
            }
            else
            {
                List<string> lst = this.JwTextBox_NameBatch.GetLinesText(true);

                if (lst == null || lst.Count == 0)
                {
                    return this.Result.Fail(LanguageHelper.Json5_00058048);
                }
                if (lst.Count != this.mBatchCount)
                {
                    return this.Result.Fail(LanguageHelper.Json5_00058060 + this.mBatchCount.ToString() + LanguageHelper.Json5_00027690);
                }

                // The line counter starts at 1, so the message names the position of the first
                // line that is too long.
                int i = 1;
                foreach (string url in lst)
                {
                    if (System.Text.Encoding.Default.GetByteCount(url) > this.mTextLength)
                    {
                        return this.Result.Fail(string.Format(LanguageHelper.Json5_00070807, i) + this.mTextLength.ToString() + LanguageHelper.Json5_00070796);
                    }

                    i++;
                }

                // Here batch lines are only checked for byte length. Unlike the single value, they
                // are not trimmed or passed through ReplaceSpecialChar.
                data = lst;
            }


            return this.Result.Success(data);
        }

        public void SetValue(List<string> data)
        {
            // Only a one-item list fills the single-entry box. Any other count, including zero,
            // leaves the control unchanged, and a null list throws.
            if (data.Count == 1)
            {
                this.JwTextBox_Name01.Text = data[0];
            }
        }

        public int mTextLength { get; }

        public int mBatchCount { get; }

        public List<long> _GroupIds { get; set; }
    }
}
