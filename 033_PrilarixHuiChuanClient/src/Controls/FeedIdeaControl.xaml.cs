/*
 * Hosts one of seven creative-layout controls in ContentControl_Idea, picked by the key selected
 * in JwGroupBox_Style, and builds the grid columns and search columns those layouts use.
 * RefreshData creates each layout the first time its style is selected and reuses it afterwards.
 * It forwards each layout grid's filter-header-close event to FilterHeaderCloseAction, then
 * refreshes whichever control is shown with SelectTreeItems. A plan filter set by DoubleClick is
 * kept in setFilterModel and pushed at once to every layout already created; a one-shot Loaded
 * handler applies it to layouts created later. Column setup maps each SQL column name to a grid
 * column and a search column, and the status column's filter delegates to GetErrorFilterWhere.
 */
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia;
using Prilarix.LanmeNia.Client.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// FeedIdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class FeedIdeaControl : MainControlContent
    {
        /// <summary>
        /// Joined with the suffix "_SearchColumn" to form the second argument that InitColumn
        /// passes to ThreadPoolHelper.Work along with RefreshData4.
        /// </summary>
        private readonly string _identification = "推广汇川创意数据权限识别";
        /// <summary>
        /// 列表列配置设置项
        /// </summary>
        private static readonly List<ColumnConfigEnum> _emunList =
            new List<ColumnConfigEnum>() { ColumnConfigEnum.Idea_ObjectiveType, ColumnConfigEnum.Idea_Pause, ColumnConfigEnum.Idea_CreativeTitle, ColumnConfigEnum.Idea_CreativeStates, ColumnConfigEnum.Idea_Style, ColumnConfigEnum.Idea_CreateTime, ColumnConfigEnum.Idea_CreativeStyle, ColumnConfigEnum.Idea_CreativeType };

        /// <summary>
        /// 查询列
        /// </summary>
        private static List<MSearchColumnType> MSearchColumnList = new List<MSearchColumnType>();

        /// <summary>
        /// Invoked with the sender's ToString() whenever any hosted layout's grid raises
        /// FilterHeaderCloseEvent; an exception it throws is logged, not rethrown.
        /// </summary>
        public Action<string> FilterHeaderCloseAction;
        /// <summary>
        /// Pending plan filter: null until DoubleClick or ClearFilterHeader assigns it, and read by
        /// IdeaControl_Loaded when a newly created layout loads for the first time.
        /// </summary>
        private SetFilterModel setFilterModel;

        /// <summary>
        /// Each layout field stays null until its style is first selected and is then reused for
        /// every later selection of that style; the null-conditional calls further down skip
        /// layouts not created yet.
        /// </summary>
        private Idea_BigPicControl bigPic;
        /// <summary>
        /// 小图
        /// </summary>
        private Idea_SmallPicControl smallPic;
        private Idea_VerPicControl verPic;
        private Idea_ThreePicControl threePic;
        private Idea_HorVideoControl horVideo;
        private Idea_VerVideoControl verVideo;
        private Idea_TopViewVerVideoControl topVideoVer;
        public int selectKey = 0;
        private  bool isFirstRun=true;

        /// <summary>
        /// 
        /// </summary>
        public FeedIdeaControl()
        {
            // Set to an empty list before the layout is built, so it is non-null when RefreshData
            // first hands it to the hosted control, unless it is reassigned in between.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // Runs after InitializeComponent because ExSetProperty, reached through GetColumnList,
            // reads cell templates from this control's Resources.
            InitColumn();

            // bigPic is always null here, so the default layout is always created. Unlike the lazy
            // branch in RefreshData, it has no Loaded handler attached. Selecting
            // BigPic later reuses this instance and does not attach it.
            if (bigPic == null)
            {
                bigPic = new Idea_BigPicControl();
                bigPic.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                ContentControl_Idea.Content = bigPic;
            }

            // Every selection change in the style group box re-runs RefreshData; the event
            // argument is ignored because RefreshData reads the selected key itself.
            JwGroupBox_Style.Selected += (aX) =>
            {
                RefreshData();
            };
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            //浏览模式
            var lItem = this.JwGroupBox_Style.GetSelectedKey();

            // With no selected style nothing is swapped in and the hosted control is not
            // refreshed.
            if (lItem == null)
            {
                return;
            }
            // The key is converted to int and cast to EIdeaStyle; a key Convert.ToInt32 cannot
            // convert throws out of RefreshData, which has no try/catch.
            lItem = (EIdeaStyle)Convert.ToInt32(lItem);

            //选择大图
            if (lItem is EIdeaStyle)
            {

                // Every case follows one pattern: build the layout on first use, wire its grid's
                // FilterHeaderCloseEvent, attach IdeaControl_Loaded so a pending setFilterModel
                // reaches it once it loads, and show it; later selections only reassign
                // ContentControl_Idea.Content. A key matching no case leaves the current content
                // in place, and that content is still refreshed with SelectTreeItems.
                switch ((EIdeaStyle)lItem)
                {
                    case EIdeaStyle.BigPic:

                        if (bigPic == null)
                        {
                            bigPic = new Idea_BigPicControl();
                            bigPic.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            // Removing before adding keeps at most one IdeaControl_Loaded
                            // subscription on the instance.
                            bigPic.Loaded -= IdeaControl_Loaded;
                            bigPic.Loaded += IdeaControl_Loaded;

                            ContentControl_Idea.Content = bigPic;
                        }
                        else
                        {
                            ContentControl_Idea.Content = bigPic;
                        }

                        break;
                    case EIdeaStyle.SmallPic:

                        if (smallPic == null)
                        {
                            smallPic = new Idea_SmallPicControl();
                            smallPic.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            smallPic.Loaded -= IdeaControl_Loaded;
                            smallPic.Loaded += IdeaControl_Loaded;

                            ContentControl_Idea.Content = smallPic;
                        }
                        else
                        {
                            ContentControl_Idea.Content = smallPic;
                        }

                        break;//小图
                    case EIdeaStyle.VerPic:
                        if (verPic == null)
                        {
                            verPic = new Idea_VerPicControl();
                            verPic.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            verPic.Loaded -= IdeaControl_Loaded;
                            verPic.Loaded += IdeaControl_Loaded;

                            ContentControl_Idea.Content = verPic;
                        }
                        else
                        {
                            ContentControl_Idea.Content = verPic;
                        }
                        break;//超清竖版图片
                    case EIdeaStyle.ThreePic:
                        if (threePic == null)
                        {
                            threePic = new Idea_ThreePicControl();
                            threePic.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            threePic.Loaded -= IdeaControl_Loaded;
                            threePic.Loaded += IdeaControl_Loaded;
                            // ThreePic, HorVideo, VerVideo and VerticalVerVideo each run a
                            // layout-specific setup call only when the layout is first created,
                            // not on reselection.
                            threePic.ChangEditArea();

                            ContentControl_Idea.Content = threePic;
                        }
                        else
                        {
                            ContentControl_Idea.Content = threePic;
                        }
                        break;//三图
                    case EIdeaStyle.HorVideo:
                        if (horVideo == null)
                        {
                            horVideo = new Idea_HorVideoControl();
                            horVideo.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            horVideo.Loaded -= IdeaControl_Loaded;
                            horVideo.Loaded += IdeaControl_Loaded;
                            horVideo.ChangeData();

                            ContentControl_Idea.Content = horVideo;
                        }
                        else
                        {
                            ContentControl_Idea.Content = horVideo;
                        }
                        break;//横版视频
                    case EIdeaStyle.VerVideo:
                        if (verVideo == null)
                        {
                            verVideo = new Idea_VerVideoControl();
                            verVideo.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            verVideo.Loaded -= IdeaControl_Loaded;
                            verVideo.Loaded += IdeaControl_Loaded;
                            verVideo.GoEditArea();

                            ContentControl_Idea.Content = verVideo;
                        }
                        else
                        {
                            ContentControl_Idea.Content = verVideo;
                        }
                        break;//竖版视频
                    case EIdeaStyle.VerticalVerVideo:
                        if (topVideoVer == null)
                        {
                            topVideoVer = new Idea_TopViewVerVideoControl();
                            topVideoVer.JwDataGrid_Idea.FilterHeaderCloseEvent += MainWindow_FilterHeaderCloseEvent;
                            // Unlike the other cases, the setup call here comes before the Loaded
                            // handler is attached.
                            topVideoVer.ChangeEditAreaData();
                            topVideoVer.Loaded -= IdeaControl_Loaded;
                            topVideoVer.Loaded += IdeaControl_Loaded;

                            ContentControl_Idea.Content = topVideoVer;
                        }
                        else
                        {
                            ContentControl_Idea.Content = topVideoVer;
                        }
                        break;//竖版视频
                }
            }

            (ContentControl_Idea.Content as MainControlContent)?.RefreshData(this.SelectTreeItems);
        }

        /// <summary>
        /// Shared by the grids of all seven layouts; a null sender or a throwing action ends up in
        /// the log instead of propagating to the grid.
        /// </summary>
        private void MainWindow_FilterHeaderCloseEvent(object aSender, RoutedEventArgs aE)
        {
            try
            {
                this.FilterHeaderCloseAction?.Invoke(aSender.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("Controls/点击DetailListControl表头筛选窗口关闭事件处理报错", ex);
            }
        }

        /// <summary>
        /// One-shot handler: it picks the layout from the currently selected style key, not from
        /// aSender. If a filter is pending, it applies setFilterModel to that layout's grid, then
        /// unsubscribes from that layout's Loaded so later loads do not reapply it.
        /// </summary>
        private void IdeaControl_Loaded(object aSender, RoutedEventArgs aE)
        {
            //浏览模式
            var lItem = this.JwGroupBox_Style.GetSelectedKey();

            if (lItem == null)
            {
                return;
            }
            // Same int-to-EIdeaStyle conversion as RefreshData, so both methods pick the same
            // layout for a given key.
            lItem = (EIdeaStyle)Convert.ToInt32(lItem);

            //按当前浏览模式设置筛选
            if (lItem is EIdeaStyle)
            {
                switch ((EIdeaStyle)lItem)
                {
                    case EIdeaStyle.BigPic:
                        if (setFilterModel != null)
                        {
                            bigPic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }
                        // After this the filter push on load never repeats for this layout; later
                        // DoubleClick calls reach it directly because its field is now non-null.
                        bigPic.Loaded -= IdeaControl_Loaded;
                        break;
                    case EIdeaStyle.SmallPic:
                        if (setFilterModel != null)
                        {
                            smallPic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }
                        smallPic.Loaded -= IdeaControl_Loaded;
                        break;
                    case EIdeaStyle.VerPic:
                        if (setFilterModel != null)
                        {
                            verPic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }
                        verPic.Loaded -= IdeaControl_Loaded;
                        break;
                    case EIdeaStyle.ThreePic:
                        if (setFilterModel != null)
                        {
                            threePic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }
                        threePic.Loaded -= IdeaControl_Loaded;
                        break;
                    case EIdeaStyle.HorVideo:
                        if (setFilterModel != null)
                        {
                            horVideo.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }
                        horVideo.Loaded -= IdeaControl_Loaded;
                        break;
                    case EIdeaStyle.VerVideo:
                        if (setFilterModel != null)
                        {
                            verVideo.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }
                        verVideo.Loaded -= IdeaControl_Loaded;
                        break;
                    case EIdeaStyle.VerticalVerVideo:
                        if (setFilterModel != null)
                        {
                            topVideoVer.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                        }

                        topVideoVer.Loaded -= IdeaControl_Loaded;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 操作不同级别推广，调用
        /// </summary>
        /// <param name="aItem"></param>
        internal void SetFilterProp(Prilarix.Common.KeyValueItem aItem)
        {
            try
            {
                long lID = MyConvert.ToLong(aItem.Tag);
                if (lID > 0)
                {
                    string lKey = aItem.Key;
                    WhereBuilder lWhereBuilder = new WhereBuilder();
                    lWhereBuilder.And(PlanList.PlanId == lID);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Control/(FeedIdeaControl)左侧树操作不同级别推广，调用新增报错了", ex);
            }
        }

        /// <summary>
        /// Calls RefreshCommon on each layout created so far, in a fixed order inside one try
        /// block, so an exception from one layout is logged and the layouts after it are skipped.
        /// </summary>
        internal void RefreshCommon()
        {
            try
            {
                bigPic?.RefreshCommon();
                smallPic?.RefreshCommon();
                verPic?.RefreshCommon();
                threePic?.RefreshCommon();
                horVideo?.RefreshCommon();
                verVideo?.RefreshCommon();
                topVideoVer?.RefreshCommon();
            }
            catch (Exception ex)
            {
                Log.Error("Controls/创意Control刷新数据报错", ex);
            }
        }

        #region 组合查询

        private void AddOptionalCondition()
        {
        }

        #endregion 组合查询

        /// <summary>
        /// Stores a filter of PlanList.PlanId equal to parentId, together with parent and
        /// parentName, replacing any earlier stored model. It then pushes the filter to every
        /// layout already created; layouts created later receive the same model through
        /// IdeaControl_Loaded.
        /// </summary>
        public void DoubleClick(string parent, long parentId, string parentName)
        {
            try
            {
                setFilterModel = new SetFilterModel()
                {
                    Parent = parent,
                    ParentName = parentName,
                    WhereBuilder = PlanList.PlanId == parentId
                };


                if (bigPic != null)
                {
                    bigPic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
                if (smallPic != null)
                {
                    smallPic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
                if (verPic != null)
                {
                    verPic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
                if (threePic != null)
                {
                    threePic.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
                if (horVideo != null)
                {
                    horVideo.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
                if (verVideo != null)
                {
                    verVideo.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
                if (topVideoVer != null)
                {
                    topVideoVer.JwDataGrid_Idea.SetFilterCustomWhere(setFilterModel.Parent, setFilterModel.ParentName, setFilterModel.WhereBuilder);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Controls/双击控件IdeaControl新增报错", ex);
            }
        }

        /// <summary>
        /// Replaces setFilterModel with a fresh SetFilterModel and asks each created layout's grid
        /// to close the filter named by aFilterTag. The model stays non-null, so a layout loading
        /// for the first time afterwards still gets SetFilterCustomWhere, with the fresh model's
        /// default property values.
        /// </summary>
        public void ClearFilterHeader(string aFilterTag)
        {
            setFilterModel = new SetFilterModel();
            bigPic?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
            smallPic?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
            verPic?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
            threePic?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
            horVideo?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
            verVideo?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
            topVideoVer?.JwDataGrid_Idea.ToCloseFilter(aFilterTag);
        }

        /// <summary>
        /// 列设置
        /// </summary>
        private void InitColumn()
        {
            // GetColumnList is called here for its effect of filling the static MSearchColumnList
            // with the configured search columns. RefreshData4 is then queued through
            // ThreadPoolHelper.Work to rebuild that list from every display column.
            try
            {
                int lFixedIndex;
                GetColumnList(out lFixedIndex);
                ThreadPoolHelper.Work(RefreshData4, _identification + "_SearchColumn");
            }
            catch (Exception ex)
            {
                Log.Error("Controls/创意列设置报错", ex);
            }
        }

        /// <summary>
        /// 按列配置生成列表列和查询列
        /// </summary>
        private List<ExGridDataColumn> GetColumnList(out int aFixedIndex)
        {
            int lFixedItem;
            List<ExColumnConfigModel> lConfigList = ColumnConfigHelper.GetColumnConfig(_emunList, out lFixedItem);
            List<ExGridDataColumn> lColumnList = new List<ExGridDataColumn>();
            // MSearchColumnList is static, so this replaces the list shared by every
            // FeedIdeaControl instance; RefreshData4 assigns it again later.
            MSearchColumnList = new List<MSearchColumnType>();
            // Starts at 3 and rises by one for each fixed config that also matches a display
            // column; for example, two such fixed columns give 5.
            aFixedIndex = 3;

            foreach (var lConfig in lConfigList)
            {
                // The config name is lowercased before the lookup; a config with no DisplayColumn
                // entry adds no column and does not count toward aFixedIndex.
                if (BIdea.DisplayColumn.TryGetValue(lConfig.ColumnName.ToLower(), out var col))
                {
                    ExGridDataColumn lColumn;
                    MSearchColumnType lSearchColumn;
                    ExSetProperty(col, out lColumn, out lSearchColumn);
                    if (lColumn != null)
                    {
                        // The configured width is applied after ExSetProperty, so it replaces any
                        // width set there, including the 30 given to the status and tag columns.
                        lColumn.Width = lConfig.Width;
                        lColumnList.Add(lColumn);
                    }
                    if (lSearchColumn != null)
                    {
                        MSearchColumnList.Add(lSearchColumn);
                    }
                    if (lConfig.IsFixed)
                    {
                        aFixedIndex = aFixedIndex + 1;
                    }
                }
            }
            return lColumnList;
        }

        /// <summary>
        /// 一样，直接抄的，为了防止不同表出现不同报表的情况，只能这样搞了
        /// </summary>
        private void ExSetProperty(SqlColumn aSqlColumn, out ExGridDataColumn aColumn, out MSearchColumnType aSearchColumn)
        {
            // Maps a lowercased SQL column name to a grid column and, for most names, a search
            // column. Obstatus, ishide and feedid get a grid column only, so they never reach
            // MSearchColumnList. Any exception resets both outputs to null, which both callers
            // treat as nothing to add.
            try
            {
                aColumn = null;
                aSearchColumn = null;
                // The switch labels are lowercase, so matching ignores the case of
                // aSqlColumn.Name, while the columns are still built from the original SqlColumn.
                string lColumnName = aSqlColumn.Name.ToLower();
                switch (lColumnName)
                {
                    case "obstatus"://状态
                        {
                            DataTemplate lTemplate = null;
                            // The cell template is captured by the lambda given to
                            // InvokeHelper.Invoke and used after that call returns; a missing
                            // resource key, or a resource that is not a DataGridTemplateColumn,
                            // makes the CellTemplate access throw inside the lambda.
                            InvokeHelper.Invoke(() => { lTemplate = (Resources["ObjectiveType"] as DataGridTemplateColumn).CellTemplate; });
                            // FilterCustomWhere is the filter's custom-where callback, so
                            // filtering on this column is turned into a condition by
                            // GetErrorFilterWhere.
                            ExGridDataFilter lFilter = new ExGridDataFilter(JwDataGridFilterType.Tag, CommonFilterHelper.ErrorFilter, FilterCustomWhere);
                            aColumn = new ExGridDataColumn(aSqlColumn.Name, aSqlColumn, lTemplate, false, true, lFilter, width: 30);
                        }
                        break;
                    case "ishide"://标签
                        {
                            DataTemplate lTemplate = null;
                            InvokeHelper.Invoke(() => { lTemplate = (Resources["TagList"] as DataGridTemplateColumn).CellTemplate; });
                            // Same Tag filter type as obstatus, but using TagFilter and no
                            // custom-where callback.
                            ExGridDataFilter lFilter = new ExGridDataFilter(JwDataGridFilterType.Tag, CommonFilterHelper.TagFilter, null);
                            aColumn = new ExGridDataColumn(aSqlColumn.Name, aSqlColumn, lTemplate, false, true, lFilter, width: 30);
                        }
                        break;
                    
                    case "feedid"://素材名称
                        {
                            DataTemplate lTemplate = null;
                            // Reuses the TagList template; this case alone passes this as a second
                            // argument to InvokeHelper.Invoke.
                            InvokeHelper.Invoke(() => { lTemplate = (Resources["TagList"] as DataGridTemplateColumn).CellTemplate; }, this);
                            aColumn = new ExGridDataColumn(aSqlColumn, lTemplate, false, true);
                            aSearchColumn = null;
                        }
                        break;
                    // All these names get a plain text filter in the grid and a text search
                    // column.
                    case "planid":
                    case "materialpackid":
                    case "addominstate":
                    case "detdeliveryurl":
                    case "addominstateupdatetime":
                    case "moviematerialid":
                    case "viddeliveryurl":
                    case "viddeliveryurllist":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterText());
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                        }
                        break;
                    // Ideaid and isquickpolltemplate differ from the group above in the first
                    // boolean flag, and ideaid also forces a TextBlock template.
                    case "ideaid":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, true, true, new ExGridDataFilterText(), templateType: ExTemplateType.TextBlock);
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                        }
                        break;
                    case "isquickpolltemplate":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, true, true, new ExGridDataFilterText());
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Text);
                        }
                        break;
                    // Each enum-valued column uses the same EnumFilterManager set for its grid
                    // filter and its search column, so both offer the same choices.
                    case "optstatus":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        }
                        break;
                    case "creativestyle":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStyle));
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, EnumFilterManager.CreativeStyle);
                        }
                        break;
                    case "feedstatus":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStates));
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, EnumFilterManager.CreativeStates);
                        }
                        break;
                    case "promotetype":
                        {
                            aColumn = new ExGridDataColumn(aSqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Enum, EnumFilterManager.ObjectiveType);
                        }
                        break;
                    default:
                        {
                            // Any other column is treated as numeric. At most one suffix can
                            // match, because names ending in "_calResult1" or "_calResultCompare"
                            // do not end in "_calResult"; for example, "x_calResult1" gets only
                            // "(近90天)" appended.
                            string lTitle = aSqlColumn.Title;
                            //膨胀系数多维列修改名称
                            if (aSqlColumn.Name.EndsWith("_calResult"))
                            {
                                lTitle += "(近31天)";
                            }
                            else if (aSqlColumn.Name.EndsWith("_calResult1"))
                            {
                                lTitle += "(近90天)";
                            }
                            else if (aSqlColumn.Name.EndsWith("_calResultCompare"))
                            {
                                lTitle += "(27-30天)";
                            }

                            // The adjusted title goes to both the grid column and the search
                            // column, so they show the same label.
                            aColumn = new ExGridDataColumn(aSqlColumn, lTitle, false, true, new ExGridDataFilterDigit());
                            aSearchColumn = new MSearchColumnType(aSqlColumn, FilterEnum.Digit, null, lTitle);
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Both outputs are reset because the try block may have assigned one of them
                // before it failed.
                aColumn = null;
                aSearchColumn = null;
                Log.Error("Controls/创意将数据库列转为设置样式报错", ex);
            }
        }

        //自定义列
        private WhereBuilder FilterCustomWhere(SqlColumn aSqlColumn, MSearchFilter aFilter)
        {
            // Custom-where callback for the obstatus column filter; only the filter's FilterItem
            // is passed on, along with the column.
            var lFilterItem = aFilter.FilterItem;

            return GetErrorFilterWhere(aSqlColumn, lFilterItem);
        }

        /// <summary>
        /// Builds a condition on IdeaBigPicEditor.LocalStatus and RepeatTag, where an empty
        /// LocalStatus means "", "NULL" or a null value.
        /// </summary>
        private WhereBuilder GetErrorFilterWhere(SqlColumn aSqlColumn, MSearchFilterItem aFilterItem)
        {
            WhereBuilder lWhereBuilder = new WhereBuilder();
            WhereBuilder lNullWhere = new WhereBuilder();
            try
            {
                // Flag picks the branch below. It is 0 for a null list, an empty list, three or
                // more values, or a single value that parses to 0 or fails to parse; 1 for a
                // single value of 1; null when exactly two values are selected. Any other single
                // value, such as 2, yields an empty WhereBuilder.
                int? flag = 0;
                if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count == 2)
                {
                    WhereBuilder lIdeaWhere = IdeaBigPicEditor.LocalStatus != "" & IdeaBigPicEditor.LocalStatus != "NULL" & IdeaBigPicEditor.LocalStatus != new Value(null);
                    lNullWhere = IdeaBigPicEditor.LocalStatus == "" | IdeaBigPicEditor.LocalStatus == "NULL" | IdeaBigPicEditor.LocalStatus == new Value(null);
                    // The two halves together cover every LocalStatus, so with two values selected
                    // the filter does not narrow on LocalStatus; flag is set to null so neither
                    // branch below adds to it.
                    lWhereBuilder = lIdeaWhere | lNullWhere;
                    flag = null;
                }
                if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count == 1)
                {
                    flag = MyConvert.ToInt(aFilterItem.ValueList[0], defaultValue: 0);
                }
                if (flag == 0)
                {
                    // Example: ValueList ["0"] matches rows whose LocalStatus is set, or whose
                    // RepeatTag is neither 0 nor null; the Or adds the RepeatTag test as an
                    // alternative, not a further restriction.
                    lWhereBuilder.And(IdeaBigPicEditor.LocalStatus != "" & IdeaBigPicEditor.LocalStatus != "NULL" & IdeaBigPicEditor.LocalStatus != new Value(null));
                    lWhereBuilder.Or(IdeaBigPicEditor.RepeatTag != 0 & IdeaBigPicEditor.RepeatTag != new Value(null));
                }
                if (flag == 1)
                {
                    // Example: ValueList ["1"] matches rows whose LocalStatus is empty and whose
                    // RepeatTag is 0 or null, which is the exact complement of the flag-0
                    // condition.
                    lWhereBuilder.And(IdeaBigPicEditor.LocalStatus == "" | IdeaBigPicEditor.LocalStatus == "NULL" | IdeaBigPicEditor.LocalStatus == new Value(null));
                    lWhereBuilder.And(IdeaBigPicEditor.RepeatTag == 0 | IdeaBigPicEditor.RepeatTag == new Value(null));
                }
                return lWhereBuilder;
            }
            catch (Exception ex)
            {
                // On an exception the builder is returned as far as it had been built, so the
                // resulting condition may be partial or empty.
                Log.Error("Controls/(Feed)IdeaControl筛选报错", ex);
                return lWhereBuilder;
            }
        }

        /// <summary>
        /// Queued through ThreadPoolHelper.Work by InitColumn; rebuilds MSearchColumnList from
        /// every entry in BIdea.DisplayColumn, not just the configured ones, and discards the grid
        /// columns ExSetProperty also builds.
        /// </summary>
        private void RefreshData4()
        {
            //获取全部
            try
            {
                // Assigned before the loop, so the shared static field holds this list while it is
                // being filled.
                MSearchColumnList = new List<MSearchColumnType>();

                foreach (var kv in BIdea.DisplayColumn)
                {
                    ExGridDataColumn lColumn;
                    MSearchColumnType lSearchColumn;
                    // Columns that ExSetProperty gives no search column, such as obstatus, ishide
                    // and feedid, are left out of the list.
                    ExSetProperty(kv.Value, out lColumn, out lSearchColumn);
                    if (lSearchColumn != null)
                    {
                        MSearchColumnList.Add(lSearchColumn);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("Controls/创意RefreshData4报错", ex);
            }
        }
    }
}
