/*
 * Builds an MUrlSet for bulk URL editing, with the Method group box key choosing one of three
 * modes: 0 edits the total text, 2 appends query parameters, and any other key replaces a keyword.
 * The selection handler shows only the input panel for the chosen mode. The clear checkbox empties
 * and locks the total-text box, then restores the watermark saved in Init when unchecked. GetValue
 * validates only the chosen mode's inputs and turns any exception into a logged failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
	/// <summary>
	/// ModuleUrlSet.xaml 的交互逻辑
	/// </summary>
    public partial class ModuleUrlSet : UserControlPopup, IResultFilter<MUrlSet>
    {
        /// <summary>
        /// Holds the XAML watermark of the total-text box so it can be restored after the clear box
        /// is unchecked.
        /// </summary>
        string _strWark;
        public ModuleUrlSet()
        {
            InitializeComponent();
            Init();
        }
        void Init()
        {

            // Both panels stay hidden until the method selection handler reveals one.
            this.StackPanel_Replace.Visibility = Visibility.Collapsed;
            this.StackPanel_Append.Visibility = Visibility.Collapsed;

           

            // This must run after InitializeComponent, so that the watermark from the markup is
            // already set.
            _strWark = JwTextBox_TotalText.Watermark;

            this.JwGroupBox_Method.Selected += JwGroupBox_Method_Selected;

            // Both events share one handler, which reads IsChecked itself to tell them apart.
            this.JwCheckBox_Clear.Checked += JwCheckBox_Clear__Checked;
            this.JwCheckBox_Clear.Unchecked += JwCheckBox_Clear__Checked;
        }
        public void SetShow(int curNum)
        {
            SetDesc("共" + curNum.ToString() + "条URL");
        }

        private void JwCheckBox_Clear__Checked(object sender, RoutedEventArgs e)
        {
            if (this.JwCheckBox_Clear.IsChecked == true)
            {
                // A cleared, disabled box makes GetValue send an empty TotalText together with
                // IsClear true.
                JwTextBox_TotalText.Text = string.Empty;
                JwTextBox_TotalText.Watermark = "";
                JwTextBox_TotalText.IsEnabled = false;

            }
            else
            {
                JwTextBox_TotalText.Watermark = _strWark;
                JwTextBox_TotalText.IsEnabled = true;
            }
        }

        private void JwGroupBox_Method_Selected(Prilarix.Common.KeyValueItem item)
        {
            // Keys "0" and "2" match the Method numbers that GetValue branches on. Every other key
            // shows the replace panel, as GetValue's else branch expects.
            if (item.EqualsKey("0"))
            {

                this.StackPanel_Replace.Visibility = Visibility.Collapsed;
                this.JwGroupBox_TotalEdit.Visibility = Visibility.Visible;
                this.StackPanel_Append.Visibility = Visibility.Collapsed;
            }
            else if (item.EqualsKey("2"))
            {
                this.StackPanel_Append.Visibility = Visibility.Visible;
                this.StackPanel_Replace.Visibility = Visibility.Collapsed;
                this.JwGroupBox_TotalEdit.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_TotalEdit.Visibility = Visibility.Collapsed;
                this.StackPanel_Replace.Visibility = Visibility.Visible;
                this.StackPanel_Append.Visibility = Visibility.Collapsed;
            }
        }
        public Result<MUrlSet> Result { get; private set; } = new Result<MUrlSet>();
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<MUrlSet> GetValue()
        {
            try
            {
                MUrlSet data = new MUrlSet();
                data.Type = JwGroupBox_Type.GetSelectedKey<int>();
                data.Method = JwGroupBox_Method.GetSelectedKey<int>();

                if (data.Method == 0)
                {
                    data.TotalText = JwTextBox_TotalText.Text.Trim();
                    // Only mode 0 fills IsClear; other modes leave it at its default.
                    data.IsClear = JwCheckBox_Clear.IsChecked == true;
                }
                else if (data.Method == 2)
                {
                    var text = JwTextBox_AppendText.Text.Trim();
                    if (string.IsNullOrEmpty(text))
                    {
                        return this.Result.Fail("参数名不能为空");
                    }
                    // A full URL or a query containing '?' is rejected; only name=value pairs are
                    // taken.
                    if (text.IndexOf('?') >= 0)
                    {
                        return this.Result.Fail("只需要输入参数名和参数值即可");
                    }

                    // For example, "a=1&&b=2" splits into "a=1", "" and "b=2". The empty piece is
                    // skipped, giving two pairs.
                    var items = text.Split(new char[] { '&' });
                    var paras = new System.Collections.Generic.List<Prilarix.Common.KeyValueItem>();
                    foreach(var item in items)
                    {
                        if(!string.IsNullOrEmpty(item))
                        {
                            // IndexOf <= 0 rejects both a piece with no '=' and one that starts
                            // with '=', such as "=1".
                            if(item.IndexOf('=')<=0)
                            {
                                return this.Result.Fail("格式必须是 参数=值,可以多个");
                            }
                            var pp = item.Split('=');
                            // "a=b=c" splits into three parts and fails here. "a=" splits into "a"
                            // and "" and passes with an empty value.
                            if(pp.Length!=2)
                            {
                                return this.Result.Fail("格式必须是 参数=值,且有值");
                            }
                            Prilarix.Common.KeyValueItem keyValue = new KeyValueItem
                            {
                                
                                Key = pp[0].Trim(),
                                Value = pp[1],

                            };
                            paras.Add(keyValue);
                        }
                    }
                    // Catches input made only of '&' characters, such as "&&", where every piece
                    // is skipped.
                    if(paras.Count<=0)
                    {
                        return this.Result.Fail("至少输入一个参数名");
                    }
                    data.AppendPara = paras;
                }
                else
                {
                    // Replace mode requires a keyword but accepts an empty ReplaceText.
                    data.KeyWord = JwTextBox_KeyWord.Text.Trim();
                    if (string.IsNullOrEmpty(data.KeyWord))
                    {
                        return this.Result.Fail("待替换关键字不能为空");
                    }
                    data.ReplaceText = JwTextBox_ReplaceText.Text.Trim();
                }

                return this.Result.Success(data);
            }
            catch(Exception ex)
            {
                // Any exception while reading or parsing is logged and returned as a generic
                // failure instead of propagating.
                LogHelper.LogBLLWrite.Error("验证参数出错", ex);
                return this.Result.Fail("验证参数出错");
            }
           
        }

        public void SetValue(MUrlSet data)
        {
            
        }
    }
}
