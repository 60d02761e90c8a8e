/*
 * Builds the settings for an export popup and, on submit, asks for a target file and starts the
 * export in the background. The two combo boxes choose the export structure and the file type.
 * Their Selected handlers switch label visibility, toggle visibility and the two lists of selected
 * data types. GetValue, reached through ResultFilter, packs the selected group ids, the combo
 * keys, the ID check box and the merged data types into an ExportSelectModel. The submit handler
 * reads Result, shows a SaveFileDialog and passes the model with its file path to
 * ImportExportManager.Export on a worker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Export;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using System.Windows;
using Microsoft.Win32;
using EResultState = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class ExportWindow : UserControlPopup, IResultFilter<ExportSelectModel>
    {
        /// <summary>
        /// Data types picked from the basic set; each entry is an EExportDateType whose name also
        /// exists in EExportNormalType. It is emptied in account mode and refilled by LoadNormal.
        /// </summary>
        private List<EExportDateType> _Normal;
        /// <summary>
        /// Data types picked from the advanced set, built from EExportSeniorType names in the same
        /// way as _Normal.
        /// </summary>
        private List<EExportDateType> _Senior;
        /// <summary>
        /// Only JwComboBox_ExportType_Selected writes this; until it runs, the field keeps the
        /// enum's default value.
        /// </summary>
        private EExportFileType _ExportType;
        private EExportSelectType _Type;
        /// <summary>
        /// Supplies the ids chosen elsewhere as a nested dictionary keyed by long; GetValue fails
        /// when this is unassigned or returns an empty dictionary.
        /// </summary>
        public Func<System.Collections.Concurrent.ConcurrentDictionary<long, System.Collections.Concurrent.ConcurrentDictionary<long, List<long>>>> GetSelectId;
        /// <summary>
        /// Number of values in EExportNormalType, used as the denominator of the basic title and as
        /// the "all selected" test.
        /// </summary>
        private int NormalCount;
        private int SeniorCount;

        public ExportWindow()
        {
            _Normal = new List<EExportDateType>();
            _Senior = new List<EExportDateType>();
            _Type = EExportSelectType.Material;
            // Created before InitializeComponent so that Result is never null once the control
            // exists.
            Result = new Result<ExportSelectModel>();

            InitializeComponent();
            Init();
        }
        private void Init()
        {
            // Both combo boxes start on key "1"; their Selected handlers are attached only after
            // that, so neither handler runs for the initial selection.
            this.JwComboBox_ExportStructure.SetDataSource(CommonDataSource.GetExportType(false));
            this.JwComboBox_ExportStructure.SetSelectedByKey(new string[] { "1" });
            JwComboBox_ExportStructure.Selected += new Action<JwComboBoxItem>(JwComboBox_ExportStructure_Selected);

            this.JwComboBox_ExportType.SetDataSource(CommonDataSource.GetExportFileType());
            this.JwComboBox_ExportType.SetSelectedByKey(new string[] { "1" });
            JwComboBox_ExportType.Selected += new Action<JwComboBoxItem>(JwComboBox_ExportType_Selected);

            // Enum.GetValues counts every declared value, so the title shows a full count only
            // when each name also parses as EExportDateType.
            this.NormalCount = Enum.GetValues(typeof(EExportNormalType)).Length;
            this.SeniorCount = Enum.GetValues(typeof(EExportSeniorType)).Length;
            // Fills both lists with every available type, so the popup opens with everything
            // selected and both title toggles checked when all names match.
            this.LoadNormal();
            this.LoadSenior();

            this.SetButton(ButtonType.Submit, "导出");

            this.ClickSubmit += new ButtonClickEventHandler(ExportWindow_ClickSubmit);
        }

        /// <summary>
        /// Returns Result unchanged when its State is not Success. It fails when Data is null, and
        /// otherwise returns Result whether or not the user confirms the dialog.
        /// </summary>
        private IResult ExportWindow_ClickSubmit(ButtonType buttonType, UserControlPopup target)
        {
            try
            {
                var vResult = this.Result;
                if (vResult.State != EResultState.Success) return vResult;
                if (vResult.Data == null) return this.Result.Fail("数据为空");

                //保存文件
                var _Data = vResult.Data;
                SaveFileDialog vDialog = new SaveFileDialog();
                vDialog.InitialDirectory = AppConfig.Method.GetExportPathEvent();
                // The suggested name is "SEM_" followed by the current date in yyyyMMdd form; the
                // extension comes from the filter below.
                vDialog.FileName = "SEM_" + DateTime.Now.ToString("yyyyMMdd");
                // Only CSV and JBK set an extension and filter; any other value leaves the dialog
                // with its defaults.
                if (_ExportType == EExportFileType.CSV)
                {
                    vDialog.DefaultExt = ".csv";
                    vDialog.Filter = "csv文件(.csv)|*.csv";
                }
                if (_ExportType == EExportFileType.JBK)
                {
                    vDialog.DefaultExt = ".jbk";
                    vDialog.Filter = "jbk文件(.jbk)|*.jbk";
                }
                var vPopupResult = vDialog.ShowDialog();
                if (vPopupResult == true)
                {
                    // The path is written into the model held by Result, so the background export
                    // sees it.
                    _Data.FilePath = vDialog.FileName;
                    // Export runs on a worker and this method returns at once; exceptions thrown
                    // inside Export are not caught by the catch below.
                    ThreadPoolHelper.Work(() =>
                    {
                        ImportExportManager.Export(_Data);
                    }, "");
                }
                return vResult;
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("ExportWindowOnSubmit方法错误!", ex);
                return this.Result.Fail(ex.Message);
            }
        }

        private void JwComboBox_ExportType_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (obj == null) return;
                // The item key is a numeric string cast to EExportFileType. Any value other than
                // CSV takes the else branch and shows the JBK label.
                EExportFileType vSelectType = (EExportFileType)MyConvert.ToInt(obj.Key);
                _ExportType = vSelectType;
                if (vSelectType == EExportFileType.CSV)
                {
                    this.LabelForCSV.Visibility = System.Windows.Visibility.Visible;
                    this.LabelForJBK.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.LabelForCSV.Visibility = System.Windows.Visibility.Collapsed;
                    this.LabelForJBK.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("选择导出文件类型触发事件错误!", ex);
            }
        }

        /// <summary>
        /// Rebuilds _Normal from scratch and selects every basic type. For example, five
        /// EExportNormalType names of which four exist in EExportDateType give four entries and the
        /// title "(4/5)".
        /// </summary>
        private void LoadNormal()
        {
            try
            {
                // The list can only be null here if something else cleared the field, since the
                // constructor creates it.
                if (_Normal == null)
                {
                    _Normal = new List<EExportDateType>();
                }
                _Normal.Clear();
                var vNames = Enum.GetValues(typeof(EExportNormalType));
                foreach (var vName in vNames)
                {
                    // Matching is by enum name, not by numeric value, so a basic type is included
                    // only if EExportDateType declares the same name.
                    var vType = EnumParse(vName.ToString());
                    if (vType.HasValue)
                    {
                        _Normal.Add(vType.Value);
                    }
                }
                ReNormalTitle();
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("加载初级数据选择器错误!", ex);
            }
        }
        /// <summary>
        /// Same steps as LoadNormal, applied to EExportSeniorType, _Senior and the advanced title.
        /// </summary>
        private void LoadSenior()
        {
            try
            {
                if (_Senior == null)
                {
                    _Senior = new List<EExportDateType>();
                }
                _Senior.Clear();
                var vNames = Enum.GetValues(typeof(EExportSeniorType));
                foreach (var vName in vNames)
                {
                    var vType = EnumParse(vName.ToString());
                    if (vType.HasValue)
                    {
                        _Senior.Add(vType.Value);
                    }
                }
                ReSeniorTitle();
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("加载高级数据选择器错误!", ex);
            }
        }

        /// <summary>
        /// Switches the form between material, account and other structures. The Material and
        /// default branches restore everything through RestoreSelection, while Account narrows the
        /// choice.
        /// </summary>
        private void JwComboBox_ExportStructure_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (obj == null) return;
                EExportSelectType vSelectType = (EExportSelectType)MyConvert.ToInt(obj.Key);
                #region 设置选项和数据
                // Sets the default caption before the switch; only the Account branch changes it.
                this.JwGroupBox_Plaform.ItemsText = "物料类型：";
                switch (vSelectType)
                {
                    case EExportSelectType.Material:
                        {
                            this.JwGroupBox_Plaform.ItemsText = "物料类型：";
                            LabelForAll.Visibility = Visibility.Visible;
                            LabelForBasic.Visibility = Visibility.Collapsed;
                            LabelForAccount.Visibility = Visibility.Collapsed;
                            RestoreSelection();
                        }; break;
                    case EExportSelectType.Account:
                        {
                            this.JwGroupBox_Plaform.ItemsText = "导出类型：";
                            LabelForAll.Visibility = Visibility.Collapsed;
                            LabelForAccount.Visibility = Visibility.Visible;
                            LabelForBasic.Visibility = Visibility.Collapsed;
                            // In account mode only the parent and promotion-parameter toggles stay
                            // visible and are forced on. Every other toggle in Panel_Normal is
                            // unchecked and hidden.
                            foreach (var vBtn in this.Panel_Normal.Children)
                            {
                                if (vBtn is JwButtonToggle)
                                {
                                    var tButton = vBtn as JwButtonToggle;
                                    if (tButton.Name.Equals("JwButtonToggle_CheckParent") || tButton.Name.Equals("JwButtonToggle_CheckPromotionParams"))
                                    {
                                        tButton.IsChecked = true;
                                    }
                                    else
                                    {
                                        tButton.IsChecked = false;
                                        tButton.Visibility = Visibility.Collapsed;
                                    }
                                }
                            }
                            this.JwButtonToggle_ExpandIdea.Visibility = Visibility.Collapsed;
                            this.JwButtonToggle_SeniorIdea.Visibility = Visibility.Collapsed;
                            // Emptying both lists means GetDataTypes adds nothing from them. The
                            // titles are not refreshed here, so their text keeps the previous
                            // counts.
                            _Senior.Clear();
                            _Normal.Clear();
                        }; break;
                    default:
                        {
                            LabelForAll.Visibility = Visibility.Collapsed;
                            LabelForAccount.Visibility = Visibility.Collapsed;
                            LabelForBasic.Visibility = Visibility.Visible;
                            this.JwGroupBox_Plaform.ItemsText = "物料类型：";
                            RestoreSelection();
                        }; break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("选择导出类型触发事件错误!", ex);
            }
        }
        /// <summary>
        /// Makes every toggle in Panel_Normal visible and reloads both lists, which selects all
        /// types again. It does not re-check toggles that account mode unchecked.
        /// </summary>
        private void RestoreSelection()
        {
            foreach (var vBtn in this.Panel_Normal.Children)
            {
                if (vBtn is JwButtonToggle tButton)
                {
                    tButton.Visibility = Visibility.Visible;
                }
            }
            this.JwButtonToggle_ExpandIdea.Visibility = Visibility.Visible;
            this.JwButtonToggle_SeniorIdea.Visibility = Visibility.Visible;
            this.LoadNormal();
            this.LoadSenior();
        }
        /// <summary>
        /// Returns the EExportDateType with exactly this name, or null when no such name is
        /// declared. Enum.IsDefined compares names case-sensitively, so "idea" would not match
        /// "Idea".
        /// </summary>
        private EExportDateType? EnumParse(string value)
        {
            try
            {
                EExportDateType? vData = null;
                var vType = typeof(EExportDateType);
                if (Enum.IsDefined(vType, value.ToString()))
                {
                    vData = (EExportDateType)Enum.Parse(vType, value);
                }
                return vData;
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("初级类型解析错误!", ex);
                return null;
            }
        }
        /// <summary>
        /// Converts an EExportDateType name to ELocalMateriayType. On an unknown name, Enum.Parse
        /// throws; the error is logged, false is returned and vEnumData stays Unknow.
        /// </summary>
        private bool EnumParse(string value, out ELocalMateriayType vEnumData)
        {
            vEnumData = ELocalMateriayType.Unknow;
            try
            {
                vEnumData = (ELocalMateriayType)Enum.Parse(typeof(ELocalMateriayType), value);
                return true;
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("高级类型解析错误!", ex);
                return false;
            }
        }
        /// <summary>
        /// Shows "selected/total" on the basic toggle and checks it only when every basic type is
        /// selected; a null or empty list counts as 0.
        /// </summary>
        private void ReNormalTitle()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    int cnt = 0;
                    if (_Normal != null && _Normal.Count > 0)
                    {
                        cnt = _Normal.Count;
                    }

                    this.JwButtonToggle_ExpandIdea.Content = "初级数据(" + cnt.ToString() + "/" + NormalCount.ToString() + ")";

                    if (cnt == NormalCount)
                    {
                        this.JwButtonToggle_ExpandIdea.IsChecked = true;
                    }
                    else
                    {
                        this.JwButtonToggle_ExpandIdea.IsChecked = false;
                    }
                });
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("ReNormalTitle方法错误!", ex);
            }
        }
        /// <summary>
        /// Same as ReNormalTitle for the advanced list and SeniorCount.
        /// </summary>
        private void ReSeniorTitle()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    int cnt = 0;
                    if (_Senior != null && _Senior.Count > 0)
                    {
                        cnt = _Senior.Count;
                    }

                    this.JwButtonToggle_SeniorIdea.Content = "高级数据(" + cnt.ToString() + "/" + SeniorCount.ToString() + ")";

                    if (cnt == SeniorCount)
                    {
                        this.JwButtonToggle_SeniorIdea.IsChecked = true;
                    }
                    else
                    {
                        this.JwButtonToggle_SeniorIdea.IsChecked = false;
                    }
                });
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("ReNormalTitle方法错误!", ex);
            }
        }
        public Result<ExportSelectModel> Result { get; private set; }
        /// <summary>
        /// The popup result is always whatever GetValue builds from the current control state.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Fails first on missing or empty group ids. The other fields are read only after that,
        /// straight from the controls.
        /// </summary>
        public Result<ExportSelectModel> GetValue()
        {
            var vData = new ExportSelectModel();
            vData.SelectGroupIds = GetSelectId?.Invoke();
            if (vData.SelectGroupIds == null || vData.SelectGroupIds.Count == 0)
            {
                return this.Result.Fail("请选择要导出的数据!");
            }

            // Both combo keys are read as int and cast, so they must be values of the target
            // enums.
            vData.ExportType = (EExportSelectType)JwComboBox_ExportStructure.GetSelectedKey<int>();
            vData.NeedID = JwCheckBox_WitchID.IsChecked == true;
            vData.FileType = (EExportFileType)JwComboBox_ExportType.GetSelectedKey<int>();
            // DataTypes is null when GetDataTypes logs an exception, yet the result is still
            // reported as a success.
            vData.DataTypes = GetDataTypes();

            return this.Result.Success(vData);
        }
        /// <summary>
        /// Merges the advanced and basic lists with the Idea and Keyword toggles. It adds the
        /// parent types the selection needs, sorts by enum value and converts each entry by name to
        /// ELocalMateriayType.
        /// </summary>
        private List<ELocalMateriayType> GetDataTypes()
        {
            try
            {
                List<EExportDateType> vTempTypes = new List<EExportDateType>();
                vTempTypes.AddRange(_Senior);
                vTempTypes.AddRange(_Normal);

                // Selected values are compared by their string form against toggle names, so
                // renaming a toggle in XAML breaks the match.
                var vAllTypes = JwGroupBox_Plaform.GetSelectedValues();
                if (vAllTypes.Exists(p => p.ToString() == "JwButtonToggle_CheckIdea"))
                {
                    vTempTypes.Add(EExportDateType.Idea);
                }
                if (vAllTypes.Exists(p => p.ToString() == "JwButtonToggle_CheckKeyword"))
                {
                    vTempTypes.Add(EExportDateType.Keyword);
                }
                // Any selected type also pulls in Plan and Group. For example, Keyword alone
                // becomes Keyword, Plan and Group before sorting.
                if (vTempTypes.Count > 0)
                {
                    if (!vTempTypes.Contains(EExportDateType.Plan))
                    {
                        vTempTypes.Add(EExportDateType.Plan);
                    }
                    if (!vTempTypes.Contains(EExportDateType.Group))
                    {
                        vTempTypes.Add(EExportDateType.Group);
                    }
                }
                //检查是否避免重复
                if (vAllTypes.Exists(p => p.ToString() == "JwButtonToggle_CheckParent"))
                {
                    if (!vTempTypes.Contains(EExportDateType.Plan))
                    {
                        vTempTypes.Add(EExportDateType.Plan);
                    }
                    if (!vTempTypes.Contains(EExportDateType.Group))
                    {
                        vTempTypes.Add(EExportDateType.Group);
                    }
                }
                // Promotion parameters need only Plan, so in account mode with just this toggle on
                // the list is Plan alone.
                if (vAllTypes.Exists(p => p.ToString() == "JwButtonToggle_CheckPromotionParams"))
                {
                    if (!vTempTypes.Contains(EExportDateType.Plan))
                    {
                        vTempTypes.Add(EExportDateType.Plan);
                    }
                }
                //创意/关键词——>推广计划——>推广组（顺序）
                vTempTypes.Sort();

                List<ELocalMateriayType> vResultTypes = new List<ELocalMateriayType>();
                foreach (var vType in vTempTypes)
                {
                    // Names with no counterpart in ELocalMateriayType are dropped, and each
                    // failure is logged.
                    if (EnumParse(vType.ToString(), out ELocalMateriayType vEnumData))
                    {
                        vResultTypes.Add(vEnumData);
                    }
                }
                // When both are present, the first Plat_Keyword and the first Plat_Idea swap
                // places. For example, [Plat_Keyword, Plat_Idea, Plan] becomes [Plat_Idea,
                // Plat_Keyword, Plan], and the swap reverses whichever order the sort produced.
                if (vResultTypes.Contains(ELocalMateriayType.Plat_Keyword) && vResultTypes.Contains(ELocalMateriayType.Plat_Idea))
                {
                    var f = vResultTypes.FindIndex(p => p == ELocalMateriayType.Plat_Keyword);
                    var i = vResultTypes.FindIndex(p => p == ELocalMateriayType.Plat_Idea);
                    vResultTypes[f] = ELocalMateriayType.Plat_Idea;
                    vResultTypes[i] = ELocalMateriayType.Plat_Keyword;
                }
               

                return vResultTypes;
            }
            catch (Exception ex)
            {
                MyLogger.Log.Error("GetDataTypes方法错误!", ex);
                return null;
            }
        }

        public void SetValue(ExportSelectModel data)
        {
        }
    }
}
