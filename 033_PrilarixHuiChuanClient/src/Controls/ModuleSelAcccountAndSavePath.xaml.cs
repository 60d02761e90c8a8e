/*
 * A popup module that collects one or more account IDs and a folder path. The constructor fills
 * the account combo box from AppConfig.AccountList and wires the path button. Clicking that button
 * stores the chosen folder in the button's own Content. GetValue, which ResultFilter also calls,
 * reads the selected keys and that Content back into a ModuleSelAcccountAndSavePathModel. The
 * button's Content is the only place the path is kept, so whatever it shows when GetValue runs
 * becomes SavePath.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using System;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Client.Common;
using System.Windows.Controls.Primitives;
using System.Windows;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;
using System.Collections.Generic;
using Prilarix.Data.V3.Ellanix;
using Prilarix.LanmeNia.Client.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 模块——选择账户和保存路径
    /// </summary>
    public partial class ModuleSelAcccountAndSavePath : UserControlPopup, IResultFilter<ModuleSelAcccountAndSavePathModel>
    {
        public ModuleSelAcccountAndSavePath()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it assigns ItemsSource on the combo
            // box that the XAML creates.
            InitCustomAutoComplete();   //所属账户

            this.JwButton_SavePath.Click += JwButton_SavePath_Click;
        }

        /// <summary>
        /// 点击保存文件位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_SavePath_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                // Only an OK result changes the button text, so cancelling leaves the earlier path
                // or initial content in place.
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.JwButton_SavePath.Content = fbd.SelectedPath;
                }
            }
            catch (Exception er)
            {
                LogHelper.ErrorLog.Error("ModuleSelAcccountAndSavePath.JwButton_SavePath_Click", er);

                // A dialog failure is logged and shown through SetError, and the button Content is
                // left unchanged.
                this.SetError("选择文件位置出错");
            }
        }

        /// <summary>
        /// One Result object is reused by every GetValue call, which fills it through Fail or
        /// Success.
        /// </summary>
        public Result<ModuleSelAcccountAndSavePathModel> Result { get; } = new Result<ModuleSelAcccountAndSavePathModel>();

        public Result<ModuleSelAcccountAndSavePathModel> GetValue()
        {
            var data = new ModuleSelAcccountAndSavePathModel();

            data.AccountIds = this.JwComboBox_Account.GetSelectedKeys<string>();

            // An empty selection fails before the path is read. The path itself is not validated,
            // so an empty path still passes.
            if (data.AccountIds == null || data.AccountIds.Count == 0)
            {
                return this.Result.Fail("请选择客户账户");
            }

            // The path is taken from the button's Content, where the folder dialog put it.
            data.SavePath = MyConvert.ToString(this.JwButton_SavePath.Content);

            return this.Result.Success(data);
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(ModuleSelAcccountAndSavePathModel data)
        {

        }

        #region 所有账户选择器

        /// <summary>
        /// 初始化 所属账户下拉项
        /// </summary>
        private void InitCustomAutoComplete()
        {
            try
            {
                List<JwComboBoxItem> customSource = new List<JwComboBoxItem>();

                foreach (AccItem item in AppConfig.AccountList)
                {
                    // Each item's key is the account Aid and its text is AName, with the
                    // serialized AccItem carried as a third value. GetSelectedKeys and
                    // SetAccountList work with these Aid keys.
                    customSource.Add(new JwComboBoxItem(new KeyValueItem(item.Aid, item.AName, item.Serialize()), null));
                }

                this.JwComboBox_Account.ItemsSource = customSource;
            }
            catch (Exception er)
            {
                LogHelper.ErrorLog.Error("ModuleSelAcccountAndSavePath.InitCustomAutoComplete", er);

                this.SetError("加载账户出错");
            }
        }

        public void SetAccountList(List<string> accountIds)
        {
            // A null list leaves the current selection untouched.
            if (accountIds == null) return;

            // The given IDs must match the Aid keys used when the combo box was filled.
            this.JwComboBox_Account.SetSelectedByKey(accountIds.ToArray());
        }
        #endregion
    }
}
