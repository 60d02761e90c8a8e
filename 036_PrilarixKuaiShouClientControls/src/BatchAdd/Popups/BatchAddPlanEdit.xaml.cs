/*
 * A popup that edits a batch-add plan's budget, delivery status and name. The constructor fills
 * the controls through SetValue, and ResultFilter reads them back through GetValue into a new data
 * object. GetValue fails first on a budget error and then on a trimmed name already listed in
 * DicEditorName, which must be assigned before GetValue runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddPlanEdit.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPlanEdit : UserControlPopup, IResultFilter<BatchAddPlanPopupData>
    {
        /// <summary>
        /// Keys are names already taken; only key presence is checked, never the bool value.
        /// </summary>
        public Dictionary<String, bool> DicEditorName { set; get; }

        private BatchAddPlanPopupData m_EditData;
        private Result<BatchAddPlanPopupData> m_Result = new Result<BatchAddPlanPopupData>();
        public BatchAddPlanEdit(BatchAddPlanPopupData aEditData)
        {
            m_EditData = aEditData;
            InitializeComponent();
            // Runs after InitializeComponent because the named controls exist only from then on.
            SetValue(m_EditData);
        }

        public Result<BatchAddPlanPopupData> Result { get => m_Result; private set => m_Result = value; }

        public Result<BatchAddPlanPopupData> GetValue()
        {
            BatchAddPlanPopupData v_OutData = new BatchAddPlanPopupData();
            Result<MBudget> v_ResultBudget = this.ModuleBid_Budget.GetValue();
            if (v_ResultBudget.State != EResultState.Success)
            {
                // Returns the budget module's own fail messages before status or name are read.
                return this.Result.Fail(v_ResultBudget.Fails);
            }
            v_OutData.DayBudget = v_ResultBudget.Data.DayBudget;
            v_OutData.DayBudgetSchedule = v_ResultBudget.Data.DayBudgetSchedule;
            // Reads back the same int key that SetValue wrote from the enum.
            v_OutData.PutStatus = (EPutStatus)this.JwGroupBox_PutStatus.GetSelectedKey<int>();
            v_OutData.Name = this.JwTextBox_Name.Text.Trim();
            // For example, "  Plan A " trims to "Plan A" and fails if that key is present.
            if (DicEditorName.ContainsKey(v_OutData.Name))
            {
                return this.Result.Fail("已存在同名广告方案：" + v_OutData.Name);
            }
            return this.Result.Success(v_OutData);
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(BatchAddPlanPopupData data)
        {
            try
            {
                if (data == null)
                {
                    // Null data leaves every control at its XAML default.
                    return;
                }
                this.ModuleBid_Budget.SetValue(new MBudget() { DayBudget = data.DayBudget, DayBudgetSchedule = data.DayBudgetSchedule });
                this.JwGroupBox_PutStatus.SetSelectedByKey<int>(new int[] { (int)data.PutStatus });
                this.JwTextBox_Name.Text = data.Name;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so construction still finishes with
                // whatever controls were already set.
                LogHelper.Log.Error("BatchAddPlanEdit.SetValue", ex);
            }
        }
    }
}
