/*
 * Shows the rows of a smart-create batch in an editable grid, lets the user change plan, unit,
 * strategy, audience, idea and public-component settings on the selected rows through popup
 * dialogs, and then publishes the rows to the platform. The grid gets its columns once, from
 * SmartCreatePreviewColumns.mImportColumn, and reads the rows from the Models list through its
 * LoadDataSource callback, so every edit changes the row objects in place. Header and cell edit
 * buttons carry their column name as Tag, and ClickEvent uses that name to pick the dialog.
 * JwButton_Publish_Click creates or edits the plan, then the unit, then the ideas of each pending
 * row, writing the returned ids back into the row and setting its status. After each edit, delete
 * or publish, CheckStateHeaderRight reports a three-state summary of the row statuses through the
 * SetHeaderRight callback.
 */
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using EBachAddState = Prilarix.Baidu.Feed.Client.Controls.EBachAddState;
using ShellWindow = Prilarix.Baidu.Feed.Client.Controls.ShellWindow;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using EPlatform = QuaveNor.EPlatform;
using Plan = QuaveNor.Baidu.Feed.Plan;
using Group = QuaveNor.Baidu.Feed.Group;
using Idea = QuaveNor.Baidu.Feed.Idea;
using PlanInfo = QuaveNor.Model.PlanBfInfo;
using GroupInfo = QuaveNor.Model.GroupBfInfo;
using IdeaInfo = QuaveNor.Model.IdeaBfInfo;

namespace Prilarix.Baidu.Client.Controls
{
    /// <summary>
    /// SmartCreatePreviewContent.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreatePreviewContent : UserControl
    {
        /// <summary>
        /// Rows shown in the grid. SetDataSource replaces this reference with the caller's list, so
        /// deletes and edits made here act on that same list object.
        /// </summary>
        private List<SmartCreatePreviewItemModel> Models;
        /// <summary>
        /// Holds the row list most recently passed to ClickEvent.
        /// </summary>
        private List<SmartCreatePreviewItemModel> selectedModels;

        /// <summary>
        /// Receives the summary that CheckStateHeaderRight computes: true when there are no rows or
        /// every row has status 1, false when any row has status 2 or 3, and null otherwise.
        /// </summary>
        public Action<bool?> SetHeaderRight;
        /// <summary>
        /// Supplies SubjectType and CampaignType to the strategy, audience and idea dialogs and
        /// CampaignType to publishing. SetLevel must assign it before any of those run, because
        /// they read its members directly.
        /// </summary>
        public ModelLevel mLevel;

        /// <summary>
        /// SmartCreatePreviewContent 构造函数
        /// </summary>
        public SmartCreatePreviewContent()
        {
            // Created before the grid is set up, so the LoadDataSource callback has a list to read
            // before SetDataSource is ever called.
            Models = new List<SmartCreatePreviewItemModel>();

            InitializeComponent();
            // LoadData builds the columns before Init attaches the handlers. Both need the named
            // elements that InitializeComponent creates.
            LoadData();
            Init();
        }

        #region 初始化
        private void Init()
        {
            this.JwButton_Delete.Click += JwButton_Delete_Click;

            //冻结列
            this.DataGrid_Import.FrozenColumnCount = 3;

            // The grid calls this callback to fetch its rows. It gets a fresh array of Models on
            // each call, so ToRefreshData after a change to Models shows the new set.
            this.DataGrid_Import.LoadDataSource += DataGrid_Import_LoadDataSource;
        }

        /// <summary>
        /// Turns each column config into a grid column and hands the full set to the grid in one
        /// InitDataGrid call. Any exception is logged, and the grid is then left without columns.
        /// </summary>
        private void LoadData()
        {
            try
            {
                List<ExGridMemColumn> columns = new List<ExGridMemColumn>() { };

                foreach (var config in SmartCreatePreviewColumns.mImportColumn)
                {
                    ExGridMemColumn column = GetColumn(config);
                    // GetColumn returns null when building a column throws, so a broken config
                    // only drops that one column.
                    if (column != null)
                    {
                        columns.Add(column);
                    }
                }

                this.DataGrid_Import.InitDataGrid(columns);
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }

        /// <summary>
        /// Builds the grid column for one config by its lower-cased ColumnName. "checked" gets the
        /// status template and a status filter. "status", "plantemplate" and "publictemplate" get
        /// plain text. "ideatemplate" gets a wider cell with an edit button. Every other name gets
        /// a cell with an edit button plus a header edit button. Returns null if anything throws.
        /// </summary>
        private ExGridMemColumn GetColumn(ExColumnConfigModel config)
        {
            try
            {
                ExGridMemColumn exColumn = null;
                // Lower-casing makes the match case-insensitive, for example "PlanTemplate" and
                // "plantemplate" pick the same case. Names written in Chinese are not changed by
                // ToLower.
                switch (config.ColumnName.ToLower())
                {
                    case "checked":
                        DataTemplate template = null;
                        // The cell template is read from the control's resources through
                        // InvokeHelper, which takes a DispatcherPriority, so the read is routed
                        // through the UI dispatcher.
                        InvokeHelper.Invoke(() =>
                        {
                            template = (this.Resources["DataGridSelectColumn_Status"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);

                        // The filter for the status column offers exactly four states, each
                        // labelled with the text that GetAttachBinderData returns and valued by
                        // the enum cast to long.
                        List<MEnumFilterItem> values = new List<MEnumFilterItem>
                        {
                            new MEnumFilterItem()
                            {
                                Text = EBachAddState.Loading.GetAttachBinderData(),
                                Value = (long)EBachAddState.Loading,
                            },
                            new MEnumFilterItem()
                            {
                                Text = EBachAddState.Published.GetAttachBinderData(),
                                Value = (long)EBachAddState.Published,
                            },
                            new MEnumFilterItem()
                            {
                                Text = EBachAddState.PublishedErro.GetAttachBinderData(),
                                Value = (long)EBachAddState.PublishedErro,
                            },
                            new MEnumFilterItem()
                            {
                                Text = EBachAddState.LocalErro.GetAttachBinderData(),
                                Value = (long)EBachAddState.LocalErro,
                            },
                        };

                        // Status column, 150 wide, using the XAML template and the four-state
                        // filter.
                        exColumn = new ExGridMemColumn(config.Name, config.ColumnName, template, true, null,
                            new ExGridMemFilter(values, null), null, 150);
                        break;
                    // These three names fall through to one read-only text column 150 wide, with
                    // no edit button.
                    case "status":
                    case "plantemplate":
                    case "publictemplate":
                        exColumn = new ExGridMemColumn(config.Name, config.ColumnName, ExTemplateType.Text, true, null, null, null, 150);
                        break;
                    // The idea column is 210 wide, and its cells carry the edit button from
                    // GetTemplateText, but it gets no header button.
                    case "ideatemplate":
                        exColumn = new ExGridMemColumn(config.Name, config.ColumnName, GetTemplateText(config.ColumnName), true, null, null, null, 210);
                        break;
                    // Any name not listed above is treated as an editable column, and its header
                    // edit button sends this column name to ClickEvent.
                    default:
                        exColumn = GetGridTempmetColumn(config.Name, config.ColumnName);
                        break;
                }
                return exColumn;
            }
            catch (Exception ex)
            {
                L.Error("", ex);
                return null;
            }
        }


        /// <summary>
        /// Builds an editable column whose cells come from GetTemplateText(binder) and whose header
        /// holds an image button. The button's Tag is the binding name, and that name is the key
        /// ClickEvent switches on. Returns null if anything throws.
        /// </summary>
        private ExGridMemColumn GetGridTempmetColumn(string header, string binder)
        {
            try
            {
                ExGridMemColumn exColumn = new ExGridMemColumn(header, binder, GetTemplateText(binder), true, null, null, null, 150);
                JwButtonImage buttonImage = new JwButtonImage();
                // ButtonImage_Click reads this Tag back as a string. It must match a ClickEvent
                // case exactly, for example "计划名称", or the click only resets error statuses.
                buttonImage.Tag = binder;
                buttonImage.Image = this.Resources["DataGridHeaderEditImage_Import"] as BitmapImage;
                buttonImage.ImageStretch = System.Windows.Media.Stretch.None;
                buttonImage.Click += ButtonImage_Click;

                exColumn.HeaderControl = buttonImage;
                return exColumn;
            }
            catch (Exception ex)
            {
                L.Error("", ex);
                return null;
            }
        }


        /// <summary>
        /// Header edit button: sends the column name in the button's Tag, together with all
        /// selected rows, to ClickEvent. The header button does not pick a row, so the edit always
        /// applies to the current selection.
        /// </summary>
        private void ButtonImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DataGrid_Import.SelectedCount < 0)
                {
                    JwMessageBox.Show("请选择需要编辑的数据！");
                    return;
                }
                // The rows come from the grid's selection, not from the column, so the same rows
                // are edited whichever header was clicked.
                var models = this.DataGrid_Import.GetSelectedDataList<SmartCreatePreviewItemModel>();
                var tag = (sender as JwButtonImage).Tag as string;
                ClickEvent(tag, models);
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }

        /// <summary>
        /// Cell edit button created by GetTemplateText. It acts on the selected rows, not only on
        /// the row whose button was pressed, because it reads the grid selection just as the header
        /// button does.
        /// </summary>
        private void JwButtonImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DataGrid_Import.SelectedCount < 0)
                {
                    JwMessageBox.Show("请选择需要编辑的数据！");
                    return;
                }
                var tag = (sender as JwButtonImage).Tag as string;
                var models = this.DataGrid_Import.GetSelectedDataList<SmartCreatePreviewItemModel>();

                ClickEvent(tag, models);
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }
        #endregion

        #region 计划

        // 单个计划--重命名
        private void RenamePlan(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
        {
            try
            {
                // Single-row plan rename. Opens the name dialog with the URL checkbox hidden,
                // filled with the current plan name and the row's plan id.
                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                // The plan id goes to the dialog together with the name. What the dialog does with
                // it happens inside ModuleName.
                updateControl.SetPlanId(smartCreatePreviewItemModel.Plan.PlanId);

                // Runs when the user submits. It either returns result.Fail with a message or
                // applies the name and returns the result unchanged, and the Result is handed back
                // to ModuleName.
                updateControl.ClickSubmit += (a, data) =>
                {
                    Prilarix.Baidu.Feed.Client.Controls.Result<string> result = updateControl.Result;
                    string planName = result.Data.Trim();
                    string lowerName = planName.ToLower();
                    foreach (var item in this.Models)
                    {
                        // Names must be unique among all rows, not only the selected ones, and the
                        // check ignores case and surrounding spaces, for example " Plan1 " clashes
                        // with another row's "plan1". The row being renamed is skipped so it can
                        // keep its own name.
                        if (item != smartCreatePreviewItemModel && string.Compare(item.PlanName.ToLower(), lowerName) == 0)
                        {
                            return result.Fail("修改的名称已使用");
                        }
                    }

                    // The grid shows the row's PlanName, and publishing sends Plan.PlanName, so
                    // both must be set to keep the grid and the platform in step.
                    smartCreatePreviewItemModel.PlanName = planName;
                    smartCreatePreviewItemModel.Plan.PlanName = planName;

                    TrackingManager.ClickAsync(ETrackCode.BD_JXR_SINGLE_BTN, 2016001, "DataGridHeaderEditImage_Import", "重命名");
                    return result;
                };
                // Pre-fills the dialog with the current name. This is called after the submit
                // handler is attached.
                updateControl.SetValue(smartCreatePreviewItemModel.PlanName);

                // Modal. All changes happen inside the submit handler, so the dialog's return
                // value is not needed here.
                ShellWindow.PopupShowDialog("重命名", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }

        // 批量计划--添加前缀
        private void RenameBatchPlan(List<SmartCreatePreviewItemModel> models)
        {
            try
            {
                // Multi-row plan rename. The batch dialog returns either one name per row in Items
                // or a find/replace pair, and only rows whose plan has no platform id yet (PlanId
                // <= 0) are changed.
                ModuleNameBatch updateControl = new ModuleNameBatch(100, models.Count)
                {
                    Height = 250,
                };
                // Hides the dialog parts this screen does not use and sets the prompt to the
                // number of selected rows, for example "请输入3个自定义名称替换".
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                updateControl.JwLabel_BatchItem.Content = "请输入" + models.Count + "个自定义名称替换";

                // Nothing changes unless the dialog is confirmed.
                if (ShellWindow.PopupShowDialog("批量-添加前缀", updateControl, Window.GetWindow(this)))
                {
                    var data = updateControl.Result.Data;

                    // When Items has entries, they are matched to the rows by position: Items[i]
                    // names models[i], so Items needs at least models.Count entries or the
                    // indexing throws and the catch logs it.
                    if (data?.Items != null && data.Items.Count > 0)
                    {
                        for (int i = 0; i < models.Count; i++)
                        {
                            // Rows already on the platform keep their name, but they still use up
                            // their position in Items.
                            if (models[i].Plan.PlanId <= 0)
                            {
                                models[i].PlanName = data.Items[i];
                                models[i].Plan.PlanName = data.Items[i];
                            }
                        }
                    }
                    else
                    {
                        // Find/replace branch, used when Items is null or empty. For example
                        // "春季_A" with FindString "A" and ReplaceString "B" becomes "春季_B". Rows
                        // whose name lacks FindString are left alone.
                        for (int i = 0; i < models.Count; i++)
                        {
                            if (models[i].Plan.PlanId <= 0 && models[i].PlanName.Contains(data.FindString))
                            {
                                models[i].Plan.PlanName = models[i].PlanName.Replace(data.FindString, data.ReplaceString);
                                models[i].PlanName = models[i].Plan.PlanName;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }


        #endregion

        #region 单元

        // 单个单元--重命名
        private void RenameGroup(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
        {
            try
            {
                // Single-row unit rename. It works like RenamePlan, but checks and writes
                // GroupName and Group.GroupName, and passes the group id to SetPlanId.
                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                updateControl.SetPlanId(smartCreatePreviewItemModel.Group.GroupId);
                updateControl.ClickSubmit += (a, data) =>
                {
                    Prilarix.Baidu.Feed.Client.Controls.Result<string> result = updateControl.Result;
                    string planName = result.Data.Trim();
                    string lowerName = planName.ToLower();
                    foreach (var item in this.Models)
                    {
                        // Unit names must be unique across all rows, ignoring case, with the
                        // renamed row excluded.
                        if (item != smartCreatePreviewItemModel && string.Compare(item.GroupName.ToLower(), lowerName) == 0)
                        {
                            return result.Fail("修改的名称已使用");
                        }
                    }

                    smartCreatePreviewItemModel.Group.GroupName = planName;
                    smartCreatePreviewItemModel.GroupName = planName;

                    TrackingManager.ClickAsync(ETrackCode.BD_JXR_SINGLE_BTN, 2016001, "DataGridHeaderEditImage_Import", "重命名");
                    return result;
                };
                updateControl.SetValue(smartCreatePreviewItemModel.GroupName);
                ShellWindow.PopupShowDialog("重命名", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }

        //批量单元--添加前缀
        private void RenameBatchGroup(List<SmartCreatePreviewItemModel> models)
        {
            try
            {
                // Multi-row unit rename. It mirrors RenameBatchPlan, with the same by-position
                // Items rule and the same find/replace branch.
                ModuleNameBatch updateControl = new ModuleNameBatch(100, models.Count)
                {
                    Height = 250,
                };
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                updateControl.JwLabel_BatchItem.Content = "请输入" + models.Count + "个自定义名称替换";

                if (ShellWindow.PopupShowDialog("批量-添加前缀", updateControl, Window.GetWindow(this)))
                {
                    var data = updateControl.Result.Data;

                    if (data?.Items != null && data.Items.Count > 0)
                    {
                        for (int i = 0; i < models.Count; i++)
                        {
                            // GroupId is nullable here. A lifted comparison of null with 0 is
                            // false, so a row with no group id counts as not yet created and is
                            // renamed.
                            if (!(models[i].Group.GroupId > 0))
                            {
                                models[i].Group.GroupName = data.Items[i];
                                models[i].GroupName = data.Items[i];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < models.Count; i++)
                        {
                            // Same test as above: only units without a platform id, whose name
                            // contains FindString, are rewritten.
                            if (!(models[i].Group.GroupId > 0) && models[i].GroupName.Contains(data.FindString))
                            {
                                models[i].Group.GroupName = models[i].GroupName.Replace(data.FindString, data.ReplaceString);
                                models[i].GroupName = models[i].Group.GroupName;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }


        #endregion

        #region 暂停和开启

        /// <summary>
        /// Sets the pause flag for several rows at once. The dialog always starts unpaused with the
        /// row count, whatever the rows currently hold.
        /// </summary>
        private void DarwTableModel(List<SmartCreatePreviewItemModel> models)
        {
            try
            {

                string text = "开启";
                bool isPause = false;

                ModulePause modulePause = new ModulePause();
                modulePause.SetShow(isPause, models.Count);

                // Nothing changes unless the dialog is confirmed.
                if (ShellWindow.PopupShowDialog(text, modulePause, Window.GetWindow(this)))
                {
                    foreach (var item in models)
                    {
                        // Every selected row gets the same value: true from the dialog becomes
                        // "是", false becomes "否".
                        item.Pause = modulePause.Result.Data ? "是" : "否";
                    }

                }
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }



        /// <summary>
        /// Sets the pause flag for one row, with the dialog starting from the row's current value.
        /// </summary>
        private void DarwTableModel(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
        {
            try
            {

                string text = "开启";
                bool isPause = false;
                // Only the exact text "否" counts as not paused. Any other value, such as "是",
                // starts the dialog paused. A null Pause throws here, and the catch logs it.
                if (!smartCreatePreviewItemModel.Pause.Equals("否"))
                {
                    isPause = true;
                }

                ModulePause modulePause = new ModulePause();
                modulePause.SetShow(isPause, 1);

                if (ShellWindow.PopupShowDialog(text, modulePause, Window.GetWindow(this)))
                {

                    // The dialog result is written back in the same "是"/"否" form that the grid
                    // shows and the check above reads.
                    smartCreatePreviewItemModel.Pause = modulePause.Result.Data ? "是" : "否";
                }
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }

        #endregion

        /// <summary>
        /// Edits the plan module (template, budget, dates, schedule, budget-stop type) for the
        /// selected rows. The first row supplies the subject and template name, and the dialog is
        /// pre-filled only when exactly one row is selected.
        /// </summary>
        private void EditBatchPlanModule(List<SmartCreatePreviewItemModel> models)
        {
            try
            {

                // With several rows, the dialog opens empty rather than showing one row's values,
                // because those values would then overwrite every row.
                bool isFirst = models.Count == 1;

                var model = models[0];
                var planTemplate = model.PlanTemplate;

                // Subject is stored as text. MyConvert.ToInt turns it into a number and falls back
                // to 0 when it cannot be parsed.
                PlanCreat updateControl = new PlanCreat(MyConvert.ToInt(model.Subject, 0));
                // Only a single-row edit opens in Edit mode on that row's plan model.
                if (isFirst)
                {
                    updateControl.SetValue(EOperation.Edit, planTemplate._planModel);
                }
                updateControl.SetTempName(model);

                updateControl.Grid_TopLable.Visibility = Visibility.Collapsed;
                updateControl.RowDefinition_Buttom.Height = new GridLength(0);
                if (ShellWindow.PopupShowDialog("编辑计划模块", updateControl, Window.GetWindow(this)))
                {
                    var result = updateControl.GetValue();
                    if (result.State == DialogState.Successed)
                    {
                        // On success, each selected row gets the same PlanTemplate reference and
                        // the same plan fields from the dialog result. Plan name and ids on Plan
                        // are left as they were.
                        for (int i = 0; i < models.Count; i++)
                        {
                            models[i].PlanTemplate = result.Data.PlanTemplate;
                            models[i].PlanTempName = result.Data.PlanTempName;

                            //预算
                            models[i].Plan.Budget = result.Data.Plan.Budget;
                            //日期
                            models[i].Plan.StartTime = result.Data.Plan.StartTime;
                            models[i].Plan.EndTime = result.Data.Plan.EndTime;
                            models[i].Plan.Schedule = result.Data.Plan.Schedule;
                            //预算下线停投策略
                            models[i].Plan.Bgtctltype = result.Data.Plan.Bgtctltype;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                L.Error("编辑批量-计划模块：" + ex);
            }
        }

        #region 批量修改-单元策略


        /// <summary>
        /// Edits the unit strategy for the selected rows. A single row opens in Edit mode with its
        /// own strategy, OCPC setup and template name. Several rows open in Add mode with an empty
        /// StrategyDistri. In both cases the first row supplies the account, bid type and template
        /// name.
        /// </summary>
        private void EditBatchGroupStrategy(List<SmartCreatePreviewItemModel> models)
        {
            try
            {
                bool isFirst = models.Count == 1;

                var model = models[0];
                string groupTempName = model.GroupTempName;

                var strategy = model.StrategyDistriTemplate;

                SmartCreateGroupModel groupModel = new SmartCreateGroupModel();
                if (isFirst)
                {
                    groupModel.Edit = true;
                    groupModel.strategy = strategy;
                }
                // OptType comes from the first row's Bidtype parsed as an int, with 0 when it
                // cannot be parsed, and it decides below whether OCPC is copied to the rows.
                var modelLevel = new ModelLevel() { OptType = (EOptTarget)MyConvert.ToInt(model.Bidtype, 0), SubjectType = this.mLevel.SubjectType, CampaignType = this.mLevel.CampaignType, GroupModel = groupModel };

                // Edit mode keeps the row's strategy on GroupModel. Add mode replaces it with a
                // new StrategyDistri so the dialog starts blank.
                if (isFirst)
                {
                    modelLevel.Operation = EOperation.Edit;
                }
                else
                {
                    modelLevel.Operation = EOperation.Add;
                    modelLevel.GroupModel.strategy = new StrategyDistri();
                }

                // The account id is read from the first row's strategy even in Add mode, so that
                // row's StrategyDistriTemplate must not be null.
                AddGroupStrategy updateControl = new AddGroupStrategy(MyConvert.ToLong(strategy.AccID, 0), modelLevel);
                updateControl.SetTempName(model);
                if (isFirst)
                {
                    // OCPC settings are pre-loaded only when the strategy has an OcpcType. PayMode
                    // and AccID fall back to their defaults when null.
                    if (strategy.OcpcType != null)
                    {
                        updateControl.SetOcpc(strategy.OcpcType, strategy.AccID.GetValueOrDefault(), (int)modelLevel.SubjectType, (int)modelLevel.CampaignType, strategy.OcpcType.PayMode.GetValueOrDefault());
                    }

                    if (strategy.OcpcType?.OptimizeDeepTrans == true)
                    {
                        updateControl.GroupOcpcControl.IsDirst = true;
                    }

                    updateControl.GroupLandingPage.JwTextBox_PlanStrategyName.Text = groupTempName;
                }

                updateControl.Height = 500;
                updateControl.RowDefinition_Top.Height = new GridLength(0);
                updateControl.RowDefinition_Bottom.Height = new GridLength(0);
                updateControl.Width = 600;
                updateControl.Grid_TopLable.Visibility = Visibility.Collapsed;
                if (ShellWindow.PopupShowDialog("单元策略模块", updateControl, Window.GetWindow(this)))
                {
                    var result = updateControl.GetValue();
                    // The dialog returns the strategy as JSON text, which is parsed into a
                    // StrategyDistri. A null result or a failed parse leaves the rows unchanged.
                    if (result.State == DialogState.Successed && result.Data != null)
                    {
                        var strategyDistri = MyJson.Deserialize<StrategyDistri>(result.Data);
                        if (strategyDistri != null)
                        {
                            for (int i = 0; i < models.Count; i++)
                            {
                                // Each row gets its own Copy() of the parsed strategy, not one
                                // shared instance.
                                models[i].StrategyDistriTemplate = strategyDistri.Copy();

                                //出价方式
                                if (modelLevel.OptType == EOptTarget.Transform)
                                {
                                    // The unit's OCPC is replaced only for the Transform target.
                                    // Other bid types keep their current Group.Ocpc.
                                    models[i].Group.Ocpc = strategyDistri.OcpcType.Copy();
                                }

                                //更新单元策略模板名称
                                models[i].GroupTempName = strategyDistri.StrategyName;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                L.Error("编辑批量-单元策略： " + ex);
            }
        }

        #endregion

        #region 批量修改-监测
        /// <summary>
        /// Edits the audience (monitoring) module for the selected rows. The first row supplies the
        /// account, and a single row also pre-fills the dialog with its audience name and template.
        /// </summary>
        private void EditBatchTargeting(List<SmartCreatePreviewItemModel> models)
        {
            try
            {
                var isFirst = models.Count == 1;

                var model = models[0];
                long accid = MyConvert.ToLong(model.Accid, 0);
                string text = "修改监测模块";
                // The subject type comes from mLevel, and the second argument says whether exactly
                // one row is being edited.
                AudienceltemAdd updateControl = new AudienceltemAdd((int)mLevel.SubjectType, isFirst);

                updateControl.GetAccid(accid);
                updateControl.SetTempName(model);
                updateControl.Grid_TopLable.Visibility = Visibility.Collapsed;
                updateControl.Height = 600;
                updateControl.Width = 450;

                // Pre-filling happens only for a single row, so a multi-row edit starts blank.
                if (isFirst)
                {
                    updateControl.Control_TargetCreate.JwTextBox_Name.Text = model.TargetingName;
                    updateControl.Grid_TopLable.Visibility = Visibility.Collapsed;
                    updateControl.SetValue(model.TargetingTemplate);
                }

                if (ShellWindow.PopupCustomShowDialog(text, updateControl, Window.GetWindow(this)))
                {
                    var result = updateControl.GetValue();

                    if (result.State == DialogState.Successed)
                    {

                        for (int i = 0; i < models.Count; i++)
                        {
                            // Every row gets the same result object as its targeting template, and
                            // its name from AudienceName.
                            models[i].TargetingTemplate = result.Data;
                            models[i].TargetingName = result.Data.AudienceName;
                            // Group is replaced by a new GroupEdit that holds only the audience
                            // fields. Any earlier GroupId, PlanId or name on the old Group is not
                            // carried over, so during publishing the PlanId comparison resets
                            // GroupId to 0 and a new unit is added.
                            models[i].Group = new GroupEdit() { AtpFeedId = result.Data.AudienceId, Audience = result.Data.Audience, Ftypes = result.Data.Ftypes, DeliveryType = result.Data.deliveryType };
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                L.Error("编辑批量-监测模块" + ex);
            }
        }


        #endregion

        #region 批量修改-创意管理
        /// <summary>
        /// Opens the idea dialog for one row. ClickEvent always passes the first selected row,
        /// whatever the selection size. This method does not read back the dialog's result.
        /// </summary>
        private void EditIdea(SmartCreatePreviewItemModel model)
        {
            try
            {
                AddIdea updateControl = new AddIdea();
                var accids = new List<long> { model.Accid };

                updateControl.Height = 600;

                // The dialog gets IdeaTemplate.Copy() rather than the row's own template object,
                // together with the row's bid type and the subject and campaign types from mLevel,
                // in Edit mode.
                var modelLevel = new ModelLevel() { OptType = (EOptTarget)MyConvert.ToInt(model.Bidtype, 0), SubjectType = this.mLevel.SubjectType, CampaignType = this.mLevel.CampaignType, IdeaModel = model.IdeaTemplate.Copy(), Operation = EOperation.Edit };

                // IdeaType 0 is labelled as the normal style. Any other value gets the
                // unified-size style label.
                if (modelLevel.IdeaModel.IdeaType == 0)
                {
                    //普通创意
                    updateControl.JwGroupBox_IdeaType.ItemsText = "普通样式";
                }
                else
                {
                    updateControl.JwGroupBox_IdeaType.ItemsText = "有量推广样式（统一尺寸）";
                }
                // modelLevel is set both as a field and through SetModelLevel before SetValue
                // loads the idea, so the dialog has its context when the idea arrives.
                updateControl.modelLevel = modelLevel;
                updateControl.Grid_TopLable.Visibility = Visibility.Collapsed;
                updateControl.RowDefinition_Top.Height = new GridLength(0);
                updateControl.SetAccids(accids);
                updateControl.SetTempName(model);
                updateControl.SetModelLevel(modelLevel);
                updateControl.SetValue(modelLevel.IdeaModel);



                // Shown with PopupCustomShowDialog. Its return value is ignored here.
                ShellWindow.PopupCustomShowDialog("创意模块", updateControl, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                L.Error("",ex);
            }
        }


        #endregion

        #region 批量修改-公共组件
        /// <summary>
        /// Edits the public component for the selected rows. The first row supplies the account and
        /// template name, and a single row pre-fills the dialog with its public model.
        /// </summary>
        private void EditBatchPublic(List<SmartCreatePreviewItemModel> models)
        {
            try
            {
                bool isFirst = models.Count == 1;

                var model = models[0];
                SmartCreatePublicModel Model = model.PublicTemplate;
                string brand = model.PublicTemplate.Model.Brand;

                PublicCreat updateControl = new PublicCreat();
                updateControl.accids = new List<long> { model.Accid };
                updateControl.Grid_TopLable.Visibility = Visibility.Collapsed;
                updateControl.RowDefinition_Top.Height = new GridLength(0);

                updateControl.SetTempName(model);

                // Only a single-row edit loads the existing model. Several rows start blank.
                if (isFirst)
                {
                    updateControl.SetValue(true, Model.Model);
                }

                
                if (ShellWindow.PopupCustomShowDialog("编辑公共组件模块", updateControl, Window.GetWindow(this)))
                {
                    var result = updateControl.GetValue();
                    if (result.State == DialogState.Successed)
                    {
                        // On success, every row gets the same template, component and template
                        // name from the result.
                        for (int i = 0; i < models.Count; i++)
                        {
                            models[i].PublicTemplate = result.Data;

                            //公共组件
                            models[i].PublicItem = result.Data.Model;

                            //公共组件模板名称
                            models[i].PublicName = result.Data.TemplateName;

                            //普通创意
                            if (models[i].IdeaTemplate.IdeaType == 0)
                            {
                                // In rows whose idea type is 0, each idea content marked IsDepend
                                // takes brand and portrait from the new public model. Contents not
                                // marked IsDepend keep their own values.
                                foreach (IdeaContent ideaContent in models[i].IdeaTemplate.IdeaContents)
                                {
                                    if (ideaContent.IsDepend)
                                    {
                                        ideaContent.Brand = result.Data.Model.Brand;
                                        ideaContent.UserPortrait = result.Data.Model.UserPortrait;
                                        ideaContent.UserPortrait = result.Data.Model.UrlPortrait;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                L.Error("编辑批量-公共组件模块" + ex);
            }
        }


        #endregion


        #region 整表修改

        /// <summary>
        /// Dispatches an edit by the column name in _text. The grid's selection count, not
        /// models.Count, decides between the single-row and batch versions. Names with no action,
        /// and the empty cases, still run the reset below.
        /// </summary>
        private void ClickEvent(string _text, List<SmartCreatePreviewItemModel> models)
        {
            try
            {
                // Zero selected rows stops before any dialog or status reset.
                int count = DataGrid_Import.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请选择需要修改的数据！");
                    return;
                }
                selectedModels = models;
                // Lower-casing only affects the Latin keys such as "ideatemplate". The Chinese
                // column names are matched as they are.
                string text = _text.ToLower();
                switch (text)
                {
                    // One row gets the rename dialog with a uniqueness check. Several rows get the
                    // batch name or find/replace dialog.
                    case "计划名称":
                        if (count == 1)
                        {
                            RenamePlan(models[0]);
                        }
                        else
                        {
                            RenameBatchPlan(models);
                        }


                        break;
                    case "checked":
                        break;
                    case "账户":
                        break;
                    case "单元名称":
                        if (count == 1)
                        {
                            RenameGroup(models[0]);
                        }
                        else
                        {
                            RenameBatchGroup(models);
                        }
                        break;
                    case "项目":
                        break;
                    case "单元":
                        break;
                    case "创意":
                        break;
                    case "plantemplate":
                        break;
                    // The pause flag uses the same one-row-or-many split as the renames.
                    case "开启状态":
                        if (count == 1)
                        {

                            DarwTableModel(models[0]);
                        }
                        else
                        {
                            DarwTableModel(models);
                        }

                        break;
                    case "计划预算":
                        EditBatchPlanModule(models);
                        break;
                    case "单元策略":
                        EditBatchGroupStrategy(models);

                        break;
                    case "监测":
                        EditBatchTargeting(models);
                        break;
                    // Only the first selected row's idea is opened, whatever the selection size.
                    case "ideatemplate":
                        EditIdea(models[0]);
                        break;
                    case "公共组件":
                        EditBatchPublic(models);
                        break;
                    case "添加删除样式":
                        break;
                    default:
                        break;
                }




                // After any edit attempt, including a cancelled dialog, selected rows in LocalErro
                // or PublishedErro are set back to status 0, so the next publish picks them up
                // again. JwButton_Publish_Click skips rows in either error state.
                foreach (var item in models)
                {
                    if (item.Status == (int)EBachAddState.LocalErro || item.Status == (int)EBachAddState.PublishedErro)
                    {
                        item.Status = 0;
                    }

                }

                // Status changes above can change the header summary, so it is recomputed.
                CheckStateHeaderRight();

            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }

        #endregion

        #region 删除
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletes by row key rather than by row object, using the keys the grid reports
                // for its selection.
                if (this.DataGrid_Import.SelectedCount == 0)
                {
                    JwMessageBox.Show("请选择需要编辑的数据！");
                    return;
                }

                //获取选中行的Key
                List<string> _Keys = this.DataGrid_Import.GetSelectedKeysList();

                // RemoveAll acts on the list that SetDataSource supplied, so the caller's list
                // loses these rows as well.
                this.Models.RemoveAll(model => _Keys.Contains(model.GetKey()));

                // The grid is refreshed only after the removal, so its LoadDataSource callback
                // reads the reduced list.
                DataGrid_Import.ToRefreshData();
                CheckStateHeaderRight();
            }
            catch (Exception ex)
            {
                L.Error("删除选中行", ex);
            }
        }

        /// <summary>
        /// 根据数据状态刷新表头状态
        /// </summary>
        private void CheckStateHeaderRight()
        {
            try
            {
                // An empty or null list reports true. Otherwise any row with status 2 or 3 reports
                // false, all rows at status 1 report true, and any other mix reports null. For
                // example, statuses [1,1] give true, [1,0] give null and [1,3] give false.
                if (Models == null || Models.Count == 0)
                {
                    this.SetHeaderRight?.Invoke(true);
                    return;
                }
                // The false check comes first, so [1,1,3] reports false even though most rows are
                // at 1.
                if (this.Models.Find(model => model.Status == 2 || model.Status == 3) != null)
                {
                    this.SetHeaderRight?.Invoke(false);
                }
                else if (this.Models.Count(model => model.Status == 1) == this.Models.Count)
                {
                    this.SetHeaderRight?.Invoke(true);
                }
                else
                {
                    this.SetHeaderRight?.Invoke(null);
                }
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }
        #endregion 删除

        #region 数据表
        /// <summary>
        /// 加载表数据
        /// </summary>
        private SmartCreatePreviewItemModel[] DataGrid_Import_LoadDataSource()
        {
            // ToArray returns a new array on every call, so the grid does not hold onto the Models
            // list itself.
            return this.Models.ToArray();
        }


        #endregion

        #region 事件

        #region 主流程
        /// <summary>
        /// Publishes every selected, pending row in order: plan first, then unit, then ideas. Ids
        /// returned by the platform are written back into the row so later steps and later rows can
        /// use them. A failing step sets PublishedErro with a message and moves on to the next row.
        /// Rows that get through are marked Published and disabled, then the left tree is refreshed
        /// once for each account that got a plan.
        /// </summary>
        internal void JwButton_Publish_Click()
        {
            try
            {
                // Nothing is published, and the header is not recomputed, when there are no rows.
                if (Models == null || Models.Count == 0)
                {
                    return;
                }

                // Maps the account id concatenated with the plan name to the plan id created
                // earlier in this run. For example, after a row for account 123 and plan "P1" gets
                // plan id 9, the key "123P1" maps to 9, and a later row with the same key edits
                // plan 9 instead of adding a second plan.
                Dictionary<string, long> dic = new Dictionary<string, long>();
                // Plan and unit calls use the first row's account id for every row. Idea calls and
                // uploads use each row's own Accid.
                long accid = this.Models[0].Accid;
                // Auth.GetAuth is called once, with EPlatform.TX and the first row's account,
                // before any row is sent.
                Auth.GetAuth(EPlatform.TX, this.Models[0].Accid);
                List<long> accids = new List<long>();

                foreach (var item in this.Models)
                {
                    // Only rows whose ProSelected is true are sent. Others are skipped without any
                    // status change.
                    if (item.ProSelected)
                    {
                        EBachAddState state = (EBachAddState)item.Status;
                        // Rows already published, or in either error state, are skipped. Error
                        // rows come back only after ClickEvent resets them to 0.
                        if (state != EBachAddState.Published && state != EBachAddState.LocalErro && state != EBachAddState.PublishedErro)
                        {
                            //设置为加载中状态
                            item.SetStatus(EBachAddState.Loading, "");

                            //添加计划
                            ReturnArray<PlanInfo> planInfo = null;
                            //计划需要判断这个账户是否已存在这个计划名称，存在则
                            var iDplan = item.Accid + item.Plan.PlanName;

                            // The row takes the campaign type from mLevel as text before GetPlan
                            // builds the request, so mLevel must be set before publishing.
                            item.CampaignType = ((int)mLevel.CampaignType).ToString();
                            // GetPlan builds the plan request from the row, using the Subject
                            // parsed to an int with 0 as the fallback.
                            PlanEdit plan = item.GetPlan(MyConvert.ToInt(item.Subject, 0));
                            // Reusing the id from the dictionary turns this row's request into an
                            // edit of the plan created by an earlier row with the same account and
                            // name.
                            if (dic.ContainsKey(iDplan))
                            {
                                plan.PlanId = dic[iDplan];
                            }


                            // A plan id above 0 means the plan already exists on the platform and
                            // is edited. Otherwise it is added.
                            if (plan.PlanId > 0)
                            {
                                planInfo = Plan.Edit(accid, new PlanEdit[] { plan });
                            }
                            else
                            {
                                planInfo = Plan.Add(accid, new PlanEdit[] { plan });
                            }

                            // A failed plan request ends this row: it is marked PublishedErro with
                            // the first failure's message, and no unit or idea is sent for it.
                            if (planInfo.Status != EStatus.Success)
                            {
                                //错误提示 
                                var fail = planInfo.Fails?.FirstOrDefault();
                                // One particular failure code is logged and given a status message
                                // here. The general log and status that follow run for every
                                // failure code.
                                if (fail != null && fail.Code == 9014089)
                                {
                                    L.Error($"创建计划出现错误:名称:{item.PlanName}，账户id:{item.Accid}，计划Id:{item.Plan.PlanId}，msg:{fail.Message}，code:{fail.Code}");
                                    item.SetStatus(EBachAddState.PublishedErro, "提交平台，创建计划出现错误：" + fail.Message);
                                }

                                L.Error($"创建计划出现错误:名称:{item.PlanName}，账户id:{item.Accid}，计划Id:{item.Plan.PlanId}，msg:{fail?.Message}，code:{fail?.Code}");
                                item.SetStatus(EBachAddState.PublishedErro, "提交平台，创建计划出现错误：" + fail?.Message);

                                // Moves on to the next row, leaving this one at PublishedErro.
                                continue;
                            }

                            // Only when the platform returned data: a new plan takes the returned
                            // id, the account is recorded for the refresh at the end, the
                            // dictionary learns the id, and Plan.List is called with that one id.
                            if (planInfo.Datas.Count() > 0)
                            {
                                // An existing plan keeps its id. Only a newly added plan takes the
                                // id from the reply.
                                if (item.Plan.PlanId <= 0)
                                {
                                    item.Plan.PlanId = planInfo.Datas[0].PlanId.GetValueOrDefault();
                                }

                                accids.Add(item.Accid);
                                // Written with the indexer, so a later row with the same key
                                // overwrites the entry rather than throwing on a duplicate.
                                dic[iDplan] = item.Plan.PlanId;
                                Plan.List(accid, new long[] { item.Plan.PlanId });
                            }


                            //添加单元
                            if (item.Group != null)
                            {
                                // A unit that belonged to a different plan id is moved to the
                                // current plan, and its GroupId is cleared, so the code below adds
                                // a new unit instead of editing the old one.
                                if (item.Group.PlanId != item.Plan.PlanId)
                                {
                                    item.Group.PlanId = item.Plan.PlanId;
                                    item.Group.GroupId = 0;
                                }
                                // The unit's Type is copied from the plan's Objective before the
                                // unit request is built.
                                item.Group.Type = item.Plan.Objective;

                                ReturnArray<GroupInfo> groupInfo = null;
                                //关联的单元需要修改为最新的计划ID

                                if (item.Group.GroupId > 0)
                                {
                                    // The unit request is built from the row with the current plan
                                    // id, the targeting template's Ftypes and delivery type, and
                                    // the bid type. Editing then sets the existing GroupId on it.
                                    // Both branches need TargetingTemplate to be set.
                                    var groupEdit = item.GetGroupEditForModel(item.Plan.PlanId, item.TargetingTemplate.Ftypes, item.TargetingTemplate.deliveryType, (EOptTarget)MyConvert.ToInt(item.Bidtype, 0));
                                    groupEdit.GroupId = item.Group.GroupId;
                                    groupInfo = Group.Edit(accid, new GroupEdit[] { groupEdit });
                                }
                                else
                                {
                                    var groupEdit = item.GetGroupEditForModel(item.Plan.PlanId, item.TargetingTemplate.Ftypes, item.TargetingTemplate.deliveryType, (EOptTarget)MyConvert.ToInt(item.Bidtype, 0));
                                    groupInfo = Group.Add(accid, new GroupEdit[] { groupEdit });
                                }

                                // On success, each returned unit writes its id back into the row
                                // and Group.List is called with that id. When several come back,
                                // the last id wins.
                                if (groupInfo.Status == EStatus.Success && groupInfo.Datas.Length > 0)
                                {
                                    foreach (var group in groupInfo.Datas)
                                    {
                                        item.Group.GroupId = group.GroupId.Value;

                                        Group.List(accid, EIdType.GroupId, new long[] { group.GroupId.Value });
                                    }
                                }

                                // A failed unit request ends this row with PublishedErro and the
                                // first failure's message. The plan created above stays as it is.
                                if (groupInfo.Status != EStatus.Success)
                                {
                                    //错误提示
                                    var groupFail = groupInfo.Fails?.FirstOrDefault();
                                    L.Error($"创建计划出现错误:名称:{item.GroupName}，账户id:{item.Accid}，计划Id:{item.Plan.PlanId},单元ID:{item.Group.GroupId.GetValueOrDefault()}，msg:{groupFail?.Message}，code:{groupFail?.Code}");
                                    item.SetStatus(EBachAddState.PublishedErro, "提交平台，创建单元出错:" + groupFail?.Message);
                                    continue;
                                }
                                // 对组件进行处理
                                if (item.Group.GroupId > 0 && item.IdeaTemplate.IdeaContents.Count > 0)
                                {
                                    // Ideas are sent only when the unit has an id and the template
                                    // has at least one content. Otherwise the row goes straight to
                                    // Published. In the first branch, all contents are folded into
                                    // one idea request. In the second, each content gets its own
                                    // request.
                                    List<long> ideaAdded = new List<long>();
                                    IdeaEdit idea = new IdeaEdit();
                                    Elements Elements = new Elements();
                                    PictureInfo Image = new PictureInfo();
                                    List<PictureInfo> pictureInfos = new List<PictureInfo>();
                                    ReturnArray<IdeaInfo> addInfo = new ReturnArray<IdeaInfo>();
                                    long ideaId = 0;
                                    // The branch is chosen from the first content's IdeaTypeInt,
                                    // with 0 when there are no contents, so every content follows
                                    // the style of the first.
                                    if (MaterialStyleHelper.IsProcStyle(item.IdeaTemplate.IdeaContents.FirstOrDefault()?.IdeaTypeInt ?? 0))
                                    {
                                        List<string> imageLargePics = new List<string>();
                                        List<string> imageSinglePics = new List<string>();
                                        List<string> images3pic = new List<string>();
                                        List<string> imageVideoPics = new List<string>();
                                        List<string> imageSmallVideoPics = new List<string>();
                                        foreach (var ideaContent in item.IdeaTemplate.IdeaContents)
                                        {
                                            // Each content adds a new PictureInfo, while Elements
                                            // and the five URL lists are shared across contents
                                            // and keep growing.
                                            Image = new PictureInfo();
                                            ideaId = 0;


                                            #region 视频
                                            Common.KeyValueItem video = null;
                                            // A VideoID of 0 is stored as null so that the
                                            // video-style test further down (VideoID != null)
                                            // counts it as having no video.
                                            if (ideaContent.VideoID == 0)
                                            {
                                                ideaContent.VideoID = null;
                                            }
                                            if (MaterialStyleHelper.IsVideoStyle(ideaContent.IdeaTypeInt))
                                            {
                                                video = MaterialUploadHelper.UploadVideo(item.Accid, ideaContent.VideoUri);

                                                // A null upload result, or a Key that is not a
                                                // number above 0, skips only this content. The row
                                                // gets PublishedErro with the content's position,
                                                // for example "第2个" when one content has already
                                                // been accepted in this row.
                                                if (video == null || MyConvert.ToLong(video.Key, 0) <= 0)
                                                {
                                                    //提交平台，上传第N个创意组合出错:无效的视频Key
                                                    string sb2 = "提交平台，上传第" + (ideaAdded.Count + 1) + "个创意组合出错:无效的视频Key";
                                                    item.SetStatus(EBachAddState.PublishedErro, sb2);
                                                    continue;
                                                }
                                            }
                                            #endregion

                                            string warning = "";

                                            // Builds the content's material from the row's URL.
                                            // Any warning text skips this content, with the
                                            // warning in the row status.
                                            Material GetMaterial = BiddingStrategy.Helper.CreateMaterialHelper.GetMaterial(item.Accid, ideaContent, item.Url, out warning);

                                            if (!string.IsNullOrEmpty(warning))
                                            {
                                                string sb3 = "提交平台，上传第" + (ideaAdded.Count + 1) + "个创意组合出错:" + warning;
                                                item.SetStatus(EBachAddState.PublishedErro, sb3);
                                                continue;
                                            }
                                            else
                                            {
                                                // The idea request is rebuilt from each accepted
                                                // content, so the request finally sent carries the
                                                // fields of the last accepted content, plus the
                                                // Elements gathered from all of them.
                                                idea = item.GetIdeaEditForModel(item.Plan.PlanId, item.Group.GroupId.GetValueOrDefault(), video, GetMaterial, ideaContent, MyConvert.ToInt(item.Subject, 0));

                                                // Each style appends its images to its own list, and
                                                // the matching Elements array is replaced with the
                                                // whole list so far. For example, two contents of
                                                // type 1 leave LargePic with two URLs.
                                                if (ideaContent.IdeaTypeInt == 1)
                                                {
                                                    imageLargePics.Add(ideaContent.Image1Url);
                                                    Elements.LargePic = imageLargePics.ToArray();
                                                }
                                                else if (ideaContent.IdeaTypeInt == 0)
                                                {
                                                    imageSinglePics.Add(ideaContent.Image1Url);
                                                    Elements.SinglePic = imageSinglePics.ToArray();
                                                }
                                                else if (ideaContent.IdeaTypeInt == 2)
                                                {
                                                    // Three-image style stores the three URLs as one
                                                    // entry joined by ";", for example
                                                    // "a.jpg;b.jpg;c.jpg".
                                                    images3pic.Add(ideaContent.Image1Url + ";" + ideaContent.Image2Url + ";" + ideaContent.Image3Url);
                                                    Elements.Package3Pic = images3pic.ToArray();
                                                }
                                                else if (ideaContent.IdeaTypeInt == 3 || ideaContent.VideoID != null)//视频样式
                                                {
                                                    // The orientation of the video's images is taken
                                                    // from the size of Image2Path.
                                                    var imageSize = MaterialHelper.GetImageSize(ideaContent.Image2Path);
                                                    // Uploads twelve image paths (Image2Path to
                                                    // Image13Path). GetImage returns null for empty
                                                    // paths, and SetImageUrl skips those when it joins
                                                    // the rest with ";".
                                                    ImagesType images = SetImageUrl(new string[] { GetImage(ideaContent.Image2Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image3Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image4Path, ideaContent.IdeaTypeInt, item.Accid),
            GetImage(ideaContent.Image5Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image6Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image7Path, ideaContent.IdeaTypeInt, item.Accid),
            GetImage(ideaContent.Image8Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image9Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image10Path, ideaContent.IdeaTypeInt, item.Accid),
            GetImage(ideaContent.Image11Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image12Path, ideaContent.IdeaTypeInt, item.Accid), GetImage(ideaContent.Image13Path, ideaContent.IdeaTypeInt, item.Accid) }.ToList(), imageSize.Width, imageSize.Height);

                                                    if (!string.IsNullOrEmpty(ideaContent.VideoUri))
                                                    {
                                                        // When the content has a video URI, the video is
                                                        // uploaded again and VideoID is set from the
                                                        // returned Key, or 0 when there is no result.
                                                        ideaContent.VideoID = MyConvert.ToLong(MaterialUploadHelper.UploadVideo(item.Accid, ideaContent.VideoUri)?.Key, 0);
                                                    }

                                                    // Each video entry is the video key, then ";", then
                                                    // the image list, for example "123;u1;u2". Type 1
                                                    // (wider than tall) goes to the horizontal list and
                                                    // type 2 to the vertical list.
                                                    if (images.imageType == 1)
                                                    {
                                                        imageVideoPics.Add(video.Key + ";" + images.imageUrl);

                                                    }
                                                    else if (images.imageType == 2)
                                                    {
                                                        imageSmallVideoPics.Add(video.Key + ";" + images.imageUrl);
                                                    }
                                                    // Taller-than-wide images set VerticalVideos. Any
                                                    // other size, including square, sets
                                                    // HorizontalVideos.
                                                    if (imageSize.Width < imageSize.Height)
                                                    {
                                                        Elements.VerticalVideos = imageSmallVideoPics.ToArray();
                                                    }
                                                    else
                                                    {
                                                        Elements.HorizontalVideos = imageVideoPics.ToArray();
                                                    }
                                                }
                                                // IdeaTitle holds a JSON string array, which becomes
                                                // the titles of the shared Elements.
                                                Elements.Titles = MyJson.Deserialize<string[]>(ideaContent.IdeaTitle);

                                                idea.Material.Elements = Elements;
                                                idea.Materialstyle = ideaContent.IdeaTypeInt;
                                                idea.Material.Subtitle = ideaContent.HalfTitle;
                                                // The material style set just above is replaced by
                                                // 113 when the content has a subtitle (HalfTitle)
                                                // and by 114 when it does not.
                                                if (!string.IsNullOrEmpty(ideaContent.HalfTitle))
                                                {
                                                    idea.Materialstyle = 113;
                                                }
                                                else
                                                {
                                                    idea.Materialstyle = 114;
                                                }
                                                // Every accepted content adds one picture from its
                                                // Image1Url, and all of them are attached to the
                                                // request after the loop.
                                                Image.Image = ideaContent.Image1Url;
                                                pictureInfos.Add(Image);
                                            }
                                        }
                                        // The pictures gathered from all accepted contents go onto
                                        // the one request.
                                        idea.Material.Pictures = pictureInfos.ToArray();
                                        // For IdeaType 1, the name and titles come from the
                                        // template's programming fields instead of the last
                                        // content.
                                        if (idea.IdeaType == 1)
                                        {
                                            idea.IdeaName = item.IdeaTemplate.ProgrammingName;
                                            idea.Material.Elements.Titles = item.IdeaTemplate.ProgrammingTitle.ToArray();
                                        }
                                        //编辑的时候id
                                        idea.IdeaId = BIdea.SelectIdByName(item.Accid, item.Group.GroupId.GetValueOrDefault(), idea.IdeaName);

                                        // An idea with this name already in the unit is edited by
                                        // its id. Otherwise it is added.
                                        if (idea.IdeaId > 0)
                                        {
                                            addInfo = Idea.Edit(item.Accid, new IdeaEdit[] { idea });
                                        }
                                        else
                                        {
                                            addInfo = IdeaHelper.Add(item.Accid, new IdeaEdit[] { idea });
                                        }



                                        // On failure, all failure messages are joined with a ";"
                                        // after each one, for example "too small;bad title;". The
                                        // row is marked PublishedErro and skipped.
                                        if (addInfo.Status != EStatus.Success)
                                        {
                                            StringBuilder errorStr = new StringBuilder();
                                            //提交平台，上传第N个创意组合出错:宽度130像素的图片尺寸不匹配
                                            if (addInfo.Fails != null)
                                            {
                                                foreach (var remark in addInfo.Fails)
                                                {
                                                    errorStr.Append(remark.Message);
                                                    errorStr.Append(";");
                                                }
                                            }
                                            // The number in the message is one more than the ideas
                                            // accepted so far, so in this branch it reads "第1个".
                                            string errorStr2 = "提交平台，上传第" + (ideaAdded.Count + 1) + "个创意组合出错:" + errorStr.ToString();
                                            L.Error($"提交平台，上传第{idea.IdeaName}个创意组合出错:{item.Accid};{errorStr2}(Code:{addInfo.Code})");
                                            item.SetStatus(EBachAddState.PublishedErro, errorStr2);
                                            continue;
                                        }
                                        // Success keeps the first returned idea id.
                                        ideaId = addInfo.Datas[0].IdeaId.Value;
                                        ideaAdded.Add(ideaId);
                                    }
                                    else
                                    {
                                        // One idea request per content. A content that fails at
                                        // any step is skipped with PublishedErro and not counted
                                        // in ideaAdded.
                                        foreach (var ideaContent in item.IdeaTemplate.IdeaContents)
                                        {
                                            ideaId = 0;

                                            #region 视频
                                            Common.KeyValueItem video = null;
                                            // Video-style contents are checked through
                                            // SmartCropVideo. A null result or a VideoId of 0 or
                                            // less skips the content. The video variable passed to
                                            // GetIdeaEditForModel below stays null in this branch.
                                            if (MaterialStyleHelper.IsVideoStyle(ideaContent.IdeaTypeInt))
                                            {
                                                var infoV = MaterialStyleHelper.SmartCropVideo(item.Accid, ideaContent.VideoUri);
                                                if (infoV == null || infoV.VideoId <= 0)
                                                {
                                                    //提交平台，上传第N个创意组合出错:无效的视频Key
                                                    string sb2 = "提交平台，上传第" + (ideaAdded.Count + 1) + "个创意组合出错:无效的视频Key";
                                                    item.SetStatus(EBachAddState.PublishedErro, sb2);
                                                    continue;
                                                }
                                            }
                                            #endregion

                                            string warning = "";
                                            // A material warning skips the content, with the
                                            // warning in the row status, as in the first branch.
                                            Material GetMaterial = BiddingStrategy.Helper.CreateMaterialHelper.GetMaterial(item.Accid, ideaContent, item.Url, out warning);

                                            if (!string.IsNullOrEmpty(warning))
                                            {
                                                string sb3 = "提交平台，上传第" + (ideaAdded.Count + 1) + "个创意组合出错:" + warning;
                                                item.SetStatus(EBachAddState.PublishedErro, sb3);
                                                continue;
                                            }
                                            else
                                            {
                                                // Each content becomes its own idea under the
                                                // current plan and unit. An existing idea with the
                                                // same name in the unit is edited by id, and
                                                // otherwise the idea is added.
                                                idea = item.GetIdeaEditForModel(item.Plan.PlanId, item.Group.GroupId.GetValueOrDefault(), video, GetMaterial, ideaContent, MyConvert.ToInt(item.Subject, 0));

                                                //编辑的时候id
                                                idea.IdeaId = BIdea.SelectIdByName(item.Accid, item.Group.GroupId.GetValueOrDefault(), idea.IdeaName);

                                                // Edit or add is chosen by whether
                                                // BIdea.SelectIdByName found an id above 0.
                                                if (idea.IdeaId > 0)
                                                {
                                                    addInfo = Idea.Edit(item.Accid, new IdeaEdit[] { idea });
                                                }
                                                else
                                                {
                                                    addInfo = IdeaHelper.Add(item.Accid, new IdeaEdit[] { idea });
                                                }


                                                if (addInfo.Status != EStatus.Success)
                                                {
                                                    StringBuilder errorStr = new StringBuilder();
                                                    //提交平台，上传第N个创意组合出错:宽度130像素的图片尺寸不匹配
                                                    if (addInfo.Fails != null)
                                                    {
                                                        foreach (var remark in addInfo.Fails)
                                                        {
                                                            errorStr.Append(remark.Message);
                                                            errorStr.Append(";");
                                                        }

                                                    }
                                                    string errorStr2 = "提交平台，上传第" + (ideaAdded.Count + 1) + "个创意组合出错:" + errorStr.ToString();
                                                    L.Error($"提交平台，上传第{ideaContent.IdeaTitle}个创意组合出错:{item.Accid};{errorStr2}(Code:{addInfo.Code})");
                                                    item.SetStatus(EBachAddState.PublishedErro, errorStr2);
                                                    continue;
                                                }
                                                // Only successful requests are counted. The count
                                                // decides below whether the row may be marked
                                                // Published.
                                                ideaId = addInfo.Datas[0].IdeaId.Value;
                                                ideaAdded.Add(ideaId);
                                            }


                                        }
                                        // If any content failed, the row is left at the
                                        // PublishedErro status of its last failure and is not
                                        // marked Published. For example, 3 contents with 2
                                        // successes leave the row in error.
                                        if (ideaAdded.Count != item.IdeaTemplate.IdeaContents.Count)
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }

                            //close the error message
                            item.SetStatus(EBachAddState.Published, "");
                            // Reached by rows whose plan and unit both succeeded and which passed
                            // the idea-count check, when there was one. Those rows are marked
                            // Published with the message cleared, then disabled.
                            item.SetDisabled();
                        }
                    }
                }

                var dbIndex = DBKeyHelper.GetDBIndex(Models[0].Accid);
                // Each account with a successful plan is refreshed once, however many of its rows
                // were sent.
                foreach (var item in accids.Distinct())
                {
                    PreviewItemData.RefreshLeftTree?.Invoke((int)EPlatform.TX, item);
                }

                // Recomputed once at the end, after every row has its final status.
                CheckStateHeaderRight();
            }
            catch (Exception ex)
            {
                L.Error("点击发布临时数据", ex);
            }

        }
        /// <summary>
        /// Uploads one image for the given style and account and returns the result of
        /// MaterialUploadHelper.UploadImage. Returns null for an empty path or when the upload
        /// throws, and the caller treats both as no image.
        /// </summary>
        public string GetImage(string image, int style, long accid)
        {
            try
            {
                if (string.IsNullOrEmpty(image))
                {
                    return null;
                }
                var info = MaterialUploadHelper.UploadImage(accid, image, style);
                return info;
            }
            catch (Exception ex)
            {
                L.Error("", ex);
                return null;
            }
        }
        /// <summary>
        /// 开始组上传的路径
        /// </summary>
        /// <param name="urls"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public ImagesType SetImageUrl(List<string> urls, int Width, int Height)
        {
            // Joins image URLs with ";" and tags the result by orientation. Returns null for an
            // empty list. A horizontal result reads indexes 0 to 5 and a vertical one reads 0 to
            // 11, so the list must hold at least 6 or 12 entries. The caller always passes 12.
            if (urls.Count == 0)
                return null;
            ImagesType images = new ImagesType();

            // Only width greater than height gives type 1. Square and taller images give type 2.
            if (Width > Height)
            {
                images.imageType = 1;
                // Empty entries are skipped. Starting from null, ["a", null, "c"] gives "a;c". If
                // the first entry is empty, the result starts with ";", because concatenating null
                // with a string treats null as empty.
                if (!string.IsNullOrEmpty(urls[0]))
                    images.imageUrl = urls[0];
                if (!string.IsNullOrEmpty(urls[1]))
                    images.imageUrl += ";" + urls[1];
                if (!string.IsNullOrEmpty(urls[2]))
                    images.imageUrl += ";" + urls[2];

                if (!string.IsNullOrEmpty(urls[3]))
                    images.imageUrl += ";" + urls[3];

                if (!string.IsNullOrEmpty(urls[4]))
                    images.imageUrl += ";" + urls[4];
                if (!string.IsNullOrEmpty(urls[5]))
                    images.imageUrl += ";" + urls[5];

            }
            else
            {
                // The vertical case joins up to twelve entries, while the horizontal case joins at
                // most six.
                images.imageType = 2;
                if (!string.IsNullOrEmpty(urls[0]))
                    images.imageUrl = urls[0];
                if (!string.IsNullOrEmpty(urls[1]))
                    images.imageUrl += ";" + urls[1];
                if (!string.IsNullOrEmpty(urls[2]))
                    images.imageUrl += ";" + urls[2];

                if (!string.IsNullOrEmpty(urls[3]))
                    images.imageUrl += ";" + urls[3];

                if (!string.IsNullOrEmpty(urls[4]))
                    images.imageUrl += ";" + urls[4];
                if (!string.IsNullOrEmpty(urls[5]))
                    images.imageUrl += ";" + urls[5];
                if (!string.IsNullOrEmpty(urls[6]))
                    images.imageUrl += ";" + urls[6];
                if (!string.IsNullOrEmpty(urls[7]))
                    images.imageUrl += ";" + urls[7];
                if (!string.IsNullOrEmpty(urls[8]))
                    images.imageUrl += ";" + urls[8];
                if (!string.IsNullOrEmpty(urls[9]))
                    images.imageUrl += ";" + urls[9];
                if (!string.IsNullOrEmpty(urls[10]))
                    images.imageUrl += ";" + urls[10];
                if (!string.IsNullOrEmpty(urls[11]))
                    images.imageUrl += ";" + urls[11];
            }
            return images;
        }


        #endregion
        #region 目录
        /// <summary>
        /// Replaces the rows with the caller's list, keeping its reference, then updates the header
        /// summary and reloads the grid. Later edits and deletes change this same list.
        /// </summary>
        public void SetDataSource(List<SmartCreatePreviewItemModel> aModels)
        {
            try
            {
                // A null list gives a true header summary here, but the grid refresh that follows
                // calls Models.ToArray, which throws on null, and the catch logs it.
                Models = aModels;
                CheckStateHeaderRight();
                DataGrid_Import.ToRefreshData();
            }
            catch (Exception ex)
            {
                L.Error("", ex);
            }
        }
        /// <summary>
        /// Sets the context used by the strategy, audience and idea dialogs and by publishing. It
        /// must be called before any of them.
        /// </summary>
        public void SetLevel(ModelLevel modelLevel)
        {
            mLevel = modelLevel;
        }

        #endregion

        /// <summary>
        /// Builds a cell template in code: an outer TextBlock whose Tag is the whole row, holding a
        /// trimmed text bound to the column's property and an edit button. The button sends the
        /// column name to ClickEvent, and its visibility follows the row's MagicString.EditField
        /// property. Returns null if building throws.
        /// </summary>
        private DataTemplate GetTemplateText(string binder)
        {
            try
            {
                DataTemplate dataTemplate = new DataTemplate();

                FrameworkElementFactory ioTextBlock = new FrameworkElementFactory(typeof(TextBlock));
                // A Binding with no path binds to the row object itself, so the outer Tag holds
                // the whole row.
                Binding toolTipBinding = new Binding();
                ioTextBlock.SetBinding(FrameworkElement.TagProperty, toolTipBinding);

                FrameworkElementFactory mainTextBlock = new FrameworkElementFactory(typeof(TextBlock));
                // One-way, so the cell only displays the value. Edits reach the row through the
                // dialogs, not through the cell.
                Binding textBinding = new Binding(binder) { Mode = BindingMode.OneWay };
                mainTextBlock.SetValue(TextBlock.MarginProperty, new Thickness(20, 0, 20, 0));
                // The inner text element is named after the bound property.
                mainTextBlock.SetValue(NameProperty, binder);
                mainTextBlock.SetBinding(TextBlock.TextProperty, textBinding);
                mainTextBlock.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                mainTextBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                ioTextBlock.AppendChild(mainTextBlock);

                FrameworkElementFactory buttonImage = new FrameworkElementFactory(typeof(JwButtonImage));
                buttonImage.SetValue(MarginProperty, new Thickness(0, 0, 4, 0));
                buttonImage.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Right);

                buttonImage.SetValue(JwButtonImage.ImageProperty, this.Resources["DataGridHeaderEditImage_Import"] as BitmapImage);
                buttonImage.SetValue(TextBlock.TagProperty, binder);
                // The button's Tag is the column name, which JwButtonImage_Click passes to
                // ClickEvent. The handler is attached on the factory, so every generated cell gets
                // it.
                buttonImage.AddHandler(Button.ClickEvent, new RoutedEventHandler(JwButtonImage_Click), false);

                // The button's Visibility is bound to the row property named by
                // MagicString.EditField, so each row decides whether its edit button shows.
                Binding visiableBinding = new Binding(MagicString.EditField) { Mode = BindingMode.OneWay };
                buttonImage.SetBinding(TextBlock.VisibilityProperty, visiableBinding);

                ioTextBlock.AppendChild(buttonImage);

                // The outer TextBlock is the root of the template, with the text and the button as
                // its children.
                dataTemplate.VisualTree = ioTextBlock;
                return dataTemplate;
            }
            catch (Exception ex)
            {
                L.Error("", ex);
                return null;
            }

        }

        #endregion

    }
}
