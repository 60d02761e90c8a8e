// Hidden texts of the HuiChuan client that its screens read as named members (InitHelper.TipTitle,
// CommonConstStr.mConst_tishi, MResources.PromptInfo, WebRes.IndexText, HChat2Languages.CqId1206,
// Globalization.CS.HH0393.T()): the texts are not part of these sources, so each answers the same
// placeholder as the client's hidden-string lookups ("#" and its key); nothing is decoded.
namespace Prilarix.HuiChuan.Client
{
    // SetTrackUrlToolTip's and ComponentBindTypes' log texts.
    internal static class UITagResource
    {
        internal const string Class_TrackUrlSet_Init_Exception = "#Class_TrackUrlSet_Init_Exception";
        internal const string Class_MaterialBind_Value_Exception = "#Class_MaterialBind_Value_Exception";
    }

    // StringToVisibility compares its text with ASCII.huichuan.
    internal static class ASCII
    {
        internal const string huichuan = "#huichuan";
    }

    // ModuleName's watermark and message prefix.
    internal static class MSG
    {
        internal const string GROUP_NAME = "#GROUP_NAME";
    }

    // SmartCreateObjectiveModel's log text (LangModel.String0764).
    internal static class LangModel
    {
        internal const string String0764 = "#String0764";
    }

    // PlanLandingPage's log texts (StringResource.CampaignBaseInfo_*).
    internal static class StringResource
    {
        internal const string CampaignBaseInfo_LandingPageAddclick = "#CampaignBaseInfo_LandingPageAddclick";
        internal const string CampaignBaseInfo_LandingPageClearData = "#CampaignBaseInfo_LandingPageClearData";
        internal const string CampaignBaseInfo_LandingPageDeleteclick = "#CampaignBaseInfo_LandingPageDeleteclick";
        internal const string CampaignBaseInfo_LandingPageGetValue = "#CampaignBaseInfo_LandingPageGetValue";
        internal const string CampaignBaseInfo_LandingPageSetValue = "#CampaignBaseInfo_LandingPageSetValue";
        internal const string CampaignBaseInfo_LandingPageinit = "#CampaignBaseInfo_LandingPageinit";
    }

    internal static class InitHelper
    {
        internal const string AddColumnNotFoundPrefix = "#AddColumnNotFoundPrefix";
        internal const string AdvSearchAddError = "#AdvSearchAddError";
        internal const string AdvSearchDeleteError = "#AdvSearchDeleteError";
        internal const string AdvSearchDisplayPath = "#AdvSearchDisplayPath";
        internal const string AdvSearchEditError = "#AdvSearchEditError";
        internal const string AdvSearchTitle = "#AdvSearchTitle";
        internal const string AdvSearchValuePath = "#AdvSearchValuePath";
        internal const string AutoAddError = "#AutoAddError";
        internal const string AutoAddTitleSuffix = "#AutoAddTitleSuffix";
        internal const string AutoAddTrackName = "#AutoAddTrackName";
        internal const string BatchAddError = "#BatchAddError";
        internal const string BatchAddTitle = "#BatchAddTitle";
        internal const string BatchAddTrackName = "#BatchAddTrackName";
        internal const string BindLevelColumnName = "#BindLevelColumnName";
        internal const string BindingCountFormat = "#BindingCountFormat";
        internal const string ColumnNotFoundPrefix = "#ColumnNotFoundPrefix";
        internal const string ColumnNotFoundSuffix = "#ColumnNotFoundSuffix";
        internal const string ColumnSuffix1 = "#ColumnSuffix1";
        internal const string ColumnSuffix2 = "#ColumnSuffix2";
        internal const string ColumnSuffix3 = "#ColumnSuffix3";
        internal const string ComponentFormName = "#ComponentFormName";
        internal const string ComponentFormUniqueName = "#ComponentFormUniqueName";
        internal const string ComponentSearchWatermark = "#ComponentSearchWatermark";
        internal const string ComponentTextColumn1 = "#ComponentTextColumn1";
        internal const string ComponentTextColumn2 = "#ComponentTextColumn2";
        internal const string ComponentTextColumn3 = "#ComponentTextColumn3";
        internal const string ComponentTextColumn4 = "#ComponentTextColumn4";
        internal const string ComponentTextColumn5 = "#ComponentTextColumn5";
        internal const string CopyError = "#CopyError";
        internal const string CopyTrackName = "#CopyTrackName";
        internal const string CsvConfigName = "#CsvConfigName";
        internal const string CsvExtension = "#CsvExtension";
        internal const string CsvFilter = "#CsvFilter";
        internal const string CutError = "#CutError";
        internal const string CutTrackName = "#CutTrackName";
        internal const string DeleteError = "#DeleteError";
        internal const string DeleteReAddError = "#DeleteReAddError";
        internal const string DeleteReAddTrackName = "#DeleteReAddTrackName";
        internal const string DeleteTemplateConfirmPrefix = "#DeleteTemplateConfirmPrefix";
        internal const string DeleteTemplateConfirmSuffix = "#DeleteTemplateConfirmSuffix";
        internal const string DeleteTrackName = "#DeleteTrackName";
        internal const string DicValueChangedError = "#DicValueChangedError";
        internal const string EditBindTypeError = "#EditBindTypeError";
        internal const string EditorChangedError = "#EditorChangedError";
        internal const string EditorTagColumnName = "#EditorTagColumnName";
        internal const string EmptyBindingText = "#EmptyBindingText";
        internal const string ErrorColumnName = "#ErrorColumnName";
        internal const string ErrorFilterWhereError = "#ErrorFilterWhereError";
        internal const string ErrorTemplateKey = "#ErrorTemplateKey";
        internal const string ExportCompleteText = "#ExportCompleteText";
        internal const string ExportError = "#ExportError";
        internal const string ExportExecuteTrackName = "#ExportExecuteTrackName";
        internal const string ExportFileName = "#ExportFileName";
        internal const string ExportProgressText = "#ExportProgressText";
        internal const string ExportTitle = "#ExportTitle";
        internal const string ExportTrackName = "#ExportTrackName";
        internal const string FilterTrackPrefix = "#FilterTrackPrefix";
        internal const string GetSearchIndexError = "#GetSearchIndexError";
        internal const string GetSelectedKeysError = "#GetSelectedKeysError";
        internal const string InitGridColumnError = "#InitGridColumnError";
        internal const string InitSearchColumnError = "#InitSearchColumnError";
        internal const string JoinPlanColumnName = "#JoinPlanColumnName";
        internal const string LocalStatusNormal = "#LocalStatusNormal";
        internal const string NoBindLevelText = "#NoBindLevelText";
        internal const string PasteError = "#PasteError";
        internal const string PasteExecuteTrackName = "#PasteExecuteTrackName";
        internal const string PasteTitle = "#PasteTitle";
        internal const string PasteTrackName = "#PasteTrackName";
        internal const string PauseColumnName = "#PauseColumnName";
        internal const string RefreshColumnError = "#RefreshColumnError";
        internal const string RestoreError = "#RestoreError";
        internal const string RestoreTrackName = "#RestoreTrackName";
        internal const string SearchTrackName = "#SearchTrackName";
        internal const string SearchUniquePrefix = "#SearchUniquePrefix";
        internal const string SelectDataTip = "#SelectDataTip";
        internal const string SelectedKeysChangedError = "#SelectedKeysChangedError";
        internal const string SetAutoEditColumnError = "#SetAutoEditColumnError";
        internal const string SetInputError = "#SetInputError";
        internal const string SortTrackPrefix = "#SortTrackPrefix";
        internal const string SpecialColumnError = "#SpecialColumnError";
        internal const string StatusColumnName = "#StatusColumnName";
        internal const string SwitchPlanError = "#SwitchPlanError";
        internal const string SwitchPlanFilterSuffix = "#SwitchPlanFilterSuffix";
        internal const string TagTemplateKey = "#TagTemplateKey";
        internal const string TextColumn1 = "#TextColumn1";
        internal const string TextColumn2 = "#TextColumn2";
        internal const string TextColumn3 = "#TextColumn3";
        internal const string TextColumn4 = "#TextColumn4";
        internal const string TextColumn5 = "#TextColumn5";
        internal const string TextColumn6 = "#TextColumn6";
        internal const string TextColumn7 = "#TextColumn7";
        internal const string TipTitle = "#TipTitle";
        internal const string TitleSuffix1 = "#TitleSuffix1";
        internal const string TitleSuffix2 = "#TitleSuffix2";
        internal const string TitleSuffix3 = "#TitleSuffix3";
        internal const string TrackSuffix = "#TrackSuffix";
        internal const string UnknownStatus = "#UnknownStatus";
        internal const string UploadError = "#UploadError";
        internal const string UploadTitle = "#UploadTitle";
        internal const string UploadTrackName = "#UploadTrackName";
        internal const string WordEditError = "#WordEditError";
        internal const string WordEditTitle = "#WordEditTitle";
        internal const string WordEditTrackName = "#WordEditTrackName";
        internal const string WordEditTrackPrefix = "#WordEditTrackPrefix";
    }

    internal static class CommonConstStr
    {
        internal const string AddSearch = "#AddSearch";
        internal const string DeletbrilaVia = "#DeletbrilaVia";
        internal const string EmptyValue = "#EmptyValue";
        internal const string Lv = "#Lv";
        internal const string ManageSEMOSData = "#ManageSEMOSData";
        internal const string Percent = "#Percent";
        internal const string QianEr = "#QianEr";
        internal const string QianSan = "#QianSan";
        internal const string QianSi = "#QianSi";
        internal const string SEMSeniorPopularBoothControlSearch = "#SEMSeniorPopularBoothControlSearch";
        internal const string SEMSeniorPopularBoothExport = "#SEMSeniorPopularBoothExport";
        internal const string XianChuangyi = "#XianChuangyi";
        internal const string canshuwancheng = "#canshuwancheng";
        internal const string chongjianhuashua = "#chongjianhuashua";
        internal const string dianji = "#dianji";
        internal const string editoronlyurl = "#editoronlyurl";
        internal const string editoronlyword = "#editoronlyword";
        internal const string fuzhi = "#fuzhi";
        internal const string hefu = "#hefu";
        internal const string luduwei = "#luduwei";
        internal const string mConstPiliangxiugai = "#mConstPiliangxiugai";
        internal const string mConstShuju = "#mConstShuju";
        internal const string mConstXinzeng = "#mConstXinzeng";
        internal const string mConst_AddBatch = "#mConst_AddBatch";
        internal const string mConst_AddPara = "#mConst_AddPara";
        internal const string mConst_ChangedEvent = "#mConst_ChangedEvent";
        internal const string mConst_CommInSelect = "#mConst_CommInSelect";
        internal const string mConst_Delete = "#mConst_Delete";
        internal const string mConst_DicValueChanged = "#mConst_DicValueChanged";
        internal const string mConst_Edit = "#mConst_Edit";
        internal const string mConst_Expection = "#mConst_Expection";
        internal const string mConst_Export = "#mConst_Export";
        internal const string mConst_ExportConvert = "#mConst_ExportConvert";
        internal const string mConst_GetSelectedList = "#mConst_GetSelectedList";
        internal const string mConst_GetSize = "#mConst_GetSize";
        internal const string mConst_InitEditColumns = "#mConst_InitEditColumns";
        internal const string mConst_MeiYouJiLu = "#mConst_MeiYouJiLu";
        internal const string mConst_NotFindColumn = "#mConst_NotFindColumn";
        internal const string mConst_Paste = "#mConst_Paste";
        internal const string mConst_ReSetGridColumn = "#mConst_ReSetGridColumn";
        internal const string mConst_SEM = "#mConst_SEM";
        internal const string mConst_SEMlijiao = "#mConst_SEMlijiao";
        internal const string mConst_TagOper = "#mConst_TagOper";
        internal const string mConst_TrackUrlTitle = "#mConst_TrackUrlTitle";
        internal const string mConst_Upload = "#mConst_Upload";
        internal const string mConst_UploadError = "#mConst_UploadError";
        internal const string mConst_UrlEdit = "#mConst_UrlEdit";
        internal const string mConst_UrlPiliangzhixiu = "#mConst_UrlPiliangzhixiu";
        internal const string mConst_XInzeng = "#mConst_XInzeng";
        internal const string mConst_XInzengpiliang = "#mConst_XInzengpiliang";
        internal const string mConst_alltxuanzhong = "#mConst_alltxuanzhong";
        internal const string mConst_baocun = "#mConst_baocun";
        internal const string mConst_cs_luduwei = "#mConst_cs_luduwei";
        internal const string mConst_diedong = "#mConst_diedong";
        internal const string mConst_gaodong = "#mConst_gaodong";
        internal const string mConst_hefu = "#mConst_hefu";
        internal const string mConst_huan_xu = "#mConst_huan_xu";
        internal const string mConst_jian = "#mConst_jian";
        internal const string mConst_key_periority = "#mConst_key_periority";
        internal const string mConst_key_status = "#mConst_key_status";
        internal const string mConst_piliangshanchu = "#mConst_piliangshanchu";
        internal const string mConst_piliangxinzeng = "#mConst_piliangxinzeng";
        internal const string mConst_piliangzhantie = "#mConst_piliangzhantie";
        internal const string mConst_qianliutong = "#mConst_qianliutong";
        internal const string mConst_qianxu = "#mConst_qianxu";
        internal const string mConst_qiefenming = "#mConst_qiefenming";
        internal const string mConst_qingxuanzeyaocaozuodeshuju = "#mConst_qingxuanzeyaocaozuodeshuju";
        internal const string mConst_shanchu = "#mConst_shanchu";
        internal const string mConst_shua_xin = "#mConst_shua_xin";
        internal const string mConst_tishi = "#mConst_tishi";
        internal const string mConst_zhiqiyemianhefu = "#mConst_zhiqiyemianhefu";
        internal const string passerBy = "#passerBy";
        internal const string piliangxinzeng = "#piliangxinzeng";
        internal const string piliangxiugai = "#piliangxiugai";
        internal const string shanchu = "#shanchu";
        internal const string shanchucanshu = "#shanchucanshu";
        internal const string shangchuan = "#shangchuan";
        internal const string tianjiacanshu = "#tianjiacanshu";
        internal const string title = "#title";
        internal const string wenHao = "#wenHao";
        internal const string xiaofei = "#xiaofei";
        internal const string xinzeng = "#xinzeng";
        internal const string zhantie = "#zhantie";
    }

    internal static class MResources
    {
        internal const string Add = "#Add";
        internal const string AddBatchError = "#AddBatchError";
        internal const string AddError = "#AddError";
        internal const string AddParaError = "#AddParaError";
        internal const string Column = "#Column";
        internal const string ColumnNameNotFound = "#ColumnNameNotFound";
        internal const string ColumnNameNotFoundError = "#ColumnNameNotFoundError";
        internal const string ColumnsInitError = "#ColumnsInitError";
        internal const string CopyError = "#CopyError";
        internal const string DataGridUseOptions = "#DataGridUseOptions";
        internal const string DeleteError = "#DeleteError";
        internal const string DoYouWantToDeleteTheCombinationQuery = "#DoYouWantToDeleteTheCombinationQuery";
        internal const string ExceptionOccurred = "#ExceptionOccurred";
        internal const string ExportColumnTypeConversionError = "#ExportColumnTypeConversionError";
        internal const string ExportFileName = "#ExportFileName";
        internal const string GroupFilterEmpty = "#GroupFilterEmpty";
        internal const string InitColumnError = "#InitColumnError";
        internal const string InitializationError = "#InitializationError";
        internal const string ItemChangedToDo = "#ItemChangedToDo";
        internal const string ListFilter = "#ListFilter";
        internal const string ListSort = "#ListSort";
        internal const string Nothing = "#Nothing";
        internal const string PasteError = "#PasteError";
        internal const string PercentChar = "#PercentChar";
        internal const string PleaseSelectDataRow = "#PleaseSelectDataRow";
        internal const string PromptInfo = "#PromptInfo";
        internal const string Rate = "#Rate";
        internal const string ResponseEffectMethodSetEditorError = "#ResponseEffectMethodSetEditorError";
        internal const string SEMSeniorGoodsHologramSeach = "#SEMSeniorGoodsHologramSeach";
        internal const string Scene = "#Scene";
        internal const string Story = "#Story";
        internal const string TesterSuggestionNotFound = "#TesterSuggestionNotFound";
        internal const string TipMethodSetEditorProblem = "#TipMethodSetEditorProblem";
        internal const string TitleChangeError = "#TitleChangeError";
        internal const string TrackingConditionName = "#TrackingConditionName";
        internal const string TrackingOption = "#TrackingOption";
        internal const string TreeFilterError = "#TreeFilterError";
        internal const string TypeConversionError = "#TypeConversionError";
        internal const string UploadError = "#UploadError";
        internal const string UrlModificationError = "#UrlModificationError";
        internal const string UsedAccountNotSelected = "#UsedAccountNotSelected";
        internal const string UsedAccountsNotSelected = "#UsedAccountsNotSelected";
    }

    internal static class WebRes
    {
        internal const string ApprovedMsg = "#ApprovedMsg";
        internal const string IndexText = "#IndexText";
        internal const string InputRightDigit = "#InputRightDigit";
    }

    internal static class HChat2Languages
    {
        internal const string CqId1206 = "#CqId1206";
        internal const string CqId168844 = "#CqId168844";
        internal const string CqId168888 = "#CqId168888";
        internal const string CqId22122 = "#CqId22122";
        internal const string CqId22638 = "#CqId22638";
    }

    internal static class Globalization
    {
        // One hidden text; T() answers its placeholder.
        internal sealed class Text
        {
            private readonly string key;
            internal Text(string key) { this.key = key; }
            internal string T() => "#" + key;
        }

        internal static class CS
        {
            internal static readonly Text BatchAdd = new Text("BatchAdd");
            internal static readonly Text ButtonName_Add = new Text("ButtonName_Add");
            internal static readonly Text ButtonName_BatchAdd = new Text("ButtonName_BatchAdd");
            internal static readonly Text ButtonName_BatchUpload = new Text("ButtonName_BatchUpload");
            internal static readonly Text ButtonName_Copy = new Text("ButtonName_Copy");
            internal static readonly Text ButtonName_Cut = new Text("ButtonName_Cut");
            internal static readonly Text ButtonName_DeleReAdd = new Text("ButtonName_DeleReAdd");
            internal static readonly Text ButtonName_Delete = new Text("ButtonName_Delete");
            internal static readonly Text ButtonName_Paste = new Text("ButtonName_Paste");
            internal static readonly Text ButtonName_Restore = new Text("ButtonName_Restore");
            internal static readonly Text ComboBox_Account_DataGridTemplate = new Text("ComboBox_Account_DataGridTemplate");
            internal static readonly Text CopyConfirm = new Text("CopyConfirm");
            internal static readonly Text DeleteTrackUrl = new Text("DeleteTrackUrl");
            internal static readonly Text DetailCopyConfirm = new Text("DetailCopyConfirm");
            internal static readonly Text HH0004 = new Text("HH0004");
            internal static readonly Text HH0028 = new Text("HH0028");
            internal static readonly Text HH0030 = new Text("HH0030");
            internal static readonly Text HH0031 = new Text("HH0031");
            internal static readonly Text HH0032 = new Text("HH0032");
            internal static readonly Text HH0033 = new Text("HH0033");
            internal static readonly Text HH0034 = new Text("HH0034");
            internal static readonly Text HH0035 = new Text("HH0035");
            internal static readonly Text HH0036 = new Text("HH0036");
            internal static readonly Text HH0037 = new Text("HH0037");
            internal static readonly Text HH0038 = new Text("HH0038");
            internal static readonly Text HH0040 = new Text("HH0040");
            internal static readonly Text HH0041 = new Text("HH0041");
            internal static readonly Text HH0042 = new Text("HH0042");
            internal static readonly Text HH0044 = new Text("HH0044");
            internal static readonly Text HH0046 = new Text("HH0046");
            internal static readonly Text HH0047 = new Text("HH0047");
            internal static readonly Text HH0048 = new Text("HH0048");
            internal static readonly Text HH0049 = new Text("HH0049");
            internal static readonly Text HH0050 = new Text("HH0050");
            internal static readonly Text HH0051 = new Text("HH0051");
            internal static readonly Text HH0052 = new Text("HH0052");
            internal static readonly Text HH0053 = new Text("HH0053");
            internal static readonly Text HH0054 = new Text("HH0054");
            internal static readonly Text HH0055 = new Text("HH0055");
            internal static readonly Text HH0056 = new Text("HH0056");
            internal static readonly Text HH0057 = new Text("HH0057");
            internal static readonly Text HH0058 = new Text("HH0058");
            internal static readonly Text HH0202 = new Text("HH0202");
            internal static readonly Text HH0203 = new Text("HH0203");
            internal static readonly Text HH0384 = new Text("HH0384");
            internal static readonly Text HH0385 = new Text("HH0385");
            internal static readonly Text HH0386 = new Text("HH0386");
            internal static readonly Text HH0387 = new Text("HH0387");
            internal static readonly Text HH0388 = new Text("HH0388");
            internal static readonly Text HH0389 = new Text("HH0389");
            internal static readonly Text HH0390 = new Text("HH0390");
            internal static readonly Text HH0391 = new Text("HH0391");
            internal static readonly Text HH0392 = new Text("HH0392");
            internal static readonly Text HH0393 = new Text("HH0393");
            internal static readonly Text HH0395 = new Text("HH0395");
            internal static readonly Text HH0396 = new Text("HH0396");
            internal static readonly Text HH0397 = new Text("HH0397");
            internal static readonly Text HH0398 = new Text("HH0398");
            internal static readonly Text HH0399 = new Text("HH0399");
            internal static readonly Text SetTrackUrl = new Text("SetTrackUrl");
            internal static readonly Text SetTrackUrlSubmit = new Text("SetTrackUrlSubmit");
            internal static readonly Text batchEditor = new Text("batchEditor");
            internal static readonly Text datagridtemplatecolunm_tag = new Text("datagridtemplatecolunm_tag");
            internal static readonly Text hl2DFlBiFUyozrrtxU14pQ = new Text("hl2DFlBiFUyozrrtxU14pQ");
            internal static readonly Text keyAdd = new Text("keyAdd");
            internal static readonly Text keyBatchAdd = new Text("keyBatchAdd");
            internal static readonly Text keyCopy = new Text("keyCopy");
            internal static readonly Text keyCut = new Text("keyCut");
            internal static readonly Text keyDelete = new Text("keyDelete");
            internal static readonly Text keyPaste = new Text("keyPaste");
            internal static readonly Text keyRecover = new Text("keyRecover");
            internal static readonly Text keyRefresh = new Text("keyRefresh");
            internal static readonly Text keySelectAll = new Text("keySelectAll");
            internal static readonly Text noSelectedData = new Text("noSelectedData");
            internal static readonly Text reompayALEaTS2DdKsnq1A = new Text("reompayALEaTS2DdKsnq1A");
            internal static readonly Text uploadMaterialay = new Text("uploadMaterialay");
        }

        internal static class Word
        {
            internal static readonly Text ARvWtQHWOku3DwnYD9kPIg = new Text("ARvWtQHWOku3DwnYD9kPIg");
            internal static readonly Text MUUqqg7LsEmh4NOdhezPlg = new Text("MUUqqg7LsEmh4NOdhezPlg");
            internal static readonly Text Z5ODh8JblUyVLyhWYQsJwQ = new Text("Z5ODh8JblUyVLyhWYQsJwQ");
            internal static readonly Text eYCYd2eNUUmKBD2MnOdfJg = new Text("eYCYd2eNUUmKBD2MnOdfJg");
            internal static readonly Text iJ1QUuP8OSrQqHfqMZ3ICw = new Text("iJ1QUuP8OSrQqHfqMZ3ICw");
            internal static readonly Text iWJFq2X9AEWETG7KMVMpjQ = new Text("iWJFq2X9AEWETG7KMVMpjQ");
            internal static readonly Text kVNx1LmLM0au4tsbTQFiVw = new Text("kVNx1LmLM0au4tsbTQFiVw");
            internal static readonly Text kYy1gbVj8UO8GR1oh48DQg = new Text("kYy1gbVj8UO8GR1oh48DQg");
            internal static readonly Text kpijpflzw08rKj7dowdkw = new Text("kpijpflzw08rKj7dowdkw");
            internal static readonly Text lpItTucJLUKvR008l2jf4A = new Text("lpItTucJLUKvR008l2jf4A");
            internal static readonly Text qjILL3JouEaLpLPaVk4yIA = new Text("qjILL3JouEaLpLPaVk4yIA");
        }
    }

    // ImageVideo's property names, binding paths, captions and log texts; JiuJGzeX is its keyed lookup.
    internal static class MyStringID
    {
        internal const string qGg4tay9 = "#qGg4tay9";
        internal const string NcYdd6a4 = "#NcYdd6a4";
        internal const string A1J0 = "#A1J0";
        internal const string QvLXVPRa = "#QvLXVPRa";
        internal const string hlMBwmoq = "#hlMBwmoq";
        internal const string JiuJGzam = "#JiuJGzam";
        internal const string JiuJGqe0 = "#JiuJGqe0";
        internal const string JiuJGrWB = "#JiuJGrWB";
        internal const string JiuJGsHu = "#JiuJGsHu";
        internal const string JiuJGrVi = "#JiuJGrVi";
        internal const string JiuJGrXy = "#JiuJGrXy";
        internal static string JiuJGzeX(string aKey) => "#" + aKey;
    }

    // ModuleImageSelector's captions and log texts by key.
    internal static class Languages
    {
        internal static string Get(string aKey) => "#" + aKey;
    }
}

namespace Prilarix.HuiChuan.Client
{
    // ModuleNewCopy's button caption and sample-row texts.
    internal static class HuiChuan_Client_Controls_ModuleNewCopy
    {
        internal const string Key_1296 = "#Key_1296";
        internal const string Key_100014 = "#Key_100014";
        internal const string Key_100015 = "#Key_100015";
        internal const string Key_100016 = "#Key_100016";
        internal const string Key_100026 = "#Key_100026";
        internal const string Key_100028 = "#Key_100028";
        internal const string Key_100030 = "#Key_100030";
        internal const string Key_100040 = "#Key_100040";
        internal const string Key_100042 = "#Key_100042";
    }
}
