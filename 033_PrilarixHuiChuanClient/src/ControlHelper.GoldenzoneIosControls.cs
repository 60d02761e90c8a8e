/*
 * Builds the editor layouts for two page blocks, a premium-client block and a mobile mini-program
 * block, each returned as the string BuildCidData produces. Each private static builder assembles
 * an ordered list of JwCModel field descriptors through NewJwCModel, then passes it to
 * BuildCidData with the block's Pause, ShowMode and State settings and a null final argument. The
 * premium-client list has 26 entries: 14 text inputs, 11 URL selectors and 1 file picker. The
 * mini-program list has 6 entries: 3 text inputs, 2 URL selectors and 1 single input. Neither
 * builder keeps state between calls, so they can be called in any order. Each returns null when
 * anything inside it throws, so callers must check for null before using the layout.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.ExControl.Models;
using Prilarix.Data.V3;
using Newtonsoft.Json;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.SDKV3.Ellanix;
using System.Windows.Media.Effects;
using System.Dynamic;
using log4net;
using Newtonsoft.Json.Linq;
using System.Xaml;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        //EM优质客户编辑器生成器
        private static string BuildGoldenzoneEditorControls()
        {
            // Everything from creating the dictionaries to the BuildCidData call runs inside this
            // try. An exception from any of them ends the whole build, and no partial layout is
            // returned.
            try
            {
                // The list order is the order the fields are passed to BuildCidData, so it follows
                // the block's layout: title, description, target and show URLs, then three heading
                // groups, each a heading followed by three text and URL pairs, and finally the
                // background image. Each text entry is followed by the URL entry of the same index
                // (Subpathtext_2_3, then Subpathurl_2_3). Moving an entry changes where it sits in
                // the result, and an unpaired text or URL leaves a group lopsided. Every entry is
                // built with an empty string as its final argument. The URL selectors take fresh
                // dictionaries from DefaultTargetUrlDic and DefaultShowUrlDic rather than inline
                // prompt text. Only the first two text entries carry the extra1 and extra2 keys.
                // The picture entry uses the "message", "data" and "extra3" keys rather than
                // "desc", so its dictionary is shaped differently from the text entries. Pause,
                // ShowMode and State from SEMSeniorGoldenzoneEditor follow the list, and the last
                // argument is null.
                return BuildCidData(new List<JwCModel>
                {
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Title,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                            { "extra1", "MessageBox_ShowMessage" },
                            { "extra2", "MessageBox_ShowMessage" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Desctext,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                            { "extra1", "MessageBox_ShowMessage" },
                            { "extra2", "MessageBox_ShowMessage" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Targeturl,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Showurl,
                        DefaultShowUrlDic(),
                        ""),

                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.H1_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入一级头*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_1_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_1_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_1_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
                        DefaultTargetUrlDic(),
                        ""),

                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.H1_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入二级头*" },
                        },
                        ""),

                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_2_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_2_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_2_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
                        DefaultTargetUrlDic(),
                        ""),

                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.H1_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入三级头*" },
                        },
                        ""),

                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_3_1,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_3_2,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorGoldenzoneEditor.Subpathtext_3_3,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_优质客户编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
                        DefaultTargetUrlDic(),
                        ""),

                    NewJwCModel(
                        EContentType.Ctl_Path_Files,
                        SEMSeniorGoldenzoneEditor.Picimg,
                        new Dictionary<string, string>
                        {
                            { "win",            "MessageBox_ShowMessage" },
                            { "title",          "YYEM_优质客户编辑器生成器操作提示：" },
                            { "message",        "请选择背景图片*" },
                            { "data",           "" },
                            { "extra3",         "" },
                        },
                        "")
                }, SEMSeniorGoldenzoneEditor.Pause, SEMSeniorGoldenzoneEditor.ShowMode, SEMSeniorGoldenzoneEditor.State, null);
            }
            catch (Exception ex)
            {
                // The exception object is passed along with a fixed tag string, so the stack trace
                // reaches the log as well as the tag. The tag differs from the one in the
                // mini-program builder, so a log entry shows which of the two blocks failed to
                // build.
                Log.Error("Nr2oNXifxjWHvRZWvCWI", ex);

                // Null is the only failure signal this method gives, and it is never an empty or
                // half-filled layout. A caller that uses the result without a null check fails at
                // that later point instead of here.
                return null;
            }
        }

        //EM移动小程序编辑器生成器
        private static string BuildIosAppEditorControls()
        {
            // Like the premium-client builder, this try covers every NewJwCModel call as well as
            // BuildCidData. If either one throws, including on the Appid entry's null dictionary,
            // control goes to the catch below and no layout is returned.
            try
            {
                // This is the same build as the premium-client block with six fields: title,
                // target URL, show URL, mini-program name, mini-program description and Appid. The
                // list order is the order passed to BuildCidData. Appid is the only Ctl_Input_Single
                // entry, and it gets null instead of a prompt dictionary, so it has no "win",
                // "title" or "desc" keys. Only the title entry carries extra1 and extra2. The
                // prompt titles name the mini-program editor, so messages from this block can be
                // told apart from the premium-client ones. Pause, ShowMode and State come from
                // SEMSeniorIosAppEditor, and the last argument is null.
                return BuildCidData(new List<JwCModel>
                {
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorIosAppEditor.Title,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_移动小程序编辑器生成器操作提示：" },
                            { "desc",   "请输入标题*" },
                            { "extra1", "MessageBox_ShowMessage" },
                            { "extra2", "MessageBox_ShowMessage" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorIosAppEditor.Targeturl,
                        DefaultTargetUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Select_TargetUrl,
                        SEMSeniorIosAppEditor.Showurl,
                        DefaultShowUrlDic(),
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorIosAppEditor.Appname,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_移动小程序编辑器生成器操作提示：" },
                            { "desc",   "请输入小程序名称*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Text,
                        SEMSeniorIosAppEditor.Appdesc,
                        new Dictionary<string, string>
                        {
                            { "win",    "MessageBox_ShowMessage" },
                            { "title",  "YYEM_移动小程序编辑器生成器操作提示：" },
                            { "desc",   "请输入小程序描述*" },
                        },
                        ""),
                    NewJwCModel(
                        EContentType.Ctl_Input_Single,
                        SEMSeniorIosAppEditor.Appid,
                        null,
                        "")
                }, SEMSeniorIosAppEditor.Pause, SEMSeniorIosAppEditor.ShowMode, SEMSeniorIosAppEditor.State, null);
            }
            catch (Exception ex)
            {
                // The tag here differs from the premium-client builder's, so the two failures stay
                // apart in the log. The exception is passed with it, so its details are recorded
                // too.
                Log.Error("M5VEYrNHC4ZWqgKaeygS", ex);

                // As with the premium-client block, a failure anywhere in the build yields null
                // and never a partial six-field layout. A caller therefore gets either a full
                // layout or null, and must handle the null case.
                return null;
            }
        }
    }
}
