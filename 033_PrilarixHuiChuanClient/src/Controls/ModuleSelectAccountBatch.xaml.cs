/*
 * Popup control that collects accounts in one of two modes: one account picked in an embedded
 * account selector, or a batch of nicknames typed one per line. The edit-type group box switches
 * which grid is visible, and a label counts typed lines against the required batch size. GetValue,
 * also reached through ResultFilter, builds an MSelectAccountBatch from the current mode and fails
 * at the first problem. Batch nicknames are resolved against AppConfig.AccountList.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.HuiChuan.Client;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 模块控件，选择账号 (批量版)
    /// </summary>
    public partial class ModuleSelectAccountBatch : UserControlPopup, IResultFilter<MSelectAccountBatch>
    {

        /// <summary>
        /// 一共需要选择几个账号
        /// </summary>
        public int mBatchCount { get; private set; }

        /// <summary>
        /// Result must exist and mBatchCount must be set before Init runs, because Init copies the
        /// batch size into the counter label's Total.
        /// </summary>
        public ModuleSelectAccountBatch(int aBatchCount)
        {
            Result = new Result<MSelectAccountBatch>();
            mBatchCount = aBatchCount;
            this.InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            // The embedded selector's title and description are blanked and it allows one
            // selection, which matches GetValue reading only its first account.
            this.SelectAccount.SetTitle(string.Empty);
            this.SelectAccount.SetDesc(string.Empty);
            this.SelectAccount.JwComboBox_AccList.SetStyle = Prilarix.Control.JwComboBoxStyleTag.Single;
            this.SelectAccount.JwComboBox_AccList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            this.JwLabelCount_NameBatch.Total = this.mBatchCount;
            this.JwTextBox_NameBatch.TextChanged += this.TextBox_TextChanged;
            this.JwGroupBox_EditType.Selected += EditType_Selected;

        }


        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // LineCount counts the text box lines, so with three lines typed and a batch size of
            // five, Number becomes 3 while Total stays 5.
            this.JwLabelCount_NameBatch.Number = this.JwTextBox_NameBatch.LineCount;
        }

        private void EditType_Selected(KeyValueItem aModel)
        {
            // Only the Single key shows the one-account grid; every other key shows the batch
            // grid.
            if (aModel.EqualsKey(EEditItemType.Single.GetName<EEditItemType>()))
            {
                this.Grid_Batch.Visibility = Visibility.Collapsed;
                this.Grid_One.Visibility = Visibility.Visible;
            }
            else
            {
                this.Grid_One.Visibility = Visibility.Collapsed;
                this.Grid_Batch.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// 界面操作的 结果
        /// </summary>
        public Result<MSelectAccountBatch> Result { get; private set; }

        /// <summary>
        /// 获得值
        /// </summary>
        /// <returns></returns>
        public Result<MSelectAccountBatch> GetValue()
        {
            MSelectAccountBatch rData = new MSelectAccountBatch();
            // The selected mode key is read as an int, and 0 means single-account mode; any other
            // value takes the batch path.
            rData.Type = this.JwGroupBox_EditType.GetSelectedKey<int>();
            // 单账号 
            if (rData.Type == 0)
            {
                var rAid = this.SelectAccount.GetValue();
                // A failed selector result is passed on with its failure list; on success only the
                // first selected account is used.
                if (rAid.State != ResultState.Success)
                {
                    return Result.Fail(rAid.Fails);
                }
                rData.AccItems = new List<KeyValueItem>() { new KeyValueItem(){
                      Key = rAid.Data[0].Aid.ToString(),
                      Value = rAid.Data[0].AName
                  }
                };
            }
            else
            {
                var rLines = this.JwTextBox_NameBatch.GetLinesText(true);
                rData.AccItems = new List<KeyValueItem>();
                // Batch input must be non-empty and have exactly mBatchCount lines; with a batch
                // size of 3, two lines and four lines are both rejected before any lookup.
                if (rLines == null || rLines.Count == 0)
                {
                    return Result.Fail("账户昵称为空");
                }
                if (rLines.Count != this.mBatchCount)
                {
                    return this.Result.Fail("账户昵称列表个数必须为" + this.mBatchCount.ToString() + "个");
                }

                int index = 1;
                foreach (var item in rLines)
                {
                    // Each line is matched by exact string equality on the account nickname,
                    // taking the first match; a repeated nickname is not rejected and adds the
                    // same account again.
                    var rAccount = AppConfig.AccountList.Find(p=>p.AName.Equals( item));
                    if (rAccount == null)
                    {
                        return Result.Fail(string.Format("批量修改界面，第{0}行账户昵称不正确", index));
                    }
                    rData.AccItems.Add(new KeyValueItem
                    {
                        Key = rAccount.Aid.ToString(),
                        Value = rAccount.AName

                    });
                    index++;
                }
            }
            return this.Result.Success(rData);
        }

        #region  基本方法
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MSelectAccountBatch data)
        {

        }


        public void SetAccount(string AccId)
        {
            this.SelectAccount.SetAccList(new List<string>() { AccId });
        }

        public void SetCount(int aCount)
        {
            // A count of one forces Single mode and hides the choice so batch input cannot be
            // picked; mBatchCount itself is not changed here.
            if (aCount == 1)
            {
                this.JwGroupBox_EditType.SetSelectedByKey(EEditItemType.Single.GetName<EEditItemType>());
                this.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_EditType.Visibility = Visibility.Visible;
            }
        }
        #endregion
    }
}
