/*
 * Each private static method here builds a fixed JSON layout of input controls for one component
 * editor (iOS app detail, phone, form, long chain). Every method follows the same path: it fills a
 * first group of content fields through GetDefaultInputSetting, then a second group of level,
 * pause and status settings from the shared helpers, and wraps both groups in an outer list that
 * MyJson.SerializeObject turns into one string. Each call builds fresh lists and shares no state
 * with the other methods. If any step throws, the method logs the exception and returns null
 * instead of JSON.
 */
using System.Collections.Generic;
using System;
using System.Reflection;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using static Prilarix.Data.V3.Huichuan.ComponentIosAppDetailEditor;
using Prilarix.ExControl.Models;
using log4net;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 控制器生成输自动入控件相关代码
    /// </summary>
    public partial class ControlHelper
    {
        /// <summary>
        /// Builds the iOS app detail editor layout. The first group holds five multi-line text
        /// fields with identical length and height options, six picture fields that share
        /// IsSelectImage "false" plus the same crop and minimum-selection sizes, and finally an
        /// AutoComId field keyed by Appid.
        /// </summary>
        private static String InputModelIosAppDetailEditor()
        {
            // Anything thrown while building or serializing ends in the catch below. That includes
            // the ArgumentException a collection initializer raises when one option dictionary
            // repeats a key, so a copy-paste slip in these dictionaries turns the whole result
            // into null.
            try
            {
                // The outer list fixes the group order: index 0 is the title/content group and
                // index 1 is the basic group, and the JSON array keeps that order.
                var All = new List<List<JwCModel>>();
                //标题设置
                var Title = new List<JwCModel>()
                {
                     GetDefaultInputSetting(EContentType.Text, ComponentIosAppDetailEditor.Appname, new Dictionary<string, string> //多行输入文本输入
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                         {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     }),
                     GetDefaultInputSetting(EContentType.Text, ComponentIosAppDetailEditor.Desc , new Dictionary<string, string> //多行文本框
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                        {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     }),
                     GetDefaultInputSetting(EContentType.Text, ComponentIosAppDetailEditor.Tag1 , new Dictionary<string, string> //多行文本框
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                         {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     }),
                       GetDefaultInputSetting(EContentType.Text, ComponentIosAppDetailEditor.Tag2 , new Dictionary<string, string> //多行文本框
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                         {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     }),
                        GetDefaultInputSetting(EContentType.Text, ComponentIosAppDetailEditor.Longdesc , new Dictionary<string, string> //多行输入文本输入
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                         {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     }),
        #region 图片
                   GetDefaultInputSetting(EContentType.Pic, ComponentIosAppDetailEditor.Pic1img , new Dictionary<string, string>
                     {
                            { "IsSelectImage", "false"},
                       { "CutWidth", ControlHelper.CutWidth200 },
                       { "CutHeight", ControlHelper.CutHeight200 },
                        { "MinSelectWidth", ControlHelper.MIiSeliectWidth400 },
                        { "MinSelectHeight", ControlHelper.MIiSeliectWidth450 },
                     }),
                  GetDefaultInputSetting(EContentType.Pic, ComponentIosAppDetailEditor.Pic2img , new Dictionary<string, string>
                     {

                            { "IsSelectImage", "false"},
                      { "CutWidth", ControlHelper.CutWidth200 },
                       { "CutHeight", ControlHelper.CutHeight200 },
                        { "MinSelectWidth", ControlHelper.MIiSeliectWidth400 },
                        { "MinSelectHeight", ControlHelper.MIiSeliectWidth450 },
                     }),
                  GetDefaultInputSetting(EContentType.Pic, ComponentIosAppDetailEditor.Pic3img , new Dictionary<string, string>
                     {
                       { "IsSelectImage", "false"},
                         { "CutWidth", ControlHelper.CutWidth200 },
                       { "CutHeight", ControlHelper.CutHeight200 },
                        { "MinSelectWidth", ControlHelper.MIiSeliectWidth400 },
                        { "MinSelectHeight", ControlHelper.MIiSeliectWidth450 },
                     }),
                   GetDefaultInputSetting(EContentType.Pic, ComponentIosAppDetailEditor.Pic4img , new Dictionary<string, string>
                     {
                            { "IsSelectImage", "false"},
                       { "CutWidth", ControlHelper.CutWidth200 },
                       { "CutHeight", ControlHelper.CutHeight200 },
                        { "MinSelectWidth", ControlHelper.MIiSeliectWidth400 },
                        { "MinSelectHeight", ControlHelper.MIiSeliectWidth450 },
                     }),
                   GetDefaultInputSetting(EContentType.Pic, ComponentIosAppDetailEditor.Pic5img , new Dictionary<string, string>
                     {
                                 { "IsSelectImage", "false"},
                       { "CutWidth", ControlHelper.CutWidth200 },
                       { "CutHeight", ControlHelper.CutHeight200 },
                        { "MinSelectWidth", ControlHelper.MIiSeliectWidth400 },
                        { "MinSelectHeight", ControlHelper.MIiSeliectWidth450 },
                     }),
                    GetDefaultInputSetting(EContentType.Pic, ComponentIosAppDetailEditor.Pic6img , new Dictionary<string, string>
                     {
                                     { "IsSelectImage", "false"},
                       { "CutWidth", ControlHelper.CutWidth200 },
                       { "CutHeight", ControlHelper.CutHeight200 },
                        { "MinSelectWidth", ControlHelper.MIiSeliectWidth400 },
                        { "MinSelectHeight", ControlHelper.MIiSeliectWidth450 },
                     }),

             #endregion //图片
        GetDefaultInputSetting(EContentType.AutoComId, ComponentIosAppDetailEditor.Appid)
                   };
                // The content group is added first so that it serializes as the first inner array.
                All.Add(Title);
                //基本设置
                var Basic = new List<JwCModel>
                {
                  GetGuanLianResetEditorLevelSetting(ComponentIosAppDetailEditor.ComponentLevel),
                  CreatePause(ComponentIosAppDetailEditor.Pause),
                   CreateEnable(ComponentIosAppDetailEditor.Status)
                };
                // The basic group always comes second and uses this component's own
                // ComponentLevel, Pause and Status keys.
                All.Add(Basic);

                // With twelve content fields and three basic ones, the output has the shape [[12
                // items],[3 items]].
                return MyJson.SerializeObject(All, "");
            }
            catch (Exception Error)
            {
                // MethodBase.GetCurrentMethod makes the log entry name this builder, which tells
                // the four otherwise identical catch blocks apart.
                log.Error(MethodBase.GetCurrentMethod(), Error);
                // Null, not an empty layout, signals failure, so callers must check for it before
                // using the string.
                return null;
            }
        }
        /// <summary>
        /// Builds the phone editor layout. It has a multi-line button text field and an AutoSelect
        /// field for Telephone that carries a single ParName option, followed by the usual basic
        /// group.
        /// </summary>
        private static String InputModelPhoneEditor()
        {
            // Same failure rule as the other builders: any exception leads to a log entry and a
            // null result.
            try
            {
                // Outer list of groups, filled in the same order as every other builder.
                var All = new List<List<JwCModel>>();
                //标题设置
                var Title = new List<JwCModel>()
                {
                    GetDefaultInputSetting(EContentType.Text, ComponentPhoneEditor.ButtonText,new Dictionary<string,string>
                    {
                        { "MaxLength",ControlHelper.MaxLength300 },
                        {"BoxHeight",ControlHelper.BoxHeight80 },
                        {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                    }),
                     GetDefaultInputSetting(EContentType.AutoSelect, ComponentPhoneEditor.Telphone,new Dictionary<string, string>
                     {
                         { "ParName","" }
                     }),
                };
                // Content group first: button text, then telephone selection.
                All.Add(Title);
                //基本设置
                var Basic = new List<JwCModel>
                {
                  GetGuanLianResetEditorLevelSetting(ComponentPhoneEditor.ComponentLevel),
                  CreatePause(ComponentPhoneEditor.Pause),
                   CreateEnable(ComponentPhoneEditor.Status)
                };
                // The basic settings group goes second.
                All.Add(Basic);

                // Serializes to two inner arrays, the first with 2 items and the second with 3.
                return MyJson.SerializeObject(All, "");
            }
            catch (Exception Error)
            {
                // Logs under this method's name.
                log.Error(MethodBase.GetCurrentMethod(), Error);
                // Returns null on failure, never partial JSON.
                return null;
            }
        }
        /// <summary>
        /// Builds the form editor layout: five multi-line text fields (tip, three form content
        /// fields, button text), all with the same MaxLength, BoxHeight and MaxOpenHeight
        /// constants, followed by the basic group.
        /// </summary>
        private static String InputModelFormEditor()
        {
            // An exception from any of the five option dictionaries or the shared helpers makes
            // this method return null.
            try
            {
                // Holds the content group at index 0 and the basic group at index 1.
                var All = new List<List<JwCModel>>();
                //标题设置
                var Title = new List<JwCModel>()
                {
                     GetDefaultInputSetting(EContentType.Text, ComponentFormEditor.Tip,new Dictionary<string,string>
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                         {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 },
                     } ), //提示页面
                      GetDefaultInputSetting(EContentType.Text, ComponentFormEditor.FormContent1,new Dictionary<string,string>
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                         {"BoxHeight",ControlHelper.BoxHeight80 },
                         {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     } ), //表单内容1
                       GetDefaultInputSetting(EContentType.Text, ComponentFormEditor.FormContent2,new Dictionary<string,string>
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                          {"BoxHeight",ControlHelper.BoxHeight80 },
                          {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     } ), //表单内容2
                        GetDefaultInputSetting(EContentType.Text, ComponentFormEditor.FormContent3,new Dictionary<string,string>
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                          {"BoxHeight",ControlHelper.BoxHeight80 },
                          {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     } ), //表单内容3
                        GetDefaultInputSetting(EContentType.Text, ComponentFormEditor.ButtonText,new Dictionary<string,string>
                     {
                         { "MaxLength",ControlHelper.MaxLength300 },
                          {"BoxHeight",ControlHelper.BoxHeight80 },
                          {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                     } ), //表单内容提交成功提示内容
                   };
                // The field order set in the initializer above is the order the JSON lists them.
                All.Add(Title);
                //基本设置
                var Basic = new List<JwCModel>
                {
                  GetGuanLianResetEditorLevelSetting(ComponentFormEditor.ComponentLevel),
                  CreatePause(ComponentFormEditor.Pause),
                   CreateEnable(ComponentFormEditor.Status)
                };
                // Uses the same three basic settings as the other editors, here with the form
                // editor's keys.
                All.Add(Basic);

                // Output shape is [[5 items],[3 items]].
                return MyJson.SerializeObject(All, "");
            }
            catch (Exception Error)
            {
                // The log entry names this method and carries the exception.
                log.Error(MethodBase.GetCurrentMethod(), Error);
                // Callers receive null when building or serializing fails.
                return null;
            }
        }
        /// <summary>
        /// Builds the long-chain editor layout: one multi-line text field and one TargetUrl field,
        /// followed by the basic group.
        /// </summary>
        private static String InputModelLongChainEditor()
        {
            // Failure handling matches the other builders.
            try
            {
                // Outer list, filled in content-then-basic order.
                var All = new List<List<JwCModel>>();
                //标题设置
                var Title = new List<JwCModel>()
                {
                    GetDefaultInputSetting(EContentType.Text, ComponentLongChainEditor.Text,new Dictionary<string,string>
                    {
                        { "MaxLength",ControlHelper.MaxLength300 },
                        {"BoxHeight",ControlHelper.BoxHeight80 },
                        {"MaxOpenHeight",ControlHelper.BoxHeight300 }
                    }),
                     GetDefaultInputSetting(EContentType.TargetUrl, ComponentLongChainEditor.Click_url, DefaultTargetUrlDic()),
                   };
                // The TargetUrl field takes its options from DefaultTargetUrlDic() instead of an
                // inline dictionary, so changing that helper also changes this field.
                All.Add(Title);
                //基本设置
                var Basic = new List<JwCModel>
                {
                  GetGuanLianResetEditorLevelSetting(ComponentLongChainEditor.ComponentLevel),
                  CreatePause(ComponentLongChainEditor.Pause),
                   CreateEnable(ComponentLongChainEditor.Status)
                };
                // The basic group goes second, as in every other builder.
                All.Add(Basic);

                // Serializes to [[2 items],[3 items]].
                return MyJson.SerializeObject(All, "");
            }
            catch (Exception Error)
            {
                // Logs the exception under this method's name.
                log.Error(MethodBase.GetCurrentMethod(), Error);
                // Returns null so callers can tell a failed build from a valid layout.
                return null;
            }
        }
    }
}
