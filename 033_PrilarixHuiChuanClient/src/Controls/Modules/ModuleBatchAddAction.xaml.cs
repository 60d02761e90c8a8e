/*
 * Hosts the batch-add popup for one material type. SetType records the material type, tree type
 * and plan-add type, wires the embedded BatchEdit control's callbacks to the handlers here, and
 * initialises BatchEdit with titles, storage headers and the empty-tree text. SetType has to run
 * before BatchEdit raises any of those callbacks, because every handler reads the fields it sets.
 * BatchEdit gets rows along three paths: a CSV file turned into split-character text, copied grid
 * rows pasted through per-type business classes, and a template CSV built from the same field list
 * the import reads. On submit, GetValue pulls BatchEdit's content, which is tagged with the
 * optimisation target and delivery mode and passed to BatchAddManager.BatchAdd.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Bll.SEMSeniorCreative;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using AccountExportHelper = Prilarix.HuiChuan.Client.ImportExport.Export.AccountExportHelper;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleBatchAddAction.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBatchAddAction : UserControlPopup, IResultFilter<BatchEditSelectInfo>
    {
        /// <summary>
        /// Material type chosen in SetType. It picks the field lists and the paste branch, sets the
        /// type a copied model must match in IsCanPaste, and is the target of
        /// BatchAddManager.BatchAdd.
        /// </summary>
        private ELocalMateriayType _LocalType;
        /// <summary>
        /// Tree type from SetType. It decides the empty-tree text and is passed to both
        /// BatchTreeHelper readers.
        /// </summary>
        private EExBatchTreeType _ShowTreeType;

        /// <summary>
        /// Only used to count the import file's lines for the progress bar maximum.
        /// </summary>
        private Encoding _Encoding = Encoding.Default;


        /// <summary>
        /// Plan-add type from SetType. Any value other than Plan shows the plan title grid and
        /// hides BatchEdit's edit-type choice. It is passed to the four-argument field lookups, to
        /// the title lookups and to BatchAdd.
        /// </summary>
        private EPlanBatchAddType _PlanBatchAddType;


        /// <summary>
        /// App-add mode, 0 or 1, changed only by the JwGroupBox_AppAddMode handler. Import,
        /// template export, the title reload and BatchAdd all read its current value.
        /// </summary>
        private int planDeliveryApplicationMode = 0;

        /// <summary>
        /// Delivery mode key from JwGroupBox_PlanDeliveryMode, 2 until a selection is made. It is
        /// passed to BatchTreeHelper.SelectedGroupDataReader, so the tree loads for the chosen
        /// mode.
        /// </summary>
        private int _DeliveryMode = 2;

        /// <summary>
        /// Header text for the PC and mobile card and big-image columns, handed to
        /// BatchEdit.InitControl as its column titles.
        /// </summary>
        private Dictionary<EColumnName, string> _ColumnTitles = new Dictionary<EColumnName, string>()
        {
            {EColumnName.PcCard,"PC卡片" },
            {EColumnName.PcImageLink,"PC大图链接地址" },
            {EColumnName.PcImageTitleWord,"PC大图副标题" },
            { EColumnName.MobileCard,"移动卡片" },
            { EColumnName.MobileImageLink,"移动端大图链接地址" },
            { EColumnName.MobileImageTitleWord,"移动端大图副标题" },
        };

        public ModuleBatchAddAction()
        {
            InitializeComponent();
            // The submit handler is attached once, here. The BatchEdit handlers are attached by
            // SetType on each of its calls.
            this.ClickSubmit += ModuleBatchAddAction_ClickSubmit;
        }
        // SetType(type) (the component screens): the default tree, as ComponentLongChainControl passes it.
        public void SetType(ELocalMateriayType aType) => SetType(aType, default(EExBatchTreeType));
        // SetType(type, tree, isCreate:) (SEMSeniorHotspotControl's batch add of new ideas): the default plan type, isCreate in
        // the place of showExportTemplate (its caller passes true, that flag's default).
        public void SetType(ELocalMateriayType aType, EExBatchTreeType aShowType, bool isCreate) => SetType(aType, aShowType, EPlanBatchAddType.Plan, isCreate);

        /// <summary>
        /// 设置批量操作类型
        /// </summary>
        /// <param name="aType">物料类型</param>
        /// <param name="aShowType">显示树类型</param>
        public void SetType(ELocalMateriayType aType, EExBatchTreeType aShowType, EPlanBatchAddType aplantype = EPlanBatchAddType.Plan, bool showExportTemplate = true)
        {
            _LocalType = aType;
            _PlanBatchAddType = aplantype;
            _ShowTreeType = aShowType;
            // 如果实体工作区已存在行，弹出框中将不展示“下载模板”
            if (showExportTemplate)
            {
                BatchEdit.ShowExportTemplate();
            }
            if (aplantype != EPlanBatchAddType.Plan)
            {
                //批量添加
                this.Grid_PlanTitle.Visibility = Visibility.Visible;
                BatchEdit.HideEditType();
            }
            // These handlers are added with += on every call, so calling SetType a second time on
            // the same control attaches each of them twice.
            BatchEdit.CheckPremissionEditCount += CheckPremissionEditCount;
            BatchEdit.CheckPremissionBatchEditFile += CheckPremissionCount;
            BatchEdit.GetCopyModel += IsCanPaste;
            BatchEdit.PasteFromGrid += BatchEdit_PasteFromGrid;
            BatchEdit.ExportTemplate += BatchEdit_ExportTemplate;
            BatchEdit.SelectedPlanDataReader += BatchEdit_SelectedGroupDataReader;
            BatchEdit.SelectedGroupDataReader += BatchEdit_SelectedPlanDataReader;
            BatchEdit.GetSelectedTrees += GetSelectTrees;
            BatchEdit.BatchAddImport += batchEdit_ParserData;
            //批量添加投放方式
            this.JwGroupBox_PlanDeliveryMode.SelectionChanged += JwGroupBox_PlanDeliveryMode_SelectionChanged;
            // Both group boxes are wired only here. Their handlers, which read _LocalType and
            // _PlanBatchAddType, therefore cannot fire before SetType has stored those fields.
            this.JwGroupBox_AppAddMode.SelectionChanged += joinButton_ContextMenu_Item_Click;

            // Application mode 0 is used because that is the field's starting value.
            // joinButton_ContextMenu_Item_Click repeats these two lookups with the current mode
            // and passes them to BatchEdit.ChangeTitle.
            var titleList = CommonDataSource.GetTitleSource(aType, aplantype, 0);
            var dataInStorageHeader = CommonDataSource.GetDataInStorageHeader(aType, aplantype, 0);
            // The empty-tree text defaults to the tree type's attached text. PlanGroup uses a
            // fixed text instead, and KeywordPlan borrows PlanGroup's attached text.
            var emptyText = _ShowTreeType.GetAttachBinderData();
            if (_ShowTreeType == EExBatchTreeType.PlanGroup)
            {
                emptyText = "展开至推广单元";
            }
            if (_ShowTreeType == EExBatchTreeType.KeywordPlan)
            {
                emptyText = EExBatchTreeType.PlanGroup.GetAttachBinderData();
            }

            // InitControl gets the material type both as its int value and as its attached text,
            // plus the account list, the initial titles and the card column titles.
            BatchEdit.InitControl((int)aType, aType.GetAttachBinderData(), aShowType, AppConfig.AccountList, titleList, dataInStorageHeader, emptyText, _ColumnTitles);

        }
        /// <summary>
        /// 隐藏批量操作树列表
        /// </summary>
        public void HideTreeSelect()
        {
            BatchEdit.HideTreeSelect();
        }
        /// <summary>
        /// 获取模板标签
        /// </summary>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        public string GetExportTitle(SqlColumn aColumn)
        {
            // The column's table name is looked up in AccountExportHelper.TableNameTypes. A table
            // with no entry gives null; otherwise the title comes from
            // AccountExportHelper.GetTitle for the mapped material type.
            if (!AccountExportHelper.TableNameTypes.TryGetValue(aColumn.Column.Table.GetTableName(), out ELocalMateriayType materialType))
                return null;
            return AccountExportHelper.GetTitle(materialType, aColumn);
        }


        /// <summary>
        /// Import callback for BatchEdit: reads the CSV at aPath and returns its rows as text, one
        /// line per row with fields joined by splitChar. The text, state and message are set in an
        /// ImportResult by the progress callback below. Exceptions raised before the progress run
        /// reach the outer catch and give a failed result.
        /// </summary>
        private ImportResult batchEdit_ParserData(EBatchEditSelectType selectType, char splitChar, string aPath)
        {
            try
            {
                // Uses the same four-argument field lookup as BatchEdit_ExportTemplate, so the
                // columns read back follow the template written for the same selection and modes.
                var _column = CommonDataSource.GetMaterialFields(selectType, _LocalType, _PlanBatchAddType, planDeliveryApplicationMode);
                List<string> importTitles = new List<string>();
                foreach (var item in _column)
                {
                    if (item.Column == Prilarix.Data.V3.HuiChuan.PlanEditor.Targetings)
                    {
                        importTitles.Add("批量作用范围");
                    }
                    else if (item.Column == Prilarix.Data.V3.HuiChuan.PlanEditor.ComponentFlag)
                    {
                        importTitles.Add("带入推广组件");
                    }
                    else
                    {
                        if (item.Column == GroupEditor.ObjectiveType)
                        {
                            importTitles.Add("批量添加设置的启动方式");
                        }

                        if (item.Column == PlanEditorObjective.AppName)
                        {
                            importTitles.Add("APP名称");
                        }


                        else if (item.Column == Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Showurl)
                        {
                            importTitles.Add("创意展现");
                        }
                        else
                        {
                            importTitles.Add(AccountExportHelper.GetTitle(_LocalType, item));
                        }
                    }
                }


                string title = "批量添加_导入文件";
                var progress = new Progress(title);
                // Result starts true and only cancelling turns it false inside the callback. Text
                // stays unset if the loop is cancelled or throws.
                var result = new ImportResult() { Result = true };
                progress.Run(title, "请稍等...", (customprogress) =>
                {
                    try
                    {
                        // The file's line count from FileHelper.GetMaxCount sets the progress
                        // maximum, and progress.SetValue moves the bar one step per row read.
                        int maxCount = FileHelper.GetMaxCount(aPath, _Encoding);

                        customprogress.ReportProgress(0, maxCount);
                        var builder = new StringBuilder();

                        int rowcount = 0;
                        var dic = new List<string>();

                        // Rows come from CsvManager.Read with a comma delimiter. The splitChar
                        // passed in only controls how the output text is joined.
                        foreach (var row in CsvManager.Read(aPath, ',', 0, true))
                        {
                            if (progress.IsCancel)
                            {
                                result.Result = false;
                                result.Message = "操作已取消！";
                                return;
                            }
                            // rowcount counts every row read, including those skipped below. The
                            // rowcount <= 2 test therefore means the first two rows of the file as
                            // read, not the first two data rows.
                            Interlocked.Increment(ref rowcount);
                            progress.SetValue(rowcount);
                            // A row with no values adds nothing to the output, not even an empty
                            // line.
                            if (row.Values == null)
                            {
                                continue;
                            }

                            // A row whose first field contains both of these phrases is dropped
                            // without output.
                            if (row.Values.First().Contains("投放设置") && row.Values.First().Contains("作用范围"))
                            {
                                continue;
                            }

                            // A row whose first field equals one of
                            // BatchColumnSource.BatchAddDefult's values is dropped. The template
                            // export writes those same defaults as its second row, so that row is
                            // not imported as data when its first column has a default.
                            if (BatchColumnSource.BatchAddDefult.ContainsValue(row.Values.First()))
                            {
                                continue;
                            }

                            string value;

                            // Rows with rowcount 1 or 2 go field by field through GetImportValue,
                            // which also fills dic with the header actually used for each field.
                            // Later rows read only the headers collected in dic, in that order. If
                            // neither of the first two rows reached this point, dic stays empty
                            // and each later row yields an empty line.
                            if (rowcount <= 2)
                            {
                                #region 根据模板顺序取值
                                foreach (var item in _column)
                                {
                                    value = GetImportValue(item, row, ref dic);
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        builder.Append(value);
                                    }
                                    // The separator follows every field, empty or not, so field
                                    // positions stay fixed and each line ends in a trailing
                                    // separator. For example, with splitChar '\t' and values "x"
                                    // and "", the line is x, tab, tab.
                                    builder.Append(splitChar);
                                }
                                #endregion 根据模板顺序取值
                            }
                            else
                            {
                                #region 根据标题行顺序取值
                                value = string.Empty;
                                foreach (var item in dic)
                                {
                                    // Values are looked up by the header stored in dic, which can
                                    // be a compatible title rather than the field's own Title.
                                    value = row[item];
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        builder.Append(value);
                                    }
                                    builder.Append(splitChar);
                                }
                                #endregion 根据标题行顺序取值
                            }
                            builder.AppendLine();


                        }
                        result.Text = builder.ToString();
                        customprogress.ReportCompleted();
                    }
                    catch (Exception wx)
                    {
                        AppConfig.Logger.Error("创建粘贴行异常", wx);
                        customprogress.ReportCompleted();
                        InvokeHelper.Invoke(() => MessageBox.Show(wx.Message, "温馨提示", MessageBoxButton.OK, MessageBoxImage.Warning), null, true);
                    }

                });
                return result;
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("批量添加_导入文件", ex);
                return new ImportResult() { Result = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// 按列标题及兼容标题从导入行中取值
        /// </summary>
        /// <param name="column">当前列</param>
        /// <param name="items">CsvItems</param>
        /// <param name="titles">已匹配的标题</param>
        /// <returns></returns>
        private string GetImportValue(SqlColumn column, CsvItems items, ref List<string> titles)
        {
            // Finds the value for one field in a row. It tries the field's own Title first, then
            // each compatible title from BatchColumnSource.ImportCompatibleTable in order, and the
            // first non-empty value wins. titles records, in field order, which header was used
            // for each field. A hit on a compatible title replaces the field's own Title in place
            // if that Title was recorded earlier. Example: field title T with compatible title T2.
            // Row 1 has no value for either, so T is appended. Row 2 has T2 = 5, so T becomes T2
            // at the same index and 5 is returned.
            var value = string.Empty;
            value = (string)items[column.Title];
            if (!string.IsNullOrEmpty(value))
            {
                if (!titles.Contains(column.Title))
                {
                    titles.Add(column.Title);
                }
                return value;
            }
            if (BatchColumnSource.ImportCompatibleTable.ContainsKey(column.Column))
            {
                foreach (var row in BatchColumnSource.ImportCompatibleTable[column.Column])
                {
                    value = (string)items[row];
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!titles.Contains(row))
                        {
                            int index = titles.IndexOf(column.Title);
                            if (index >= 0)
                            {
                                titles[index] = row;
                            }
                            else
                            {
                                titles.Add(row);
                            }
                        }
                        return value;
                    }

                }
            }
            // When nothing matched, the field's Title is recorded as a placeholder unless it, or
            // one of its compatible titles, is already there, so every field keeps one slot. The
            // empty or null value from the last lookup is returned.
            if (!titles.Contains(column.Title) && !(BatchColumnSource.ImportCompatibleTable.ContainsKey(column.Column) && BatchColumnSource.ImportCompatibleTable[column.Column].Intersect(titles).Any()))
            {
                titles.Add(column.Title);
            }
            return value;
        }

        /// <summary>
        /// Paste callback for BatchEdit: turns the copied grid rows into split-character text by
        /// handing them, with the field list, to the business class for _LocalType. Types without a
        /// case leave the builder empty, so the result is an empty string. An exception outside the
        /// progress run is logged and also returns an empty string.
        /// </summary>
        private string BatchEdit_PasteFromGrid(EBatchEditSelectType selectType, char splitChar)
        {
            try
            {
                // IsCanPaste, which BatchEdit reaches through GetCopyModel, checks that this model
                // matches _LocalType and holds rows.
                var _CopyData = CopyCutPasteHelper.GetModel();
                string title = "批量添加_粘贴";
                var progress = new Progress(title);
                var builder = new StringBuilder();
                progress.Run(title, "请稍等...", (customprogress) =>
                {
                    // The progress maximum is the number of copied row indexes.
                    customprogress.ReportProgress(0, _CopyData.Indexs.Count);
                    var dic = CopyManager.Convert(_CopyData.Indexs);
                    switch (_LocalType)
                    {
                        case ELocalMateriayType.PlanLocal:
                            // Paste uses the two-argument field lookup. Unlike import and template
                            // export, its columns do not depend on the plan-add type or the
                            // app-add mode.
                            BPlan.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), splitChar, ref builder);
                            break;
                        case ELocalMateriayType.Group:
                            BGroup.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), splitChar, ref builder);
                            break;
                        case ELocalMateriayType.KeywordLocal:
                            BKeyword.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), splitChar, ref builder);
                            break;
                        case ELocalMateriayType.SEMIdea:

                            BSEMIdea.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), splitChar, ref builder);
                            break;
                        /*案例 */
                        case ELocalMateriayType.SeniorCreativeDifferBigImage:
                            // All senior creative types share
                            // BSEMSeniorIdeaBatchAdd.PasteFromGrid. They differ only in the editor
                            // member from Prilarix.Data.V3.HuiChuan passed before splitChar.
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorImgLinkEditor, splitChar, ref builder);
                            break;

                        case ELocalMateriayType.SeniorCreativeGoldenZone:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorGoldenzoneEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeCardSubChain:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorCardSubChainEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SEMSeniorKouTXT:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorPTMixedEditor, splitChar, ref builder);

                            break;
                        /*原生 */
                        case ELocalMateriayType.SEMSeniorNativeAndroidProduct:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorAndroidEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SEMSeniorNativeIosProduct:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorIosAppEditor, splitChar, ref builder);

                            break;
                        /*推广组件*/
                        case ELocalMateriayType.SeniorCreativeIndustryPlace:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorIndustrySeniorEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativePromotionFloatingWindow:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorPopularBoothEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeTopicNebula:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorNebulaBannerEditor, splitChar, ref builder);
                            break;
                        case ELocalMateriayType.SeniorCreativeToolBook:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorServerBookEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeProductDetails:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorProductDetailsEditor, splitChar, ref builder);

                            break;
                        /*基础钩子*/
                        case ELocalMateriayType.SEMSeniorCreativeHunter:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorHunterEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeTopicWindow:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorWindowEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeArticlePage:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorArticleDetailsEditor, splitChar, ref builder);

                            break;
                        /*原生扩展产品*/
                        case ELocalMateriayType.SEMSeniorNativeAndroidProductDetail:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorAndroidDetailEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeNativeIOSProductDetail:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorIosDetailEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeNativePanorama:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorPanoramaEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SEMSeniorImage:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorAtlasEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SEMSeniorMapRadar:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorGoodsHologramEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeGroup:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorCardEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SEMSeniorCase1:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorHotspotEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SEMSeniorCreativeComponentSmartTextLink:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSenitorLabeltextEditor, splitChar, ref builder);
                            break;
                        case ELocalMateriayType.SEMTagAbstract:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMTagAbstractEditor, splitChar, ref builder);
                            break;
                        case ELocalMateriayType.SEMCreativeComponentChain:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorSubChainEditor, splitChar, ref builder);
                            break;
                        case ELocalMateriayType.SEMSeniorTopicTitleAtlas:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorTitleAtlasEditor, splitChar, ref builder);

                            break;
                        case ELocalMateriayType.SeniorCreativeSupreme:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorSupremeEditor, splitChar, ref builder);
                            break;
                        case ELocalMateriayType.SeniorCreativeNavigationSupreme:
                            BSEMSeniorIdeaBatchAdd.PasteFromGrid(progress, dic, CommonDataSource.GetMaterialFields(selectType, _LocalType), SEMSeniorNavigationSupremeEditor, splitChar, ref builder);

                            break;

                    }

                    customprogress.ReportCompleted();
                });
                // builder is filled inside the progress callback and read here.
                return builder.ToString();
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("批量添加_粘贴", ex);
                return "";
            }
        }

        /// <summary>
        /// Template callback for BatchEdit: writes a CSV with one title row and one default-value
        /// row, built from the same field list the import uses. Five columns get fixed titles. Any
        /// other column uses its Title, which is skipped if it is already in the list.
        /// </summary>
        private bool BatchEdit_ExportTemplate(EBatchEditSelectType selectType)
        {
            var header = CommonDataSource.GetMaterialFields(selectType, _LocalType, _PlanBatchAddType, planDeliveryApplicationMode);
            var titleList = new List<string>();//增加列
            var defaultvalue = new List<string>();//默认行
            foreach (var row in header)
            {
                // Defaults come from BatchColumnSource.BatchAddDefult. A column without one gets
                // null, which CsvHelper writes as an empty field.
                defaultvalue.Add(GetBatchAddDefult(row));
                if (row.Column == PlanEditorObjective.AppName)
                {
                    titleList.Add("APP名称");
                }
                else if (row.Column == Prilarix.Data.V3.HuiChuan.PlanEditor.Targetings)
                {
                    titleList.Add("批量作用范围");
                }
                else if (row.Column == Prilarix.Data.V3.HuiChuan.PlanEditor.ComponentFlag)
                {
                    titleList.Add("带入推广组件");
                }
                else if (row.Column == GroupEditor.ObjectiveType)
                {
                    titleList.Add("批量添加设置的启动方式");
                }
                else if (row.Column == Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Showurl)
                {
                    titleList.Add("创意展现");
                }
                else if (titleList.Contains(row.Title) == false)
                {
                    titleList.Add(row.Title);
                }
            }

            // The save dialog starts in the last export folder, and a saved path updates that
            // folder below.
            string path = AppConfig.Method.GetExportPathEvent();

            var _FileName = string.Empty;
            //创建导出表格头部

            var sfd = new Microsoft.Win32.SaveFileDialog
            {
                InitialDirectory = path,
                FileName = FileHelper.FileAttachNum_FileName(path, _LocalType.GetAttachBinderData() + "-批量添加功能模板", ".csv"),
                DefaultExt = ".csv",
                Filter = "Excel CSV(*.csv)|*.csv",
                RestoreDirectory = true
            };

            // Cancelling the dialog writes nothing.
            if (sfd.ShowDialog() == false)
            {
                return false;
            }
            var _Info = new FileInfo(sfd.FileName);
            AppConfig.Method.SetExportPathEvent(_Info.DirectoryName);
            _FileName = sfd.FileName;
            string title = "导出批量添加功能模板";
            // The file is written with Encoding.Default, and FileMode.Create overwrites any file
            // already at that path.
            AppConfig.Progress.Run(title, title, (progress) =>
            {
                using (var sWriter = new FileStream(_FileName, FileMode.Create))
                {
                    using (var _FileWriter = new StreamWriter(sWriter, System.Text.Encoding.Default))
                    {
                        using (var csvWriter = new CsvWriter(_FileWriter, CSVConfig.GetConfig(true)))
                        {
                            if (titleList == null || titleList.Count == 0)
                            {
                                return;
                            }
                            foreach (var item in titleList)
                            {
                                var dd = item;
                                // The required-field marker text is removed from each title before
                                // writing, so the header shows plain titles.
                                if (dd.Contains("【0必填,非必填可为空】"))
                                {
                                    dd = dd.Replace("【0必填,非必填可为空】", "");
                                }
                                csvWriter.WriteField(dd);
                            }
                            csvWriter.NextRecord();
                            foreach (var row in defaultvalue)
                            {
                                csvWriter.WriteField(row);
                            }
                        }
                    }
                }
                // Shows the export result for the saved file after the writers have been disposed.
                progress.OpenResult(1, 0, _FileName, title, "导出数量：");
            });
            // Returns false whether or not a file was saved.
            return false;
        }

        /// <summary>
        /// 获取模板数据默认值
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetBatchAddDefult(SqlColumn column)
        {
            // TryGetValue leaves value null for a column with no default.
            string value = null;
            BatchColumnSource.BatchAddDefult.TryGetValue(column.Column, out value);
            return value;
        }

        /// <summary>
        /// Pasting is allowed only when a copied model exists, was copied from the same material
        /// type, and holds at least one row index.
        /// </summary>
        private bool IsCanPaste()
        {
            var model = CopyCutPasteHelper.GetModel();
            if (model == null || model.DataType != _LocalType || model.Indexs == null || model.Indexs.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true on every call, so BatchEdit's file permission check always passes.
        /// </summary>
        private bool CheckPremissionCount()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("添加批量功能操作文件权限验证", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true for every count, so no row limit is applied here.
        /// </summary>
        private bool CheckPremissionEditCount(int count)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("添加批量功能数据文件条数验证", ex);
                return false;
            }
        }

        /// <summary>
        /// Passes the stored delivery mode together with the tree type, material type and plan-add
        /// type. Any exception is logged and yields null.
        /// </summary>
        private DataReader BatchEdit_SelectedGroupDataReader(long id, int type)
        {
            try
            {
                return BatchTreeHelper.SelectedGroupDataReader(_ShowTreeType, id, type, _LocalType, _PlanBatchAddType, _DeliveryMode);
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("批量功能BatchEdit_SelectedGroupDataReader", ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the group reader, this passes neither the plan-add type nor the delivery mode.
        /// Exceptions are logged and give null.
        /// </summary>
        private DataReader BatchEdit_SelectedPlanDataReader(long id, long childId, int type)
        {
            try
            {
                return BatchTreeHelper.SelectedPlanDataReader(_ShowTreeType, _LocalType, id, childId, type);
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("批量功能BatchEdit_SelectedGroupDataReader", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取选中的批量树
        /// </summary>
        /// <returns></returns>
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectTrees()
        {
            // Yields null when BatchTreeHelper.GetSelectedTrees has no delegate assigned.
            return BatchTreeHelper.GetSelectedTrees?.Invoke();
        }

        /// <summary>
        /// 批量功能保存按钮点击后的回调函数
        /// </summary>
        /// <param name="buttonType">保存/返回状态判断</param>
        /// <param name="obj"></param>
        /// <returns>修改的目标以及修改值</returns>
        private IResult ModuleBatchAddAction_ClickSubmit(ButtonType buttonType, UserControlPopup obj)
        {
            try
            {
                // The content is fetched through GetValue and any failure is returned unchanged. A
                // success with null data is turned into a failure below.
                var result = GetValue();
                if (result.State != EResultState.Success)
                {
                    return result;
                }
                var _Info = result.Data;
                if (_Info == null)
                {
                    return Result.Fail("未获取到批量添加数据！");
                }

                // Only Group and PlanLocal take the delivery mode from the group box; every other
                // type is tagged with EPlanDeliveryMode.Price. The optimisation target is read
                // from its box for every type.
                _Info.Tag = new PlanObjModel()
                {
                    PlanoptTarget = (EPlanoptTarget)this.JwGroupBox_PlanoptTarget.GetSelectedKey<int>(),
                    PlanDeliveryMode = _LocalType == ELocalMateriayType.Group || _LocalType == ELocalMateriayType.PlanLocal ? (EPlanDeliveryMode)this.JwGroupBox_PlanDeliveryMode.GetSelectedKey<int>() : EPlanDeliveryMode.Price
                };

                // The batch add is handed to ThreadPoolHelper.Work with the material type,
                // plan-add type and current app-add mode, and the click is tracked afterwards. The
                // value returned is the GetValue result.
                ThreadPoolHelper.Work((() =>
                {
                    BatchAddManager.BatchAdd(_Info, _LocalType, _PlanBatchAddType, planDeliveryApplicationMode);
                }), "");
                TrackingManager.ClickAsync(ETrackCode.XUnit_Operate, 1004001, "批量添加", _LocalType.GetAttachBinderData());

                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a failed result carrying its message.
                AppConfig.Logger.Error(ex);
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 推广应用类型选择变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void joinButton_ContextMenu_Item_Click(object sender, SelectionChangedEventArgs e)
        {

            // Keys 0 and 1 are stored as the app-add mode. Other keys keep the previous mode, but
            // the titles below are still reloaded.
            var mode = this.JwGroupBox_AppAddMode.GetSelectedKey<int>();
            switch (mode)
            {
                case 0:
                    this.planDeliveryApplicationMode = 0;
                    break;
                case 1:
                    this.planDeliveryApplicationMode = 1;
                    break;
                default:
                    break;
            }
            // Title and storage-header lists are recomputed for the new mode and pushed to
            // BatchEdit, so its columns match what import and template export will use.
            var titleSource = CommonDataSource.GetTitleSource(_LocalType, _PlanBatchAddType, this.planDeliveryApplicationMode);
            var dataInStorageHeader = CommonDataSource.GetDataInStorageHeader(_LocalType, _PlanBatchAddType, this.planDeliveryApplicationMode);
            BatchEdit.ChangeTitle(titleSource, dataInStorageHeader);
        }


        private void JwGroupBox_PlanDeliveryMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every key is stored in _DeliveryMode. Keys 2 and 4 also add a second line to the
            // target box's text.
            var mode = this.JwGroupBox_PlanDeliveryMode.GetSelectedKey<int>();
            switch (mode)
            {
                //移动优先 & 移动专投
                case 2:
                case 4:
                    this.JwGroupBox_PlanoptTarget.ItemsText = "批量作用范围\r\n仅支持结果页失效";
                    this._DeliveryMode = mode;
                    break;
                default:
                    this.JwGroupBox_PlanoptTarget.ItemsText = "批量作用范围";
                    this._DeliveryMode = mode;
                    break;
            }
            // Called after _DeliveryMode is set, so any tree load that goes through
            // BatchEdit_SelectedGroupDataReader sees the new mode.
            BatchEdit.RefreshTree();
        }

        /// <summary>
        /// 过滤接口
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Filtering returns the same result as GetValue, without starting a batch add.
            return GetValue();
        }

        /// <summary>
        /// 从控件中取值
        /// </summary>
        /// <returns></returns>
        public Result<BatchEditSelectInfo> Result { get; private set; } = new Result<BatchEditSelectInfo>();
        /// <summary>
        /// 取值函数
        /// </summary>
        /// <returns></returns>
        public Result<BatchEditSelectInfo> GetValue()
        {

            try
            {
                string msg = null;
                // BatchEdit.GetContent reports problems through msg. Any non-empty message makes
                // the result a failure, even if content came back.
                var result = BatchEdit.GetContent(out msg);
                if (!string.IsNullOrEmpty(msg))
                {
                    return Result.Fail(msg);
                }
                return Result.Success(result);
            }
            catch (Exception ex)
            {
                // An exception from GetContent becomes a failure carrying its message.
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 赋值函数
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(BatchEditSelectInfo data)
        {
        }
    }
}
