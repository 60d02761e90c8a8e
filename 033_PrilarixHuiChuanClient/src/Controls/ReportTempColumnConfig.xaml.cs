/*
 * Provides a popup for creating or editing an hourly-report template, which holds a template name,
 * a set of report column groups and a set of bound accounts. The constructor can load an existing
 * template by name. It fills the name box and the account selection, then wires the column editor
 * to ColumnConfigHelper through GetSource and GetAllSource callbacks. When the popup asks for its
 * result, GetValue checks the inputs, serializes the columns and accounts into a
 * ReportHourTempModel, and saves or updates it through SmartCreateManager depending on IsAdd.
 * Static helpers read stored templates back from the same list that DataManager returns.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using Prilarix.HuiChuan.Client.Controls.Template;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 时报数据报表 字段配置
    /// </summary>
    public partial class ReportTempColumnConfig : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// 是否是添加操作
        /// </summary>
        bool IsAdd = true;
        /// <summary>
        /// IsAdd and TemplateName are independent: IsAdd only picks save versus update in GetValue,
        /// while a non-empty TemplateName preloads the form. InitializeComponent must run first
        /// because TempName and Button_Account are used right after it.
        /// </summary>
        public ReportTempColumnConfig(bool IsAdd = true,string TemplateName = "")
        {
            this.IsAdd = IsAdd;
            InitializeComponent();

            if (TemplateName != "")
            {
                EditModel = GetReportHourTempByName(TemplateName);
                TempName.Text = EditModel.TemplateName;
                // BindingAccount holds the account dictionary serialized by GetValue, so this
                // reverses that step and restores the account id to name map.
                dicSelectedAccount = EditModel.BindingAccount.Deserialize<Dictionary<long, string>>();
                CheckAccountNum();
            }

            // Runs after EditModel is loaded, so the GetAllModel callback it registers passes the
            // edited template's indicators rather than null.
            InitColumnSet();
        }
        public static Action RefreshCurrentGrid;

        /// <summary>
        /// 初始化列配置
        /// </summary>
        private void InitColumnSet()
        {
            // Keys are the integer values of nine ColumnConfigEnum groups and values are their
            // display text from GetAttachBinderData; Add would throw if two members shared a
            // value.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            dic.Add((int)ColumnConfigEnum.ControlSet, ColumnConfigEnum.ControlSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.PlanSet, ColumnConfigEnum.PlanSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.MaterialSet, ColumnConfigEnum.MaterialSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.MaterialProductionSet, ColumnConfigEnum.MaterialProductionSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.UnitSet, ColumnConfigEnum.UnitSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.AdvertisingSet, ColumnConfigEnum.AdvertisingSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.OtherSet, ColumnConfigEnum.OtherSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.OrderSet, ColumnConfigEnum.OrderSet.GetAttachBinderData());
            dic.Add((int)ColumnConfigEnum.ConversionSet, ColumnConfigEnum.ConversionSet.GetAttachBinderData());

            this.ExColumnSet.SetSource(dic);

            // The column editor calls back with a group's integer key to get that group's columns,
            // and separately asks for the full group-to-columns map.
            ExColumnSet.GetSource += GetExColumn;
               ExColumnSet.GetAllSource += GetAllModel;
            // Opens the editor on the ControlSet group.
            ExColumnSet.SetCurrentType((int)ColumnConfigEnum.ControlSet);
        }
        private ColumnConfigEnum? GetColumnConfigEnum(string value, Type type)
        {
            try
            {
                // Enum.Parse throws on an unknown name; the exception is logged and null is
                // returned instead. The cast assumes type is ColumnConfigEnum.
                return (ColumnConfigEnum)Enum.Parse(type, value);
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLog.Error("GetColumnConfigEnum", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取报表列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<ExColumnConfigModel> GetExColumn(int type)
        {
            // The int comes from the keys set in InitColumnSet, so casting back gives the original
            // enum member.
            return ColumnConfigHelper.GetModels((ColumnConfigEnum)type);
        }

        /// <summary>
        /// 获取所有报表信息
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, List<ExColumnConfigModel>> GetAllModel()
        {
            // In add mode EditModel is usually null, so null indicators are passed.
            return ColumnConfigHelper.GetReportTempGetColumnConfig(IsAdd, EditModel?.DataIndicators);
        }

        public Result<string> Result { get; set; } = new Result<string>();

        /// <summary>
        /// 编辑模型
        /// </summary>
        private ReportHourTempModel EditModel = null;

        /// <summary>
        /// 已经选择的帐户
        /// </summary>
        private Dictionary<long, string> dicSelectedAccount = new Dictionary<long, string>();

        /// <summary>
        /// Validation and saving happen here, when the popup asks for its result, not on a separate
        /// save button.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Checks run in order: the name, then the accounts, then saving. The first failure returns
        /// its message without saving anything, and any exception is logged and reported as a
        /// generic save failure.
        /// </summary>
        public Result<string> GetValue()
        {
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> dic = ExColumnSet.GetResult();
                var tempName = TempName.Text;
                // A name of only spaces passes this check, because only null or "" is rejected.
                if (string.IsNullOrEmpty(tempName))
                {
                    return Result.Fail("请输入模版名称");
                }
                if (dicSelectedAccount == null || dicSelectedAccount.Count == 0)
                {
                    return Result.Fail("请选择帐户！");
                }            
                // This local shadows the field, so the field keeps the template loaded in the
                // constructor, which is needed for its old name below.
                var EditModel = new ReportHourTempModel()
                {                  

                 DataIndicators =   dic.Serialize<Dictionary<int, List<ExColumnConfigModel>>>(),
                 TemplateName = tempName,
                 BindingAccount = dicSelectedAccount.Serialize<Dictionary<long, string>>()
                };
                var data = EditModel.Serialize<ReportHourTempModel>();
                if (IsAdd)
                {
                    SmartCreateManager.SaveSmartCreateTemp(null, EDistributionLevel.ReportHour, data, EditModel.TemplateName);
                }
                else
                {
                    // Passes the new name and the originally loaded name, so renaming a template
                    // updates the existing entry.
                    SmartCreateManager.UpdateSmartCreateTemp(null, EDistributionLevel.ReportHour, data, EditModel.TemplateName, this.EditModel.TemplateName);
                }
                return Result.Success();
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLog.Error("ReportTempColumnConfig.GetValue", ex);
                return Result.Fail("保存模版失败，请重试");
            }
        }
        public void SetValue(string value)
        {

        }
        /// <summary>
        /// 选择客户
        /// </summary>
        private void Account_Button_Click(object sender, RoutedEventArgs e)
        {
            // Lets the module tree ask for the accounts bound to this form through
            // GetSelectedTrees.
            ModuleTree.GetSelectedTrees += GetSelectedTrees;
            var setAccountModule = new Template.SetAccountModule();
            if (this.dicSelectedAccount != null && this.dicSelectedAccount.Count > 0)
            {
                setAccountModule.SetValue(this.dicSelectedAccount);
            }
            // The result is read only after this call returns, so it relies on the dialog being
            // modal.
            ShellWindow.PopupShowDialog("设置帐户", setAccountModule, Window.GetWindow(this));

            // A cancelled or failed dialog leaves the previous selection in place; the button
            // label is refreshed either way.
            if (setAccountModule.Result.State == ResultState.Success && setAccountModule.Result.Data != null)
            {
                dicSelectedAccount = setAccountModule.Result.Data;
            }
            CheckAccountNum();
        }

        /// <summary>
        /// An account is listed when its stored DeliveryMode in its own database is non-empty. When
        /// it is null or empty, the account is listed only if the remote Account.Info call
        /// succeeds. Preselection keys come from the argument and are applied only when the list
        /// has entries.
        /// </summary>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount = null)
        {
            try
            {
                List<JwComboBoxItem> customSource = new List<JwComboBoxItem>();
                List<string> selectedItems = new List<string>();
                foreach (AccItem item in AppConfig.AccountList)
                {
                    var deliveryMode = global::Prilarix.Data.V3.HuiChuan.Account.Select(global::Prilarix.Data.V3.HuiChuan.Account.DeliveryMode).ExecuteScalar(DBKeyHelper.GetDBIndex(item.Aid));

                    if (deliveryMode == null || (deliveryMode != null && deliveryMode.ToString().Equals("")))
                    {
                        var response = global::QuaveNor.Feed.Lanmenia.Account.Info(item.Aid);

                        if (response.Status == EStatus.Success)
                        {
                            customSource.Add(new JwComboBoxItem { Key = item.Aid.ToString(), Value = item.AName });
                        }
                    }
                    else
                    {
                        customSource.Add(new JwComboBoxItem { Key = item.Aid.ToString(), Value = item.AName });
                    }
                }

                this.JwComboBox_Account.ItemsSource = customSource;

                if (dicSelectedAccount != null)
                {
                    if (customSource.Count > 0)
                    {
                        foreach (var kvp in dicSelectedAccount)
                        {
                            selectedItems.Add(kvp.Key.ToString());
                        }
                    }
                }

                if (selectedItems.Count != 0)
                {
                    this.JwComboBox_Account.SetSelectedByKey(selectedItems.ToArray());
                }
            }
            catch (Exception er)
            {
                LogHelper.ErrorLog.Error("ModuleSelAcccountAndSavePath.InitCustomAutoComplete", er);
            }
            finally
            {
                // The finally block ensures the Selected and Unselected handlers are attached even
                // if building the list throws.
                this.JwComboBox_Account.Selected += _JwComboBox_Account_Selected;
                this.JwComboBox_Account.Unselected += _JwComboBox_Account_Unselected;
            }
        }

        /// <summary>
        /// 从客户列表中移除了客户
        /// </summary>
        /// <param name="obj"></param>
        private void _JwComboBox_Account_Unselected(JwComboBoxItem obj)
        {

            if (obj == null) return;

            var sid = obj.Key.ToLong();
        }
        /// <summary>
        /// 选择帐户
        /// </summary>
        /// <param name="obj"></param>
        private void _JwComboBox_Account_Selected(JwComboBoxItem obj)
        {

            if (obj == null) return;

            var sid = obj.Key.ToLong();
        }
        /// <summary>
        /// 根据名称获取时报模版
        /// </summary>
        /// <returns></returns>
        public static ReportHourTempModel GetReportHourTempByName(string TemplateName)
        {
            // The stored templates come back as one JSON string. Null, empty or "[]" means nothing
            // is stored, and the method returns null.
            var EvenStr = DataManager.Methods.GetSmartCreatTempEvent(307);
            if (string.IsNullOrEmpty(EvenStr)|| EvenStr.Equals("[]"))
            {
                return null;
            }
            // A failed parse falls back to an empty list. Find takes the first hourly-report entry
            // whose name matches exactly.
            var items = global::Prilarix.Common.MyJson.Deserialize<List<SmartCreateTemp>>(EvenStr, new List<SmartCreateTemp>()).Find(e => e.DistributionLevel == EDistributionLevel.ReportHour && e.TemplateName == TemplateName);
            return items.Data.Deserialize<ReportHourTempModel>();

        }
        /// <summary>
        /// Returns one model per requested name, in the order of TemplateNames, and parses the
        /// stored list only once for all names.
        /// </summary>
        public static List<ReportHourTempModel> GetReportHourTempByName(List<string> TemplateNames)
        {
            var EvenStr = DataManager.Methods.GetSmartCreatTempEvent(307);
            if (string.IsNullOrEmpty(EvenStr) || EvenStr.Equals("[]"))
            {
                return null;
            }
            var tempModels = new List<ReportHourTempModel>();
            var items = global::Prilarix.Common.MyJson.Deserialize<List<SmartCreateTemp>>(EvenStr, new List<SmartCreateTemp>());
            foreach (var Name in TemplateNames)
            {
                var item = items.Find(e => e.DistributionLevel == EDistributionLevel.ReportHour && e.TemplateName == Name);
                var data = item.Data.Deserialize<ReportHourTempModel>();

                tempModels.Add(data);
            }


            return tempModels;
        }

        public static List<ReportHourTempModel> GetReportHourAllTemp()
        {
            var EvenStr = DataManager.Methods.GetSmartCreatTempEvent(307);
            if (string.IsNullOrEmpty(EvenStr) || EvenStr.Equals("[]"))
            {
                return null;
            }
            var tempModels = new List<ReportHourTempModel>();
            var items = global::Prilarix.Common.MyJson.Deserialize<List<SmartCreateTemp>>(EvenStr, new List<SmartCreateTemp>());

            // Only hourly-report entries are kept, in their stored order; other distribution
            // levels in the same list are skipped.
            foreach (var item in items.FindAll(e => e.DistributionLevel == EDistributionLevel.ReportHour))
            {

                var data = item.Data.Deserialize<ReportHourTempModel>();

                tempModels.Add(data);
            }

            return tempModels;
        }


        /// <summary>
        ///  获取ModuleTree 中选中的项目
        /// </summary>
        /// <returns></returns>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees()
        {

            // Each bound account id maps to an empty inner dictionary. With no accounts the result
            // is an empty dictionary, not null.
            var SelectedItems = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

            if (dicSelectedAccount != null)
            {
                foreach (var kvp in dicSelectedAccount)
                {

                    SelectedItems.TryAdd(kvp.Key, new ConcurrentDictionary<long, List<long>>());
                }
            }
            return SelectedItems;
        }
        /// <summary>
        ///  检测已添加的账户数量
        /// </summary>
        public void CheckAccountNum()
        {
            // For example, three bound accounts give the label 帐户已添加(3), and zero or null gives
            // 添加帐户.
            if (dicSelectedAccount != null && dicSelectedAccount.Count > 0)
            {
                Button_Account.Content = "帐户已添加(" + dicSelectedAccount.Count.ToString() + ")";
            }
            else {
                Button_Account.Content = "添加帐户";
            }
        }

    }
}
