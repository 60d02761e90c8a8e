using Prilarix.ExControl;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Common
{
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// The default column lists, filled before InitColumn or GetModels read them. Each list holds
        /// the columns its grid view (065 XAML) declares, named by the grid's DisplayColumn key that
        /// the grid matches ColumnName against; a grid whose view declares none has an empty list.
        /// </summary>
        static ColumnConfigHelper()
        {
            // GroupControl.xaml: the groupname cell (BGroup.DisplayColumn "组名称" = GroupList.GroupName).
            mGroupColumn = new List<ExColumnConfigModel>()
            {
                new ExColumnConfigModel() {ColumnName = "组名称", Name="组名称", Type = 1,Index = 0, OriIndex = 0, Width = 140,IsShow= true,IsFixed=true,IsDefaultShow=true }
            };
            // IdeaControl.xaml: the planid cell (BIdea.DisplayColumn "广告计划ID" = IdeaList.PlanId).
            mIdeaColumn = new List<ExColumnConfigModel>()
            {
                new ExColumnConfigModel() {ColumnName = "广告计划ID", Name="广告计划ID", Type = 3,Index = 0, OriIndex = 0, Width = 120,IsShow= true,IsFixed=true,IsDefaultShow=true }
            };
            mAccColumn = new List<ExColumnConfigModel>();
            mPlanColumn = new List<ExColumnConfigModel>();
            ProgramIdeaColumn = new List<ExColumnConfigModel>();
            KeywordColumn = new List<ExColumnConfigModel>();
            SearchwordColumn = new List<ExColumnConfigModel>();
            mShowColumn = new List<ExColumnConfigModel>();
            mInteractColumn = new List<ExColumnConfigModel>();
            mAppDownColumn = new List<ExColumnConfigModel>();
            mLandingPageColumn = new List<ExColumnConfigModel>();
            mAccountReportColumn = new List<ExColumnConfigModel>();
            mGroupReportColumn = new List<ExColumnConfigModel>();
            mPlanReportColumn = new List<ExColumnConfigModel>();
            mIdeaReportColumn = new List<ExColumnConfigModel>();
            mKeywordReportColumn = new List<ExColumnConfigModel>();
            mRegionReportColumn = new List<ExColumnConfigModel>();
            mLiveRoomReportColumn = new List<ExColumnConfigModel>();
        }
    }
}
