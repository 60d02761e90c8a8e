/*
 * Gathers the settings for creating a batch of promotion plans and turns them into one data item
 * per plan. The constructor wires up the count box and the naming-mode selector, and loads the
 * account list into the custom-name panel. Changing the count resizes that panel, and switching
 * mode toggles which naming panel is shown. When the popup's result is requested, ResultFilter
 * calls GetValue, which reads the budget, put status and names, checks every name, and returns
 * either the full list or the first failure. All items in one batch share the same budget,
 * schedule and put status.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using BatchAddPlanCreateLocation = Prilarix.KuaiShou.Client.LogHelper;
using EState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddPlanCreate.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPlanCreate : UserControlPopup, IResultFilter<List<BatchAddPlanPopupData>>
    {

        /// <summary>
        /// 编辑器已存在的名字集合
        /// </summary>
        public Dictionary<string, bool> DicEditorName { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        public Result<List<BatchAddPlanPopupData>> Result { get; private set; } = new Result<List<BatchAddPlanPopupData>>();

        public BatchAddPlanCreate()
        {
            InitializeComponent();
            this.JwTextBox_Number.ValueChanged += JwTextBox_Number_ValueChanged;
            this.JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;

            List<KeyValueItem> lst = new List<KeyValueItem>();
            // Each account becomes one item in the custom-name panel, keyed by its Aid as text and
            // labelled with AName, so that panel starts with one entry per account in
            // BatchAddManager.AccList.
            foreach (var acc in BatchAddManager.AccList)
            {
                lst.Add(new KeyValueItem() { Key = acc.Aid.ToString(), Value = acc.AName });
            }
            AddName_Custom.UpdateItems(lst);
        }

        private void JwGroupBox_NameType_Selected(KeyValueItem arg1)
        {
            var key = arg1.Key.ToString();
            // Here the key is compared to the text "1", while GetValue tests the integer key 1;
            // the two tests must agree for the visible panel to match the naming path used.
            if (key == "1")
            {
                this.AddName_Dynamic.Visibility = Visibility.Visible;
                this.AddName_Custom.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.AddName_Dynamic.Visibility = Visibility.Collapsed;
                this.AddName_Custom.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Pushes the new count into the custom-name panel; an exception is logged with an empty
        /// message and swallowed, so the panel keeps its earlier count.
        /// </summary>
        private void JwTextBox_Number_ValueChanged(object arg1, System.Windows.RoutedPropertyChangedEventArgs<string> arg2)
        {
            try
            {
                int value = (int)this.JwTextBox_Number.Value;
                this.AddName_Custom.UpdateCount(value);
            }
            catch (Exception ex)
            {
                BatchAddPlanCreateLocation.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 获取用户选择/填写的内容
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddPlanPopupData>> GetValue()
        {
            // The budget is read first, so an invalid budget fails the whole call before any name
            // is examined. In dynamic mode, a count of zero or less gives a successful empty list.
            long count = this.JwTextBox_Number.Value;
            Result<MBudget> budgetData = ModuleBid_Budget.GetValue();
            if (budgetData.State != EState.Success)
            {
                return this.Result.Fail(budgetData.Fails);
            }
            // 投放状态
            EPutStatus putStatus = (EPutStatus)this.JwGroupBox_PutStatus.GetSelectedKey<int>();

            MBudget data = budgetData.Data;

            List<BatchAddPlanPopupData> returnData = new List<BatchAddPlanPopupData>();

            if (this.JwGroupBox_NameType.GetSelectedKey<int>() == 1)
            {
                string text = this.AddName_Dynamic.GetText();
                if (string.IsNullOrEmpty(text))
                {
                    return this.Result.Fail("推广计划名称必须填写");
                }

                // Placeholders are replaced once before the loop, so every plan gets the same
                // purpose text and time stamp and only {自增数字} differs; a template "{推广目的}_{自增数字}"
                // with count 3 yields the purpose text followed by _1, _2 and _3.
                string rawName = text.Replace("{推广目的}", BatchAddManager.PlanType.ToDesc());
                rawName = rawName.Replace("{年月日}", DateTime.Now.ToString("yyMMdd"));
                rawName = rawName.Replace("{时分秒}", DateTime.Now.ToString("HHmmss"));
                for (int i = 0; i < count; i++)
                {// 插入有序数字
                    string name = rawName.Replace("{自增数字}", (i + 1).ToString());
                    name = StringHelper.ReplaceSpecialChar(name);
                    // The limit counts bytes under Encoding.Default, so one character may use more
                    // than one of the 50; the check runs after special characters are replaced, on
                    // the form that is stored and compared.
                    if (Encoding.Default.GetByteCount(name) > 50)
                    {
                        return this.Result.Fail("计划名称不能超过50个字符:" + name);
                    }

                    // A null DicEditorName skips this check; only its keys are used, so its bool
                    // values play no part.
                    if (this.DicEditorName != null && this.DicEditorName.ContainsKey(name))
                    {
                        return this.Result.Fail("名称在编辑器中已存在:" + name);
                    }

                    returnData.Add(new BatchAddPlanPopupData()
                    {
                        Name = name,
                        DayBudget = data.DayBudget,
                        DayBudgetSchedule = data.DayBudgetSchedule,
                        PutStatus = putStatus // 投放状态
                    });
                }
            }
            else
            {
                // Each entry of the custom panel holds a list of names, and every name across all
                // entries becomes one plan; the first empty, over-long or already existing name
                // fails the whole result with no partial list.
                foreach (KeyValuePair<object, List<string>> item in this.AddName_Custom.GetText())
                {
                    foreach (var it in item.Value)
                    {
                        if (string.IsNullOrEmpty(it))
                        {
                            return this.Result.Fail("推广计划名称必须填写");
                        }

                        string name = StringHelper.ReplaceSpecialChar(it);
                        if (Encoding.Default.GetByteCount(name) > 50)
                        {
                            return this.Result.Fail("计划名称不能超过50个字符:" + name);
                        }

                        if (this.DicEditorName != null && this.DicEditorName.ContainsKey(name))
                        {
                            return this.Result.Fail("名称在编辑器中已存在:" + name);
                        }

                        returnData.Add(new BatchAddPlanPopupData()
                        {
                            Name = name,
                            DayBudget = data.DayBudget,
                            DayBudgetSchedule = data.DayBudgetSchedule,
                            PutStatus = putStatus // 投放状态
                        });
                    }
                }
            }
            return this.Result.Success(returnData);
        }

        /// <summary>
        /// Returns GetValue's result, so confirming the popup yields either the validated plan list
        /// or the failure message.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(List<BatchAddPlanPopupData> data)
        {

        }
    }
}
