// Members moved word for word from FastAdd.6 (row list, filter, budget, objective, draft), FastAdd.9 (counts,
// import button) and FastAdd.10 (address and bid callbacks), which stay out of the build: FastAdd.xaml.cs and
// FastAddDrawer call them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        /// <summary>
        ///     修改推广单元预算
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangeGroupBudget(MEditPriceItem value, MFastAdd item)
        {
            try
            {
                if (item.Group == null) item.Group = new GroupEdit();
                // The unlimited budget type is stored as -1 in the edit model and shown as "无限额"
                // in the grid; any other value is shown with two decimals, for example 100 becomes
                // "100.00".
                item.Group.Budget = value.Type == EEditPriceType.无限额 ? -1 : value.Value;
                item.GroupBudget = value.Type == EEditPriceType.无限额
                    ? "无限额"
                    : value.Value.ToString("F");
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ChangeGroupBudget", ex);
            }
        }

        /// <summary>
        ///     推广目标
        /// </summary>
        /// <param name="value"></param>
        void OptTargetChecked(KeyValueItem value)
        {
            try
            {
                int objectiveInt = JwGroupBox_Objective.GetSelectedKey<int>();

                // A key of -1 means the "all objectives" option; the publish button is visible
                // only in that view.
                VisiblePublishButton?.Invoke(objectiveInt == -1);

                if (objectiveInt == -1)
                    BwT5enMJ9i = null;
                else
                    BwT5enMJ9i = (EObjectiveType) objectiveInt;

                FilterDataGrid();
                RebindAccountList();
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("OptTargetChecked", ex);
            }
        }

        /// <summary>
        ///     过滤 DataGrid 数据
        /// </summary>
        void FilterDataGrid()
        {
            try
            {
                int objectiveInt = JwGroupBox_Objective.GetSelectedKey<int>();

                // The view list is rebuilt from the full list each time; -1 shows every row, and
                // any other key shows only rows whose objective matches it.
                qUt5yE13YG.Clear();
                foreach (MFastAdd fastAdd in CPG5xgKgWp)
                    if (objectiveInt == -1 || (int) fastAdd.VObjective == objectiveInt)
                        qUt5yE13YG.Add(fastAdd);
                DataGrid_Import.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("FilterDataGrid", ex);
            }
        }

        #region IResultFilter<MFastAddInfo> 成员

        /// <summary>
        ///     导入数据源
        /// </summary>
        public bool MdataSoure(bool fs, int booInt = 0) 
        {
            // With fs false and booInt 0, this reports whether rows exist. fs true turns the
            // data-source mode on and returns true. fs false with booInt 1 drops the row list and
            // returns false.
            if (!fs && booInt==0)
            {
                 tsmDataSour = false;
                  
                if (CPG5xgKgWp != null && CPG5xgKgWp.Count > 0)
                return true;
            }
            else
            {
                if (fs) 
                {
                    tsmDataSour = true;
                    return true;
                }
                else if (!fs && booInt == 1) 
                {
                    CPG5xgKgWp = null;
                    tsmDataSour = false;
                }
            }
            return false;
        }
        #endregion

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void UpdateObjectiveCount()
	{
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		foreach (IGrouping<EObjectiveType, MFastAdd> group in CPG5xgKgWp.GroupBy((MFastAdd o) => o.VObjective))
		{
			switch (group.Key)
			{
			case EObjectiveType.Leads:
				num3 = group.Count();
				break;
			case EObjectiveType.Visited:
				num2 = group.Count();
				break;
			case EObjectiveType.SalesOrder:
				num = group.Count();
				break;
			}
		}
		JwGroupBox_Objective.ItemsText = $"全部：{CPG5xgKgWp.Count}个，转化线索：{num3}个，访问：{num2}个，下单：{num}个";
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetButtonEnabled(bool aIsEnabled)
	{
		((UIElement)(object)JwButton_Import).IsEnabled = aIsEnabled;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RefreshImportList()
	{
		RefreshGrid();
		UpdateObjectiveCount();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void EnableImportButton()
	{
		SetButtonEnabled(aIsEnabled: true);
	}

        private IResult UpdateUrlCommad(UserControlPopup.ButtonType a, UserControlPopup data)
        {
            var updateControl = (ModuleName)data;
            var result = updateControl.Result;
            // The URL is lower-cased and trimmed before being written to every selected row.
            string text = result.Data.ToLower().Trim();
            List<MFastAdd> aSelected = ((JwDataGrid)DataGrid_Import).GetSelectedDataList<MFastAdd>();

            foreach (var item in aSelected)
            {
                item.SchemeUrl = text;

                // Only the first objective receives the URL, and Verify runs only when that
                // objective exists; rows without a plan keep their old validation state.
                if (item.Plan != null && item.Plan.Objectives != null && item.Plan.Objectives[0] != null)
                {
                    item.Plan.Objectives[0].SchemeUrl = text;
                    item.Verify();
                }
            }

            TrackingManager.ClickAsync(ETrackCode.Work, 3002001L, TrackingConst.MODULE_FRAME_FASTADDEDUI, "");

            return result;
        }

        /// <summary>
        /// aAction applies the bid change to each row, then Verify revalidates that row.
        /// </summary>
        private IResult UpdatePrice(UserControlPopup.ButtonType a, UserControlPopup data, List<MFastAdd> aSelectedItems, Action<MEditPriceItem, MFastAdd> aAction)
        {
            var win = (ModuleBid)data;
            var result = win.Result;
            foreach (var item in aSelectedItems)
            {
                aAction?.Invoke(result.Data, item);
                item.Verify();
            }


            TrackingManager.ClickAsync(ETrackCode.Work,
                3002001L,
                TrackingConst.MODULE_FRAME_FASTADDEDUI, "");


            return result;
        }
    }
}
