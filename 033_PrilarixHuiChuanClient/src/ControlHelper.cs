/*
 * Turns a material type into a JSON string describing the editor components of a senior control,
 * in one of two flavours: the display set and the set used when adding a control. Two public
 * dispatchers switch on ELocalMateriayType and hand off to one private builder per type. Each
 * builder lists JwCModel entries made by SemJmodelHelper.CreateJS and passes the list to
 * JsonModelsHelper.GetJsonModel, which produces the returned string. The shown methods keep no
 * state of their own, so they can be called in any order. A null result means either that no case
 * matched or that a builder failed and logged the error.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
      
        #region 优级
        /// <summary>
        /// 获取优级控件显示组件
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSeniorControlModels(ELocalMateriayType aType)
        {
            // Each case returns at once, so no case falls through and no later case is ever
            // reached for a matched value. Adding a new material type means adding a case here and
            // in GetSeniorControlAddModels, each pointing at its own builder. Without those cases
            // the new type reaches the default branch and quietly yields null.
            switch (aType)
            {
                // The pattern is one enum member to one builder, named after the member with a
                // _Models suffix. For example, SeniorTable goes to SeniorTable_Models.
                case ELocalMateriayType.SeniorTable:
                    return SeniorTable_Models();
                case ELocalMateriayType.SeniorHunter5:
                    return SeniorHunter5_Models();
                case ELocalMateriayType.SeniorFollowEdit:
                    return SeniorFollowEdit_Models();
                case ELocalMateriayType.SeniorQiDongTu:
                    return SeniorQiDongTu_Models();
                case ELocalMateriayType.SeniorHunter3:
                    return SeniorHunter3_Models();
                case ELocalMateriayType.SeniorTDAaniu:
                    return SeniorTDAaniu_Models();
                case ELocalMateriayType.SeniorShiJianZhou:
                    return SeniorShiJianZhou_Models();
                case ELocalMateriayType.SeniorHorse:
                    return SeniorHorse_Models();
                case ELocalMateriayType.SeniorHorseGGK:
                    return SeniorHorseGGK_Models();
                case ELocalMateriayType.SeniorHorseHWC:
                    return SeniorHorseHWC_Models();
                case ELocalMateriayType.SeniorHorseHWCGGK:
                    return SeniorHorseHWCGGK_Models();
                case ELocalMateriayType.SeniorHorseXF:
                    return SeniorHorseXF_Models();
                case ELocalMateriayType.SeniorHorseXFGGK:
                    return SeniorHorseXFGGK_Models();
                case ELocalMateriayType.SeniorHorseHWCXF:
                    return SeniorHorseHWCXF_Models();
                case ELocalMateriayType.SeniorHorseHWCXFGGK:
                    return SeniorHorseHWCXFGGK_Models();
                case ELocalMateriayType.SeniorScratch:
                    return SeniorScratch_Models();
                case ELocalMateriayType.HMAo:
                    return HMAo_Models();
                case ELocalMateriayType.SeniorBlow:
                    return SeniorBlow_Models();
                case ELocalMateriayType.SeniorJigsaw:
                    return SeniorJigsaw_Models();
                case ELocalMateriayType.SeniorBubble:
                    return SeniorBubble_Models();
                case ELocalMateriayType.SeniorWord:
                    return SeniorWord_Models();
                case ELocalMateriayType.SeniorClick:
                    return SeniorClick_Models();
                case ELocalMateriayType.SeniorPassine:
                    return SeniorPassine_Models();
                case ELocalMateriayType.SeniorGif:
                    return SeniorGif_Models();
                case ELocalMateriayType.SeniorAnimation:
                    return SeniorAnimation_Models();
                case ELocalMateriayType.SeniorShake:
                    return SeniorShake_Models();
                case ELocalMateriayType.Senior3DObj:
                    return Senior3DObj_Models();
                case ELocalMateriayType.SeniorClawerMachine:
                    return SeniorClawerMachine_Models();
                case ELocalMateriayType.SeniorShuffle:
                    return SeniorShuffle_Models();
                case ELocalMateriayType.SeniorLive:
                    return SeniorLive_Models();
                // The numbered style members from 57 to 76 follow the same one-to-one naming as
                // the named types. Each numbered member has its own builder rather than sharing
                // one.
                case ELocalMateriayType.SeniorStyle57:
                    return SeniorStyle57_Models();
                case ELocalMateriayType.SeniorStyle58:
                    return SeniorStyle58_Models();
                case ELocalMateriayType.SeniorStyle59:
                    return SeniorStyle59_Models();
                case ELocalMateriayType.SeniorStyle60:
                    return SeniorStyle60_Models();
                case ELocalMateriayType.SeniorStyle61:
                    return SeniorStyle61_Models();
                case ELocalMateriayType.SeniorStyle62:
                    return SeniorStyle62_Models();
                case ELocalMateriayType.SeniorStyle63:
                    return SeniorStyle63_Models();
                case ELocalMateriayType.SeniorStyle64:
                    return SeniorStyle64_Models();
                case ELocalMateriayType.SeniorStyle65:
                    return SeniorStyle65_Models();
                case ELocalMateriayType.SeniorStyle66:
                    return SeniorStyle66_Models();
                case ELocalMateriayType.SeniorStyle67:
                    return SeniorStyle67_Models();
                case ELocalMateriayType.SeniorStyle68:
                    return SeniorStyle68_Models();
                case ELocalMateriayType.SeniorStyle69:
                    return SeniorStyle69_Models();
                case ELocalMateriayType.SeniorStyle70:
                    return SeniorStyle70_Models();
                case ELocalMateriayType.SeniorStyle71:
                    return SeniorStyle71_Models();
                case ELocalMateriayType.SeniorStyle72:
                    return SeniorStyle72_Models();
                case ELocalMateriayType.SeniorStyle73:
                    return SeniorStyle73_Models();
                case ELocalMateriayType.SeniorStyle74:
                    return SeniorStyle74_Models();
                case ELocalMateriayType.SeniorStyle75:
                    return SeniorStyle75_Models();
                case ELocalMateriayType.SeniorStyle76:
                    return SeniorStyle76_Models();
                // Any value without a case, such as a non-senior material type, gives null instead
                // of throwing. Callers must check for null before parsing or displaying the
                // result.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 获取优级控件添加组件
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSeniorControlAddModels(ELocalMateriayType aType)
        {
            // This is the add-mode counterpart of GetSeniorControlModels. It uses the same
            // one-case-per-type dispatch, but each member goes to a builder with an _Add suffix.
            // The set of cases here is listed separately and is not derived from the display
            // switch, so a type reaches a builder here only if it has its own case below.
            switch (aType)
            {
                // SeniorTable goes to SeniorTable_Add, which is defined below. It builds a
                // headline, a description, two URLs, two label blocks each with its own target
                // URL, and two drop-down settings.
                case ELocalMateriayType.SeniorTable:
                    return SeniorTable_Add();
                case ELocalMateriayType.SeniorHunter5:
                    return SeniorHunter5_Add(); ;
                case ELocalMateriayType.SeniorFollowEdit:
                    return SeniorFollowEdit_Add(); ;
                case ELocalMateriayType.SeniorQiDongTu:
                    return SeniorQiDongTu_Add(); ;
                case ELocalMateriayType.SeniorHunter3:
                    return SeniorHunter3_Add(); ;
                case ELocalMateriayType.SeniorTDAaniu:
                    return SeniorTDAaniu_Add(); ;
                case ELocalMateriayType.SeniorShiJianZhou:
                    return SeniorShiJianZhou_Add(); ;
                case ELocalMateriayType.SeniorHorse:
                    return SeniorHorse_Add(); ;
                case ELocalMateriayType.SeniorHorseGGK:
                    return SeniorHorseGGK_Add(); ;
                case ELocalMateriayType.SeniorHorseHWC:
                    return SeniorHorseHWC_Add(); ;
                case ELocalMateriayType.SeniorHorseHWCGGK:
                    return SeniorHorseHWCGGK_Add(); ;
                case ELocalMateriayType.SeniorHorseXFGGK:
                    return SeniorHorseXFGGK_Add(); ;
                case ELocalMateriayType.SeniorHorseHWCXF:
                    return SeniorHorseHWCXF_Add(); ;
                case ELocalMateriayType.SeniorHorseHWCXFGGK:
                    return SeniorHorseHWCXFGGK_Add(); ;
                case ELocalMateriayType.SeniorScratch:
                    return SeniorScratch_Add(); ;
                case ELocalMateriayType.HMAo:
                    return HMAo_Add(); ;
                case ELocalMateriayType.SeniorBlow:
                    return SeniorBlow_Add(); ;
                case ELocalMateriayType.SeniorJigsaw:
                    return SeniorJigsaw_Add(); ;
                case ELocalMateriayType.SeniorBubble:
                    return SeniorBubble_Add(); ;
                case ELocalMateriayType.SeniorWord:
                    return SeniorWord_Add(); ;
                case ELocalMateriayType.SeniorClick:
                    return SeniorClick_Add(); ;
                case ELocalMateriayType.SeniorPassine:
                    return SeniorPassine_Add(); ;
                case ELocalMateriayType.SeniorGif:
                    return SeniorGif_Add(); ;
                case ELocalMateriayType.SeniorAnimation:
                    return SeniorAnimation_Add(); ;
                case ELocalMateriayType.SeniorShake:
                    return SeniorShake_Add(); ;
                case ELocalMateriayType.Senior3DObj:
                    return Senior3DObj_Add(); ;
                case ELocalMateriayType.SeniorClawerMachine:
                    return SeniorClawerMachine_Add(); ;
                case ELocalMateriayType.SeniorShuffle:
                    return SeniorShuffle_Add(); ;
                case ELocalMateriayType.SeniorLive:
                    return SeniorLive_Add(); ;
                case ELocalMateriayType.SeniorStyle57:
                    return SeniorStyle57_Add();
                case ELocalMateriayType.SeniorStyle58:
                    return SeniorStyle58_Add();
                case ELocalMateriayType.SeniorStyle59:
                    return SeniorStyle59_Add();
                case ELocalMateriayType.SeniorStyle60:
                    return SeniorStyle60_Add();
                case ELocalMateriayType.SeniorStyle61:
                    return SeniorStyle61_Add();
                case ELocalMateriayType.SeniorStyle62:
                    return SeniorStyle62_Add();
                case ELocalMateriayType.SeniorStyle63:
                    return SeniorStyle63_Add();
                case ELocalMateriayType.SeniorStyle64:
                    return SeniorStyle64_Add();
                case ELocalMateriayType.SeniorStyle65:
                    return SeniorStyle65_Add();
                case ELocalMateriayType.SeniorStyle66:
                    return SeniorStyle66_Add();
                case ELocalMateriayType.SeniorStyle67:
                    return SeniorStyle67_Add();
                case ELocalMateriayType.SeniorStyle68:
                    return SeniorStyle68_Add();
                case ELocalMateriayType.SeniorStyle69:
                    return SeniorStyle69_Add();
                case ELocalMateriayType.SeniorStyle70:
                    return SeniorStyle70_Add();
                case ELocalMateriayType.SeniorStyle71:
                    return SeniorStyle71_Add();
                case ELocalMateriayType.SeniorStyle72:
                    return SeniorStyle72_Add();
                case ELocalMateriayType.SeniorStyle73:
                    return SeniorStyle73_Add();
                case ELocalMateriayType.SeniorStyle74:
                    return SeniorStyle74_Add();
                case ELocalMateriayType.SeniorStyle75:
                    return SeniorStyle75_Add();
                case ELocalMateriayType.SeniorStyle76:
                    return SeniorStyle76_Add();
                // As in the display switch, unmatched values return null, and callers get the same
                // null they would get from a builder that failed.
                default:
                    return null;
            }
        }
        #region 具体控件显示
        /// <summary>
        /// NoInlining stops the JIT from folding this builder into its caller. The method keeps its
        /// own frame in stack traces, such as those logged in the catch block below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SeniorTable_Add()
        {
            // The try covers both the construction of every attribute dictionary and the
            // serialization. A failure anywhere is turned into a logged error and a null result
            // instead of an exception that reaches the dispatcher.
            try
            {

                // Each CreateJS call takes a content type, an editor tag and a dictionary of
                // attribute strings, and the whole list is serialized by GetJsonModel. The
                // dictionaries use collection-initializer syntax, which calls Add for each pair. A
                // repeated key such as a second INDEX would therefore throw ArgumentException and
                // drop into the catch, making the whole method return null. The title and
                // description entries carry PLACEHOLDER and LIMIT keys that the label entries
                // lack. The two HeapDrop entries embed their drop-down options as a serialized
                // data source string next to a default value.
                var jsonString = JsonModelsHelper.GetJsonModel(new List<JwCModel>()
                {
                    SemJmodelHelper.CreateJS(EContentType.String,SEMTagAbstractEditor.Title,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "标题栏 > 示例标题" } ,{ StringConstants.PLACEHOLDER, "60" }, {StringConstants.LIMIT , "60" } }),
                    SemJmodelHelper.CreateJS(EContentType.String,SEMTagAbstractEditor.DescText,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "描述信息 > 示例描述" }, { StringConstants.PLACEHOLDER, "60" }, {StringConstants.LIMIT , "60" } }),
                    SemJmodelHelper.CreateJS(EContentType.Url,SEMTagAbstractEditor.TargetUrl,DefaultTargetUrlDic()),
                     SemJmodelHelper.CreateJS(EContentType.Url,SEMTagAbstractEditor.ShowUrl, DefaultShowUrlDic()),
                    SemJmodelHelper.CreateJS(EContentType.String,SEMTagAbstractEditor.Tag1H1,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "标签1 > 示例标题" } }),
                    SemJmodelHelper.CreateJS(EContentType.String,SEMTagAbstractEditor.Text1,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" },{ StringConstants.DEFVALUE, "标签1 > 示例描述" } }),
                    SemJmodelHelper.CreateJS(EContentType.Url,SEMTagAbstractEditor.TargetUrl1,DefaultTargetUrlDic()),
                      SemJmodelHelper.CreateJS(EContentType.String,SEMTagAbstractEditor.Tag2H1,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "标签1 > 示例标题" } }),
                    SemJmodelHelper.CreateJS(EContentType.String,SEMTagAbstractEditor.Text2,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" },{ StringConstants.DEFVALUE, "标签1 > 示例描述" } }),
                    SemJmodelHelper.CreateJS(EContentType.Url,SEMTagAbstractEditor.TargetUrl2,DefaultTargetUrlDic()),
                      SemJmodelHelper.CreateJS(EContentType.HeapDrop,SEMTagAbstractEditor.Pause,new Dictionary<string, string>{{ StringConstants.DATASOURCE, CommonDataSource.GetPauseDataSource().SerializeObject() }, { StringConstants.DEFVALUE, "5000" } }),
                       SemJmodelHelper.CreateJS(EContentType.HeapDrop,SEMTagAbstractEditor.ShowMode,new Dictionary<string, string>{{ StringConstants.DATASOURCE, CommonDataSource.GetShowModelDataSource().SerializeObject() }, { StringConstants.DEFVALUE, "5000" } }),

                });

                // The string returned is whatever GetJsonModel produced for the full list. No
                // entry is added or filtered after serialization.
                return jsonString;
            }
            catch (Exception ex)
            {
                // The message prefix includes the method name, so log entries show which builder
                // failed even without the stack trace.
                LogHelper.Log.Error("AdvertisementEditWindowControlHelperSeniorTable_Add：", ex);
                // default for a string is null, the same value the dispatcher returns for an
                // unmatched type, so callers cannot tell a build failure from an unsupported type
                // by the result alone.
                return default;
            }
        }
        /// <summary>
        /// This is a shorter variant of the table builder for SeniorHunter5. It uses tags from
        /// SEMSeniorHunterEditor, and it has a single label field in place of two label-text-URL
        /// blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SeniorHunter5_Add()
        {
            // Errors are handled as in SeniorTable_Add. Any exception while building the
            // dictionaries, the data sources or the JSON is logged, and the method yields null.
            try
            {

                // The list holds seven entries: a title, a description, a target URL, a show URL,
                // one H11 label, and Pause and ShowMode drop-downs. The URL entries take their
                // attributes from DefaultTargetUrlDic and DefaultShowUrlDic rather than from
                // inline dictionaries, so they match the table builder's URL fields. The same
                // duplicate-key rule applies to the inline dictionaries.
                var jsonString = JsonModelsHelper.GetJsonModel(new List<JwCModel>()
                {
                    SemJmodelHelper.CreateJS(EContentType.String,SEMSeniorHunterEditor.Title,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "标题栏 > 示例标题" } ,{ StringConstants.PLACEHOLDER, "60" }, {StringConstants.LIMIT , "60" } }),
                    SemJmodelHelper.CreateJS(EContentType.String,SEMSeniorHunterEditor.DescText,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "描述信息 > 示例描述" }, { StringConstants.PLACEHOLDER, "60" }, {StringConstants.LIMIT , "60" } }),
                    SemJmodelHelper.CreateJS(EContentType.Url,SEMSeniorHunterEditor.TargetUrl,DefaultTargetUrlDic()),
                    SemJmodelHelper.CreateJS(EContentType.Url,SEMSeniorHunterEditor.ShowUrl, DefaultShowUrlDic()),
                    SemJmodelHelper.CreateJS(EContentType.String,SEMSeniorHunterEditor.H11,new Dictionary<string, string>{{ StringConstants.INDEX, "60" }, { StringConstants.WIDTH, "200" }, { StringConstants.DEFVALUE, "标签 > 示例标题" } }),
                   SemJmodelHelper.CreateJS(EContentType.HeapDrop,SEMSeniorHunterEditor.Pause,new Dictionary<string, string>{{ StringConstants.DATASOURCE, CommonDataSource.GetPauseDataSource().SerializeObject() }, { StringConstants.DEFVALUE, "5000" } }),
                    SemJmodelHelper.CreateJS(EContentType.HeapDrop,SEMSeniorHunterEditor.ShowMode,new Dictionary<string, string>{{ StringConstants.DATASOURCE, CommonDataSource.GetShowModelDataSource().SerializeObject() }, { StringConstants.DEFVALUE, "5000" } }),

                });

                // The serialized string is returned unchanged.
                return jsonString;
            }
            catch (Exception ex)
            {
                // The prefix names SeniorHunter5_Add so this failure can be told apart from the
                // table builder's in the log.
                LogHelper.Log.Error("AdvertisementEditWindowControlHelperSeniorHunter5_Add：", ex);
                // This returns null, the same as the default branch of GetSeniorControlAddModels.
                return default;
            }
        }
        #endregion
        #endregion
    }
}
