/*
 * Lets the user choose which columns a grid shows for each column-configuration type, and saves
 * that choice. Init walks every ColumnConfigEnum member and keeps those the report, component and
 * idea flags allow. It hands their integer keys and attached strings to the ExColumnSet picker
 * along with ColumnConfigHelper.mReportTypes. The picker then calls back here to load one type's
 * column models, or all of them, from ColumnConfigHelper. ResultFilter saves the picker's result
 * through ColumnConfigHelper and runs the shared RefreshCurrentGrid callback when the save returns
 * true, while a material-type selection is turned into a column type and made current in the
 * picker.
 */
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Prilarix.HuiChuan.Client.Controls;
namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ColumnConfig.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnConfig : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// The three flags narrow which column types appear: isReport limits them to the listed RT_
        /// types and the _Status types, isComponent to Cp_ types and isIdea to Idea_ types, while
        /// all false shows every type except the _Status ones.
        /// </summary>
        public ColumnConfig(bool isReport = false, bool isComponent = false, bool isIdea = false)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the ExColumnSet element loaded from the markup
            // exists when Init uses it.
            Init(isReport, isComponent, isIdea);
        }
        /// <summary>
        /// Static, so one callback is shared by every ColumnConfig instance and the last assignment
        /// replaces any earlier one; GetValue invokes it only after a save that returns true, and
        /// an unassigned callback is skipped.
        /// </summary>
        public static Action RefreshCurrentGrid;
        private void Init(bool isReport = false, bool isComponent = false, bool isIdea = false)
        {
            // Maps each kept member's integer value to the string from GetAttachBinderData; this
            // map is what the picker lists.
            var dic = new Dictionary<int, string>();
            var type = typeof(ColumnConfigEnum);
            var values = Enum.GetValues(typeof(ColumnConfigEnum));
            foreach (var t in values)
            {
                // With isReport false every member passes this test; with isReport true only the
                // six RT_ names here and names ending in _Status pass, so RT_Ad is kept while
                // FeedPcModC1 is dropped.
                if (!isReport || (t.ToString()
                 .Equals("RT_Media") || t.ToString().Equals("RT_Ad")
                 || t.ToString().Equals("RT_Adgroup") || t.ToString().Equals("RT_Promtool") || t.ToString().Equals("RT_AccountProfile")
                 || t.ToString().Equals("RT_Account") || t.ToString().EndsWith("_Status")))
                {
                    // _Status types are offered only in report mode, so outside it they are
                    // skipped even when the other flags would allow them.
                    if ((t.ToString().EndsWith("_Status")) && !isReport)
                        continue;
                    // These prefix filters apply after the report filter, so the flags combine as
                    // an intersection: isReport with isComponent keeps only Cp_ names ending in
                    // _Status, since none of the RT_ names start with Cp_.
                    if ((isComponent) && !t.ToString().StartsWith("Cp_"))
                        continue;
                    // With both isComponent and isIdea set nothing is kept, because no name can
                    // start with both Cp_ and Idea_.
                    if (isIdea && !t.ToString().StartsWith("Idea_"))
                        continue;
                    // The member name is parsed back into the enum; a failed parse yields null and
                    // the member is left out instead of stopping the loop.
                    ColumnConfigEnum? enumType = StringToColumnConfigEnum(t.ToString(), type);
                    if (enumType != null)
                    {
                        // Indexer assignment rather than Add, so two members sharing one integer
                        // value do not throw; the one met later overwrites the earlier entry.
                        dic[(int)enumType] = ((ColumnConfigEnum)enumType).GetAttachBinderData();
                    }
                }
            }

            this.ExColumnSet.SetSource(dic, ColumnConfigHelper.mReportTypes);
            // Init is only called from the constructor, so each handler is attached once per
            // instance; the picker asks GetSource for one type's models by its integer key and
            // GetAllSource for the whole map.
            this.ExColumnSet.GetSource += GetExColumnConfigModels;
            this.ExColumnSet.GetAllSource += GetAllColumnConfigModels;
        }
        /// <summary>
        /// 字符串转换为枚举类型
        /// </summary>
        /// <param name="s">字符串</param>
        /// <param name="column_Config_Enum">枚举类型</param>
        /// <returns>成功时返回枚举值,失败时返回null</returns>
        private ColumnConfigEnum? StringToColumnConfigEnum(string s, Type column_Config_Enum)
        {
            // Enum.Parse matches names case-sensitively and throws for a null or unknown name;
            // every such exception is caught here.
            try
            {
                return (ColumnConfigEnum)Enum.Parse(column_Config_Enum, s);
            }
            catch (Exception ex)
            {
                // The exception is logged and null returned, which Init treats as a member to
                // skip.
                log.Error("", ex);
                return null;
            }
        }

        /// <summary>
        /// Picker callback: the integer is cast straight to ColumnConfigEnum without a range check,
        /// so a value with no named member still reaches ColumnConfigHelper.GetModels.
        /// </summary>
        private List<ExColumnConfigModel> GetExColumnConfigModels(int type)
        {
            return ColumnConfigHelper.GetModels((ColumnConfigEnum)type);
        }

        /// <summary>
        /// Picker callback returning ColumnConfigHelper's column models for all types at once,
        /// keyed by integer type.
        /// </summary>
        private Dictionary<int, List<ExColumnConfigModel>> GetAllColumnConfigModels()
        {
            return ColumnConfigHelper.GetColumnConfig();
        }

        /// <summary>
        /// Starts as a fresh Result&lt;string&gt; so GetValue can call Success or Fail on it
        /// without a null check.
        /// </summary>
        public Result<string> Result { get; set; } = new Result<string>();

        /// <summary>
        /// Delegates to GetValue, so producing the popup's result is also what saves the column
        /// choice.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            try
            {
                // Saves whatever the picker currently holds; only a true return from the save
                // triggers the grid refresh.
                if (ColumnConfigHelper.SaveColumnConfig(this.ExColumnSet.GetResult()))
                {
                    RefreshCurrentGrid?.Invoke();
                }
                // Success is returned whether the save returned true or false; only an exception
                // produces a failure result.
                return Result.Success();
            }
            catch (Exception ex)
            {
                // Exceptions from GetResult, the save or the RefreshCurrentGrid callback all land
                // here, so a throwing refresh reports failure even though the save already
                // happened.
                log.Error("", ex);
                return Result.Fail("更新自定义列失败,请重试");
            }
        }

        /// <summary>
        /// The body is empty, so a value passed in has no effect on the picker.
        /// </summary>
        public void SetValue(string value)
        {

        }

        /// <summary>
        /// Switches the picker to the column set matching the material tab the user selected;
        /// errors are logged and the previous selection stays.
        /// </summary>
        // SetColumnType: the form the report screen (ReportControl) picks the column set by.
        internal void SetColumnType(ELocalMateriayType? eLocalMateriayType) => LocalMaterialType_TabControlSelectionChanged(eLocalMateriayType);

        /// <summary>
        /// Turns a material type into the integer column type to show, then makes it current with a
        /// single SetCurrentType call; for example 搜索 selects FeedPcModC1 and 视频流 selects
        /// FeedPcShortVideoBCD.
        /// </summary>
        internal void LocalMaterialType_TabControlSelectionChanged(ELocalMateriayType? eLocalMateriayType)
        {
            try
            {
                // Every branch below overwrites this before it is used.
                int type = 0;
                // A null material type matches no case and falls through to default.
                switch (eLocalMateriayType)
                {
                    case ELocalMateriayType.搜索2:
                        type = (int)ColumnConfigEnum.FeedPcModC2Ad;
                        break;
                    case ELocalMateriayType.搜索:
                        type = (int)ColumnConfigEnum.FeedPcModC1;
                        break;
                    case ELocalMateriayType.不遮挡:
                        type = (int)ColumnConfigEnum.FeedPcNoShadeRW;
                        break;
                    case ELocalMateriayType.聊天加群:
                        type = (int)ColumnConfigEnum.FeedMobileFlyConversationMP;
                        break;
                    case ELocalMateriayType.视频流:
                        type = (int)ColumnConfigEnum.FeedPcShortVideoBCD;
                        break;
                    case ELocalMateriayType.视频根据宽度:
                        type = (int)ColumnConfigEnum.FeedPCMediaWidgetVideoECD;
                        break;
                    case ELocalMateriayType.视频根据位置:
                        type = (int)ColumnConfigEnum.FeedPCMediaWidgetVideoEcdPosition;
                        break;
                    case ELocalMateriayType.联盟信息流视频:
                        type = (int)ColumnConfigEnum.FeedMobileNmpOtherVideo;
                        break;
                    case ELocalMateriayType.行业定投:
                        type = (int)ColumnConfigEnum.FeedPcInteCpm;
                        break;
                    case ELocalMateriayType.Media封面调词:
                        type = (int)ColumnConfigEnum.Media_CoverQuery;
                        break;
                    case ELocalMateriayType.CRM营销场景:
                        type = (int)ColumnConfigEnum.CrmMarketingScene;
                        break;
                    case ELocalMateriayType.搜索流量直充:
                        type = (int)ColumnConfigEnum.FeedPCProductStreamD;
                        break;
                    case ELocalMateriayType.原生Ending:
                        type = (int)ColumnConfigEnum.AdxNativeV;
                        break;
                    case ELocalMateriayType.原生积木:
                        type = (int)ColumnConfigEnum.AdxNativeMaterial;
                        break;
                    case ELocalMateriayType.原生不裁剪图:
                        type = (int)ColumnConfigEnum.AdxNativeProductStreamNoCrop;
                        break;
                    case ELocalMateriayType.原生不裁剪视频:
                        type = (int)ColumnConfigEnum.AdxNativeProductStreamNoCropVideo;
                        break;
                    case ELocalMateriayType.原生互动力:
                        type = (int)ColumnConfigEnum.AdxNativeV2;
                        break;
                    case ELocalMateriayType.原生搜索保量图片框:
                        type = (int)ColumnConfigEnum.AdxNativeProductStreamInterestPicFrame;
                        break;
                    case ELocalMateriayType.原生搜索保量视频聚合:
                        type = (int)ColumnConfigEnum.AdxNativeProductStreamInterestPicVideoCfrationd;
                        break;
                    case ELocalMateriayType.原生搜索保量带搜索词:
                        type = (int)ColumnConfigEnum.AdxProductStreamSearchWords;
                        break;
                    case ELocalMateriayType.原生搜索保量视频:
                        type = (int)ColumnConfigEnum.AdxNativeProductStreamInterestPicVideo;
                        break;
                    case ELocalMateriayType.原生TV:
                        type = (int)ColumnConfigEnum.AdxNativeTv;
                        break;
                    case ELocalMateriayType.原生创意工坊:
                        type = (int)ColumnConfigEnum.AdxNativeWorkShop;
                        break;
                    case ELocalMateriayType.原生卡片:
                        type = (int)ColumnConfigEnum.AdxNativeCard;
                        break;
                    case ELocalMateriayType.原生深屋:
                        type = (int)ColumnConfigEnum.AdxNativeLancome;
                        break;
                    case ELocalMateriayType.原生旅行_OTA:
                        type = (int)ColumnConfigEnum.AdxNativeTravel;
                        break;
                    case ELocalMateriayType.原生餐饮:
                        type = (int)ColumnConfigEnum.AdxNativeRestaurant;
                        break;
                    case ELocalMateriayType.原生信息流扣费:
                        type = (int)ColumnConfigEnum.AdxNativeProductStream;
                        break;
                    case ELocalMateriayType.原生扣费起始位置:
                        type = (int)ColumnConfigEnum.AdxNativeStartPosition;
                        break;
                    case ELocalMateriayType.原生直充:
                        type = (int)ColumnConfigEnum.AdxNativeDirectChargeSmartBackground;
                        break;
                    case ELocalMateriayType.原生商品库:
                        type = (int)ColumnConfigEnum.AdxNativeProductLib;
                        break;
                    case ELocalMateriayType.原生拼多多图片样式:
                        type = (int)ColumnConfigEnum.AdxNativePddPicStyle;
                        break;
                    case ELocalMateriayType.生活服务:
                        type = (int)ColumnConfigEnum.FeedPcCoreC;
                        break;
                    case ELocalMateriayType.电子竞技项目:
                        type = (int)ColumnConfigEnum.FeedPcEsports;
                        break;
                    case ELocalMateriayType.蒙版片头:
                        type = (int)ColumnConfigEnum.FeedPcIntroductionD;
                        break;
                    case ELocalMateriayType.电影场景:
                        type = (int)ColumnConfigEnum.FeedPcMovieScene;
                        break;
                    case ELocalMateriayType.电影片头中插:
                        type = (int)ColumnConfigEnum.FeedPcMovieFmiddle;
                        break;
                    case ELocalMateriayType.创意工坊样本:
                        type = (int)ColumnConfigEnum.FeedPcRecipe;
                        break;
                    case ELocalMateriayType.文本链_TTS_小铃铛_媒体云:
                        type = (int)ColumnConfigEnum.TextLinkTtsMp;
                        break;
                    case ELocalMateriayType.文本链_智能播报_小铃铛_媒体云:
                        type = (int)ColumnConfigEnum.TextLinkSmartBroadcastMp;
                        break;
                    case ELocalMateriayType.文本链_智能播报_小铃铛_图强:
                        type = (int)ColumnConfigEnum.TextLinkSmartBroadcast;
                        break;
                    case ELocalMateriayType.文本链_互动创意_小铃铛_媒体云:
                        type = (int)ColumnConfigEnum.TextLinkInteractiveMp;
                        break;
                    case ELocalMateriayType.文本链_互动创意_小铃铛_图强:
                        type = (int)ColumnConfigEnum.TextLinkInteractive;
                        break;
                    case ELocalMateriayType.文本链_TTS_小铃铛_图强:
                        type = (int)ColumnConfigEnum.TextLinkTts;
                        break;
                    case ELocalMateriayType.文本链_TTS_GrowUpV2_小铃铛_图强:
                        type = (int)ColumnConfigEnum.TextLinkTtsGrowUpV2;
                        break;
                    case ELocalMateriayType.灵犀任务:
                        // This case passes the literal 100 instead of a ColumnConfigEnum member.
                        type = 100;
                        break;
                    case ELocalMateriayType.小铃铛_R3_a_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_c_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductFlyMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_js_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductJsMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_LNr_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductLnrMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_LNrc_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductLnrcMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_m_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductMMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_s_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductSmp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_dy_媒体云:
                        type = (int)ColumnConfigEnum.XhhNativeProductDyMp;
                        break;
                    case ELocalMateriayType.小铃铛_R3_a_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProduct;
                        break;
                    case ELocalMateriayType.小铃铛_R3_c_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductFly;
                        break;
                    case ELocalMateriayType.小铃铛_R3_js_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductJs;
                        break;
                    case ELocalMateriayType.小铃铛_R3_LNr_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductLnr;
                        break;
                    case ELocalMateriayType.小铃铛_R3_LNrc_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductLnrc;
                        break;
                    case ELocalMateriayType.小铃铛_R3_m_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductM;
                        break;
                    case ELocalMateriayType.小铃铛_R3_s_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductS;
                        break;
                    case ELocalMateriayType.小铃铛_R3_dy_图强:
                        type = (int)ColumnConfigEnum.XhhNativeProductDy;
                        break;
                    default:
                        // Fallback for material types without a case of their own: when the
                        // material type's name is also a ColumnConfigEnum name, that member is
                        // used.
                        ColumnConfigEnum columnConfig = 0;
                        // columnConfig starts at 0 and is passed by ref, so 0 is what remains
                        // unless TryParseEnum writes a parsed member; a null material type also
                        // goes through this path.
                        EnumExtensions.TryParseEnum(eLocalMateriayType.ToString(), ref columnConfig);
                        type = (int)columnConfig;
                        break;
                }
                // Reached only when the mapping finished without an exception.
                this.ExColumnSet.SetCurrentType(type);
            }
            catch (Exception ex)
            {
                log.Error("", ex);
            }
        }
    }
}
