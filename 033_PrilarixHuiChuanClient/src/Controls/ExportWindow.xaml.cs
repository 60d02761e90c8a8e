/*
 * Builds a popup that collects export options, checks them and packs them into an
 * ExportSelectModel, then asks for a save path and runs the export on a background thread. The
 * options are the selected ID tree, the structure level, whether to include IDs, the file type and
 * the content types. InitControl wires the combo boxes and the group box so that each choice
 * toggles hint labels and the delivery-mode group. GetValue, also reached through ResultFilter,
 * reads the controls and calls InitParameter to turn the ticked content into ELocalMateriayType
 * values, storing the outcome in the shared Result. The submit handler reads that Result and the
 * _FileType that GetValue wrote, so GetValue must run before submit for the save dialog to get the
 * right filter and for there to be data to export.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Export;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ResultFail = Prilarix.ExControl.ResultFail;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ExportWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ExportWindow : UserControlPopup, IResultFilter<ExportSelectModel>
    {
        /// <summary>
        /// Supplies the selected IDs as a two-level dictionary of lists; GetValue invokes it on
        /// every call, and if it is unset or returns an empty dictionary the export fails with a
        /// prompt to select something.
        /// </summary>
        public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectId;

        #region 变量

        /// <summary>
        /// 选中的日期类型
        /// </summary>
        private List<EExportDateType> _SelectedDateTypes = new List<EExportDateType>();
        /// <summary>
        /// Holds date types that need no explicit selection; InitParameter merges it ahead of
        /// _SelectedDateTypes, and choosing the single-account structure clears both lists.
        /// </summary>
        private List<EExportDateType> _notDateTypes = new List<EExportDateType>();

        /// <summary>
        /// 文件类型
        /// </summary>
        private EExportFileType _FileType;
        private EExportSelectType exportSelectType = EExportSelectType.单个计划;
        private int _selectPlanCount;
        private int _selectUnitCount;
        /// <summary>
        /// Defines both the items and their order in the delivery-mode combo box; each item's key
        /// is the enum's integer value, which InitParameter casts back to ELocalMateriayType.
        /// </summary>
        private List<ELocalMateriayType> detailType = new()
        {
            ELocalMateriayType.优质创意,
            ELocalMateriayType.批量删除词或添加否定词表格, ELocalMateriayType.根据创意分类添加代码到后台表格,
            ELocalMateriayType.批量做计划报告, ELocalMateriayType.移动意向词添加到计划单元导入表格,
            ELocalMateriayType.批量删除词或复制词表格, ELocalMateriayType.根据关键词分类添加代码到后台表格,
            ELocalMateriayType.批量移动词表格, ELocalMateriayType.投放区域表格,
            ELocalMateriayType.批量做账户报告, ELocalMateriayType.批量筛词导出表格,
            ELocalMateriayType.批量做单元报告, ELocalMateriayType.历史以重分配关联词, ELocalMateriayType.A类型计划报告复制计划表格,
            ELocalMateriayType.批量做计划单元指定数据报告, ELocalMateriayType.直播间优质创意,
            ELocalMateriayType.批量做地区出价报告, ELocalMateriayType.复制逻辑词导出, ELocalMateriayType.批量做投放区域报告,
            ELocalMateriayType.B类型计划报告复制计划表格, ELocalMateriayType.B类型计划报告复制计划带单元表格,
            ELocalMateriayType.D类型计划报告复制计划带单元和词表格, ELocalMateriayType.C类型计划报告复制计划表格,
            ELocalMateriayType.批量添加B类型创意,
            ELocalMateriayType.D类型计划报告复制计划带单元表格, ELocalMateriayType.D类型计划报告复制计划带单元和词和创意表格,
            ELocalMateriayType.A类型计划报告复制计划带单元和词和创意表格
        };


        #endregion

        /// <summary>
        /// One Result instance is reused for every submit: GetValue writes its failures or data
        /// here and the submit handler reads it back, so its state carries over between attempts
        /// until GetValue runs again.
        /// </summary>
        public Result<ExportSelectModel> Result { get; private set; } = new Result<ExportSelectModel>();

        public ExportWindow()
        {

            // InitializeComponent must run first because InitControl uses the named controls it
            // creates.
            InitializeComponent();
            InitControl();

        }

        private void InitControl()
        {
            // The structure list starts on the single-plan level, so the single-plan hint label is
            // the one that matches the initial state.
            JwComboBox_ExportStructure.SetDataSource(CommonDataSource.GetPlanStructureDateSources(false));
            JwComboBox_ExportStructure.SetSelectedByKey(((int)EExportSelectType.单个计划).ToString());
            JwComboBox_ExportStructure.Selected += (JwComboBoxItem item) =>
            {
                try
                {
                    if (item == null) return;
                    var value = (EExportSelectType)item.Key.ToInt();
                    // The group box text is reset before the switch so that leaving the account
                    // level restores the generic prompt; only the account case replaces it.
                    JwGroupBox_Plaform.ItemsText = "请选择账户层级";

                    switch (value)
                    {
                        case EExportSelectType.单个账户:
                            LabelForAll.Visibility = Visibility.Hidden;
                            LabelForAccount.Visibility = Visibility.Visible;
                            LabelForBasic.Visibility = Visibility.Hidden;
                            JwGroupBox_Plaform.ItemsText = "账户无日期层级导出方式(请在计划结构界面选择具体日期再导出)";
                            // The account level has no date breakdown, so both date-type lists are
                            // emptied and contribute nothing to InitParameter afterwards.
                            _notDateTypes.Clear();
                            _SelectedDateTypes.Clear();
                            break;

                        case EExportSelectType.单个计划:
                            LabelForAll.Visibility = Visibility.Visible;
                            LabelForBasic.Visibility = Visibility.Hidden;
                            LabelForAccount.Visibility = Visibility.Hidden;
                            break;

                        default:
                            LabelForAll.Visibility = Visibility.Hidden;
                            LabelForAccount.Visibility = Visibility.Hidden;
                            LabelForBasic.Visibility = Visibility.Visible;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    LogService.log.Error("执行JwComboBox_ExportStructure_Selected发生异常", ex);
                }
            };

            //导出文件类型
            JwComboBox_ExportType.SetDataSource(CommonDataSource.GetExportFileTypeDateSources());
            JwComboBox_ExportType.SetSelectedByKey(((int)EExportSelectType.单个计划).ToString());
            JwComboBox_ExportType.Selected += (JwComboBoxItem item) =>
            {
                try
                {
                    if (item == null) return;
                    // Unlike the structure handler, this reads the item's Value rather than its
                    // Key; a value of 0 shows the CSV hint and any other value shows the other
                    // format's hint.
                    if (item.Value.ToInt() == 0)
                    {
                        LabelForCSV.Visibility = Visibility.Visible;
                        LabelForJBK.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        LabelForCSV.Visibility = Visibility.Hidden;
                        LabelForJBK.Visibility = Visibility.Visible;
                    }
                }
                catch (Exception ex)
                {
                    LogService.log.Error("执行JwComboBox_ExportType_Selected发生异常", ex);
                }
            };

            //投放方式下来框
            JwComboBox_SeniorIdeaType.SetDataSource(GetSeniorIdeaTypeSource());

            //平台 JwGroupBox  选中结果为0条时候设置
            JwGroupBox_Plaform.Selecting += (a, b) =>
            {
                try
                {
                    // Ignores selection changes made while the mouse is not over the group box, so
                    // the delivery-mode group is toggled only by pointer interaction.
                    if (!JwGroupBox_Plaform.IsMouseOver)
                        return true;
                    // If the first list contains the feedback-data entry, the delivery-mode group
                    // is shown; if the second list contains it, the group is hidden. When both
                    // contain it, the hide runs last and wins.
                    if (a.Count > 0)
                    {
                        if (a.Exists(KeyValue => KeyValue.Value.Equals("信息流回传数据")))
                        {
                            this.JwGroupBox_SeniorIdeaType.Visibility = Visibility.Visible;
                        }
                    }

                    if (b.Count > 0)
                    {
                        if (b.Exists(KeyValue => KeyValue.Value.Equals("信息流回传数据")))
                        {
                            this.JwGroupBox_SeniorIdeaType.Visibility = Visibility.Hidden;
                        }
                    }
                    // Returns true on every path, including after a logged exception, so this
                    // handler never blocks the selection change.
                    return true;
                }
                catch (Exception ex)
                {
                    LogService.log.Error("执行JwGroupBox_Plaform_Selecting发生异常", ex);
                    return true;
                }
            };

            RefreshDateType();
            RefreshNotDateType();

            this.SetButton(ButtonType.Submit, "搜索导出");

            //导出功能的入口
            this.ClickSubmit += (ButtonType buttonType, UserControlPopup control) =>
            {
                try
                {
                    var result = this.Result;
                    // Depends on GetValue having already filled Result: a failure state is
                    // returned as-is, and a success without data is turned into a failure before
                    // any dialog opens.
                    if (result.State != ResultState.Success)
                        return result;

                    if (result.Data == null)
                        return this.Result.Fail("选择为空，数据导出失败");

                    var exportData = result.Data;

                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.InitialDirectory = AppConfig.Method.GetExportPathEvent();
                    // The default name combines a fixed prefix with a second-resolution timestamp,
                    // for example the prefix followed by _2024-01-31_142530, so repeated exports
                    // rarely collide.
                    sfd.FileName = $"搜索导出_{DateTime.Now:yyyy-MM-dd_HHmmss}";
                    sfd.DefaultExt = ".zip";
                    sfd.Filter = "压缩文件(.zip)|*.zip";

                    // _FileType comes from the last GetValue call; CSV gets a .csv filter and
                    // every other file type keeps the .zip default.
                    if (this._FileType == EExportFileType.CSV)
                    {
                        sfd.DefaultExt = ".csv";
                        sfd.Filter = "CSV文件(.csv)|*.csv";
                    }

                    // Cancelling the dialog skips the export but still returns the successful
                    // result.
                    if (sfd.ShowDialog() == true)
                    {
                        //添加路径
                        exportData.FilePath = sfd.FileName;

                        // The export runs on the thread pool so the UI stays responsive; the
                        // result is returned before the export finishes, and exceptions thrown
                        // inside that work are not caught by this try block.
                        ThreadPoolHelper.Work(() =>
                        {
                            ImportExportManager.ExcuteExportDataForLocalCSV(exportData);
                        }, "");

                    }
                    return result;
                }
                catch (Exception ex)
                {
                    LogService.log.Error("导出失败", ex);
                    return this.Result.Fail(ex.Message);
                }
            };

        }

        #region 投放方式相关

        private IEnumerable<JwComboBoxItem> GetSeniorIdeaTypeSource()
        {
            try
            {
                List<JwComboBoxItem> JwCombo = new List<JwComboBoxItem>();

                foreach (var item in detailType)
                {

                    // Each item uses the enum's integer value as its key and the value returned by
                    // GetAttachBinderData as its display data.
                    JwCombo.Add(new JwComboBoxItem(new KeyValueItem((int)item, item.GetAttachBinderData(), null), null));

                }
                return JwCombo;
            }
            catch (Exception ex)
            {
                LogService.log.Error("获取GetSeniorIdeaTypeSource.Message", ex);
                // Returning null on failure leaves the combo box without a data source instead of
                // propagating the exception.
                return null;
            }

        }

        private System.Nullable<EExportDateType> GetSelectDateType(string dateType)
        {
            try
            {
                System.Nullable<EExportDateType> res = null;
                // Returns null when the name is not a member of EExportDateType. A null argument
                // makes Enum.IsDefined throw, which is caught and also yields null.
                if (Enum.IsDefined(typeof(EExportDateType), dateType.ToString()))
                    res = (EExportDateType)Enum.Parse(typeof(EExportDateType), dateType);
                return res;
            }
            catch (Exception ex)
            {
                LogService.log.Error("获取日期类型GetSelectDateType.Message", ex);
                return null;
            }
        }

        private bool TryGetDetailType(string name, out ELocalMateriayType eLocal)
        {
            // eLocal gets 0 first because an out parameter must be assigned on the exception path
            // too.
            eLocal = 0;
            try
            {
                // Maps an export date type onto the content type of the same name; names with no
                // matching member throw, are logged, and make the caller skip that entry.
                eLocal = (ELocalMateriayType)Enum.Parse(typeof(ELocalMateriayType), name);
                return true;
            }
            catch (Exception ex)
            {
                LogService.log.Error("发生异常TryGetDetailType", ex);
                return false;
            }

        }
        #endregion

        #region 优化发送数据请求量

        /// <summary>
        ///     刷新选中的日期类型
        /// </summary>
        private void RefreshDateType()
        {
            try
            {
                if (_SelectedDateTypes == null)
                {
                    _SelectedDateTypes = new List<EExportDateType>();
                }
                // The list is cleared on every refresh, so its contents always start from empty
                // before being passed on.
                this._SelectedDateTypes.Clear();

                Show平台按钮(_SelectedDateTypes);

            }
            catch (Exception ex)
            {

                LogService.log.Error("发生异常RefreshDateType", ex);
            }


        }

        /// <summary>
        ///     刷新不需要选中的日期类型
        /// </summary>
        private void RefreshNotDateType()
        {
            try
            {
                if (_notDateTypes == null)
                {
                    _notDateTypes = new List<EExportDateType>();
                }

                // Like RefreshDateType, this empties the list before passing it on, so earlier
                // entries never survive a refresh.
                this._notDateTypes.Clear();

                Show平台按钮(_notDateTypes);
            }
            catch (Exception ex)
            {

                LogService.log.Error("发生异常RefreshNotDateType", ex);
            }

        }

        #endregion

        #region 验证、捕获参数

        public override IResult ResultFilter()
        {
            // Validation on the popup's result path is the same GetValue used for export, so both
            // paths see identical checks and the same side effects on Result and _FileType.
            return GetValue();
        }

        /// <summary>
        ///点击搜索导出后，进行提交所选条件信息校验，并赋值给ExportSelectModel类
        /// </summary>
        /// <returns></returns>
        public Result<ExportSelectModel> GetValue()
        {
            ExportSelectModel exportSelectModel = new ExportSelectModel();

            //选中计划ID
            exportSelectModel.SelectPlanIds = this.GetSelectId?.Invoke();
            if (exportSelectModel.SelectPlanIds == null || exportSelectModel.SelectPlanIds.Count == 0)
            {
                return this.Result.Fail("请选择计划、账户或其他层级");
            }

            //导出结构
            exportSelectModel.ExportType = (EExportSelectType)JwComboBox_ExportStructure.GetSelectedKey<int>();

            //添加ID

            exportSelectModel.NeedID = this.JwCheckBox_WitchID.IsChecked== true;

            //文件类型
            exportSelectModel.FileType = (EExportFileType)JwComboBox_ExportType.GetSelectedKey<int>();
            // Stored so the submit handler can choose the save-dialog filter without reading the
            // combo box again.
            this._FileType = exportSelectModel.FileType;

            //导出内容
            this.Result.Fail(Array.Empty<ResultFail>());
            List<ELocalMateriayType> dataTypes = InitParameter();

            // A recorded failure, such as feedback data chosen with no delivery mode, replaces the
            // specific message with a general mismatch message.
            if (this.Result.Fails != null && this.Result.Fails.Length > 0)
            {
                return this.Result.Fail("由于选中的导出层级与选择的导出内容不匹配");
            }
            exportSelectModel.DataTypes = dataTypes;

            // A null list, which InitParameter returns after an exception, is reported the same
            // way as an empty selection.
            if (exportSelectModel.DataTypes == null || exportSelectModel.DataTypes.Count == 0)
            {
                return this.Result.Fail("请选择导出内容");
            }

            return this.Result.Success(exportSelectModel);
        }

        private List<ELocalMateriayType> InitParameter()
        {

            try
            {
                List<EExportDateType> list = new();
                list.AddRange(_notDateTypes);
                list.AddRange(_SelectedDateTypes);

                // These checks match exact display strings from the group box, so renaming an
                // entry in its source stops it from being picked up here.
                List<string> vlaue = JwGroupBox_Plaform.GetSelectedValues<string>();

                if (vlaue.Contains("频道号"))
                    list.Add(EExportDateType.频道号);

                if (vlaue.Contains("直播间ID"))
                    list.Add(EExportDateType.直播间ID);

                if (vlaue.Contains("抖音号"))
                    list.Add(EExportDateType.抖音号);

                // Any non-empty selection also pulls in the customer-source and lead-component-ID
                // columns. For example, ticking only the Douyin-number entry gives the list Douyin
                // number, customer source and lead component ID before sorting.
                if (list.Count > 0)
                {
                    if (!list.Contains(EExportDateType.客户来源))
                        list.Add(EExportDateType.客户来源);
                    if (!list.Contains(EExportDateType.线索组件ID))
                        list.Add(EExportDateType.线索组件ID);
                }

                // The DPA hook entry adds the same two columns even when nothing else is ticked,
                // and the feedback-data entry adds only the lead-component ID; the Contains checks
                // prevent duplicates.
                if (vlaue.Contains("DPA钩子活动信息回传详情"))
                {
                    if (!list.Contains(EExportDateType.客户来源))
                        list.Add(EExportDateType.客户来源);
                    if (!list.Contains(EExportDateType.线索组件ID))
                        list.Add(EExportDateType.线索组件ID);
                }

                if (vlaue.Contains("回传数据"))
                {
                    if (!list.Contains(EExportDateType.线索组件ID))
                        list.Add(EExportDateType.线索组件ID);
                }

                // Sorting by the enum's underlying values makes the output order follow the enum
                // declaration rather than the click order.
                list.Sort();

                List<ELocalMateriayType> dataCSV = new();
                foreach (var item in list)
                {
                    var option = TryGetDetailType(item.ToString(), out var data);

                    // The feedback-data entry is not mapped by name; it expands into every
                    // delivery mode ticked in the combo box. With no ticked mode a failure is
                    // recorded, and a later pass with modes resets the failures again.
                    if (item.ToString().Equals("信息流回传数据"))
                    {
                        var IdeaType = JwComboBox_SeniorIdeaType.GetSelectedKeys<int>();

                        if (IdeaType == null || IdeaType.Count == 0)
                        {

                            Result.Fail("回传导出导出，请选择投放方式");
                        }
                        else
                        {
                            Result.Fail(Array.Empty<ResultFail>());
                        }

                        var data1 = IdeaType.ConvertAll(type => (ELocalMateriayType)type);

                        dataCSV.AddRange(data1);
                        continue;

                    }
                    if (!option)
                        continue;

                    dataCSV.Add(data);
                }

                // When both the team and the creative entries are present, their positions are
                // swapped so that creative comes first. For example, [team, plan, creative]
                // becomes [creative, plan, team].
                if (dataCSV.Contains(ELocalMateriayType.团队) && dataCSV.Contains(ELocalMateriayType.创意))
                {
                    var index1 = dataCSV.FindIndex((a) => a == ELocalMateriayType.团队);
                    var index2 = dataCSV.FindIndex((a) => a == ELocalMateriayType.创意);
                    dataCSV[index1] = ELocalMateriayType.创意;
                    dataCSV[index2] = ELocalMateriayType.团队;
                }
                return dataCSV;
            }
            catch (Exception ex)
            {
                // On any exception the method returns null, which GetValue reports as no export
                // content selected.
                LogService.log.Error("获取导出内容出现问题", ex);
                return null;
            }
        }

        public void SetValue(ExportSelectModel data)
        {
        }

        #endregion
        #region 根据导出类型显示不同的平台按钮

        private void Show平台按钮(List<EExportDateType> supportTypes)
        {
        }


        #endregion

    }
}
