/*
 * Shows the saved plan templates in a popup grid, lets the user filter them by name, delete one,
 * and return the selected ones. The grid's load delegate reads the stored templates once into the
 * planModelTemps cache and converts each into a PlanModelTemp row. The search and delete handlers
 * then work from that cache or from fresh storage. GetValue, which ResultFilter calls, hands back
 * the selection minus any plan whose name is already in the preview data.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows;
using static Prilarix.Data.V3.Ellanix.DataManager;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using SmartCreateCommon = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// PlanModel.xaml 的交互逻辑
    /// </summary>
    public partial class PlanModel : UserControlPopup, IResultFilter<List<PlanModelTemp>>
    {
        public long AccId { get; set; }

        private string _search { get; set; }
        public PlanModel()
        {
            // Result is created before InitializeComponent and SetColumns, so it exists before the
            // grid is first loaded.
            Result = new Result<List<PlanModelTemp>>();
            InitializeComponent();
            SetColumns(DataGridSelectionMode.Extended);
        }

        void SetColumns(DataGridSelectionMode selectionMode)
        {
            try
            {
                //名称

                List<ExGridMemColumn> columns315 = new List<ExGridMemColumn>();
                columns315.Add(new ExGridMemColumn("PlanName", "ColumnPlanName", ExTemplateType.Cascade, true, new ExGridMemSortDigit(), null, null));
                columns315.Add(new ExGridMemColumn("Budget", "ColumnBudget", ExTemplateType.Cascade, true, new ExGridMemSortDigit(), null, null));
                columns315.Add(new ExGridMemColumn("Time", "ColumnTime", ExTemplateType.Cascade, true, new ExGridMemSortText(), null, null));
                columns315.Add(new ExGridMemColumn("VBgtctltype", "ColumnBgtctltype", ExTemplateType.Cascade, true, new ExGridMemSortDigit(), null, null));
                // The selection column has no sort and a fixed width of 70, and its cell template
                // comes from the control's resources.
                columns315.Add(new ExGridMemColumn("Select", "", FindResource("ColumnSelect") as DataTemplate, false, null, null, null, 70, null, null));

                MyExGrid.SelectionMode = selectionMode;

                MyExGrid.InitDataGrid(columns315);
                // The load delegate is set before ToRefreshData so that the refresh has a data
                // source to call.
                MyExGrid.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(MyExGrid_Loading);
                MyExGrid.ToRefreshData();

                JwTextBoxSearch_Search_QueryWord.SearchEvent = new Action<string>(JwTextBoxSearch_Search_QueryWord_SearchEvent);
            }
            catch (Exception ex)
            {
                Log.Error(UILanguage.PlanModel_SetColumns_FailedtoSetTheSchema, ex);
            }
        }

        PlanModelTemp[] MyExGrid_Loading()
        {
            // The stored templates are read and converted only while the cache is null;
            // BtnDelete_Click clears the cache to force a reload.
            if(planModelTemps == null){
                planModelTemps = getPlanModel();
            }
            if (string.IsNullOrEmpty(_search))
            {
                return planModelTemps.ToArray();
            }
            else
            {
                // The filter is a case-sensitive substring match on PlanName.
                return planModelTemps.FindAll(item => item.PlanName.Contains(_search)).ToArray();
            }
        }

        List<PlanModelTemp> planModelTemps;
        List<PlanModelTemp> getPlanModel()
        {
            List<PlanModelTemp> planModelTemps = new List<PlanModelTemp>();
            // Templates are read under the fixed key 304, the same key BtnDelete_Click writes back
            // to, and a null result becomes an empty list.
            List<mPlanModel> mPlanModels = DataManager.Methods.GetSmartCreatPlanTempEvent(304).Deserialize<List<mPlanModel>>();
            if(mPlanModels == null)
            {
                mPlanModels = new List<mPlanModel>();    
            }
            foreach (var item in mPlanModels)
            {
                planModelTemps.Add(new PlanModelTemp
                {
                    Bgtctltype = item.Bgtctltype,
                    Schedule = item.Schedule,
                    StartTime = item.StartTime,
                    PlanName = item.PlanName,
                    Budget = item.Budget,
                    EshopType = item.EshopType,
                    BsType =item.BsType,
                    EndTime = item.EndTime,
                    Time = (item.EndTime.Value.ToShortDateString() == "9999/12/31") ? UILanguage.Unlimited : item.StartTime.Value.ToShortDateString()+"-"+item.EndTime.Value.ToShortDateString(),
                    mPlanModel = item
                });
            }
            return planModelTemps;
        }


        public Result<List<PlanModelTemp>> Result { get; private set; }

        public Result<List<PlanModelTemp>> GetValue()
        {
            var data = MyExGrid.GetSelectedDataList<PlanModelTemp>();

            var returnData = new List<PlanModelTemp>();
            // returnData is a separate list, so items can be removed from it while the loop below
            // enumerates data.
            returnData = data.Select(w => w).ToList();

            foreach (var item in data)
            {
                // A plan already present in PreviewItemData.PlanData under the same name is
                // dropped, so it is not returned a second time.
                if(SmartCreateCommon.PreviewItemData.PlanData.ContainsKey(item.PlanName))
                {
                    returnData.Remove(item);
                }
            }

            return Result.Success(returnData);
        }

        public override Prilarix.Baidu.Feed.Client.Controls.IResult ResultFilter()
        {
            var data = GetValue();
            return data;
        }

        public void SetValue(List<PlanModelTemp> data)
        {
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag carries the plan name of its row.
            if ((sender as JwButtonImage).Tag.ToString() is string name)
            {
                var planModels = DataManager.Methods.GetSmartCreatPlanTempEvent(304).Deserialize<List<mPlanModel>>();
                // Find returns the first template with that name, so only one entry is removed
                // when names repeat.
                var planModel = planModels.Find(a => a.PlanName == name);
                planModels.Remove(planModel);
                DataManager.Methods.SetSmartCreatPlanTempEvent(304, planModels.SerializeObject());

                planModelTemps = null;
                // The rebuilt list replaces the grid's items directly, without applying the
                // current search text.
                MyExGrid.ItemsSource = planModelTemps = getPlanModel();
            }
        }

        void JwTextBoxSearch_Search_QueryWord_SearchEvent(string _search)
        {
            // The filter runs on the cached list and sets ItemsSource directly instead of going
            // through MyExGrid_Loading.
            MyExGrid.ItemsSource = planModelTemps.FindAll(item => item.PlanName.Contains(_search)).ToArray();
        }
    }



    public class PlanModelTemp : ExGridMemItem

    {
        public string PlanName { get; set; }



        public double? Budget { get; set; }

        /// <summary>
        /// A budget of 0 is shown as Unlimited. A null budget gives an empty string, because
        /// ToString on an empty nullable returns "".
        /// </summary>
        public string VBudget {  get { return Budget == 0 ? UILanguage.Unlimited : Budget.ToString(); }  }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }
        public string Time { get; set; }

        public PlanSchedule[] Schedule { get; set; }
        public int? BsType { get; set; }

        public int? Bgtctltype { get; set; }
        /// <summary>
        /// 0 maps to the hourly-average label, 1 to the smart-control label, and any other value or
        /// null to Unlimited.
        /// </summary>
        public string VBgtctltype { get { return Bgtctltype == 0 ? UILanguage.Amountsperhourareaveraged : (Bgtctltype == 1 ? UILanguage.SmartControlRate : UILanguage.Unlimited); } }

        public string EshopType { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "PlanName":
                    return PlanName;
                case "Budget":
                    // As in VBudget, 0 is shown as Unlimited, and any other value is returned as
                    // the number itself.
                    return (Budget == 0) ? UILanguage.Unlimited : Budget;
                case "Time":
                    // This text is built from StartTime and EndTime each time rather than read
                    // from Time, so the 9999 Unlimited case does not apply here.
                    return StartTime.Value.ToShortDateString() + "-" + EndTime.Value.ToShortDateString();
                case "VBgtctltype":
                    return Bgtctltype == 0 ? UILanguage.Amountsperhourareaveraged : (Bgtctltype == 1 ? UILanguage.SmartControlRate : UILanguage.Unlimited);
                default:
                    break;
            }
            return null;
        }

        public override string GetKey()
        {
            // The plan name serves as the row key.
            return PlanName.ToString();
        }

        public mPlanModel mPlanModel { get; set; }
    }
}
