/*
 * Builds the style strings for two editor layouts by putting JwCModel field definitions in a list
 * with CreateModel and passing that list to BuildStyleString. Each field pairs an EContentType, an
 * editor key and an option dictionary keyed by Chinese setting names (size, colour, order, line
 * count, required, data source, label name), or null where no options are given. Both methods end
 * with the same two NumBox fields, whose data sources are CommonDataSource lists serialized to
 * JSON through MyJson. Any exception while building is logged through LogF and makes the result
 * null, so callers must cope with a null style string.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 以及样式串生成
    /// </summary>
    public partial class ControlHelper
    {
        #region SEMSeniorIosApp

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own frame at run
        /// time; the second builder carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSEMSeniorIosAppStyle()
        {
            try
            {
                // The fields follow list order: a required two-line title, target and show URL
                // fields filled from the shared default dictionaries, app name and description
                // text boxes, an app id block with no options, then the pause and show-mode number
                // boxes.
                return BuildStyleString(new List<JwCModel>()
{
CreateModel(EContentType.TextBox, SEMSeniorIosAppEditor.Title,new Dictionary<string,string>
{
{"大小","26PX"},
{"颜色","#FF0000"},
{"排序","1"},
{"行数","2"},
{"必填","1"}
}),
CreateModel(EContentType.ProCity, SEMSeniorIosAppEditor.Targeturl, DefaultTargetUrlDic()),
CreateModel(EContentType.ProCity, SEMSeniorIosAppEditor.Showurl, DefaultShowUrlDic()),
CreateModel(EContentType.TextBox, SEMSeniorIosAppEditor.Appname,new Dictionary<string,string>
{
{"大小","26PX"},
{"颜色","#FF0000"},
{"排序","1"}
}),
CreateModel(EContentType.TextBox, SEMSeniorIosAppEditor.Appdesc,new Dictionary<string,string>
{
{"大小","26PX"},
{"颜色","#FF0000"},
{"排序","1"}
}),
CreateModel(EContentType.LabelsDescBlock, SEMSeniorIosAppEditor.Appid,null),
CreateModel(EContentType.NumBox, SEMSeniorIosAppEditor.Pause,new Dictionary<string,string>{
{"指定数据源",MyJson.SerializeObject(CommonDataSource.GetPauseDataSource())},
{"标签名称","日更新策略"}
}),
CreateModel(EContentType.NumBox, SEMSeniorIosAppEditor.ShowMode,new Dictionary<string,string>{
{"指定数据源",MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource())},
{"标签名称","展现方式"}
}),
});
            }
            catch (Exception ex)
            {
                LogF.Error("RemoveTag", ex);
                // For a string, default is null, so a failure returns null instead of passing the
                // exception up.
                return default;
            }
        }
        #endregion

        #region SEMSenitorLabeltext
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSEMSenitorLabeltextStyle()
        {
            try
            {
                // The title and description are both two-line required text boxes. Three numbered
                // groups follow them, each made of a 24PX heading, a 20PX sub-text and a URL field
                // that reuses the target-URL defaults. The Xprimary image field maps four ratio
                // keys to three-part pipe-separated strings and adds a background height of 1200.
                return BuildStyleString(new List<JwCModel>()
{
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Title,new Dictionary<string,string>
{
{"大小","26PX"},
{"颜色","#FF0000"},
{"排序","1"},
{"行数","2"},
{"必填","1"}
}),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Desctext,new Dictionary<string,string>
{
{"大小","26PX"},
{"颜色","#FF0000"},
{"排序","1"},
{"行数","2"},
{"必填","1"}
}),
CreateModel(EContentType.ProCity, SEMSenitorLabeltextEditor.Targeturl, DefaultTargetUrlDic()),
CreateModel(EContentType.ProCity, SEMSenitorLabeltextEditor.Showurl, DefaultShowUrlDic()),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Tag1h1,new Dictionary<string,string>
{
{"大小","24PX"},
{"颜色","#FF0000"},
{"排序","1"},
}),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Subpathtext_1,new Dictionary<string,string>
{
{"大小","20PX"},
{"颜色","#FF0000"},
{"排序","1"},
}),
CreateModel(EContentType.ProCity, SEMSenitorLabeltextEditor.Subpathurl_1, DefaultTargetUrlDic()),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Tag2h1,new Dictionary<string,string>
{
{"大小","24PX"},
{"颜色","#FF0000"},
{"排序","1"},
}),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Subpathtext_2,new Dictionary<string,string>
{
{"大小","20PX"},
{"颜色","#FF0000"},
{"排序","1"},
}),
CreateModel(EContentType.ProCity, SEMSenitorLabeltextEditor.Subpathurl_2, DefaultTargetUrlDic()),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Tag3h1,new Dictionary<string,string>
{
{"大小","24PX"},
{"颜色","#FF0000"},
{"排序","1"},
}),
CreateModel(EContentType.TextBox, SEMSenitorLabeltextEditor.Subpathtext_3,new Dictionary<string,string>
{
{"大小","20PX"},
{"颜色","#FF0000"},
{"排序","1"},
}),
CreateModel(EContentType.ProCity, SEMSenitorLabeltextEditor.Subpathurl_3, DefaultTargetUrlDic()),
CreateModel(EContentType.Xprimary, SEMSenitorLabeltextEditor.Picimg,
   new Dictionary<string,string>{
               {"比例16:9","640X360_bd_you|640X360_bd_you|横版"},
               {"比例3:4","320X426_bd_all|320X426_bd_all|竖版"},
               {"比例14:9","1280X817_bd_you|1280X817_bd_you|横版"},
               {"比例9:16","960X1706_bd_all|960X1706_bd_all|竖版"},
               {"标签背景高度","1200"}
   }),
CreateModel(EContentType.NumBox, SEMSenitorLabeltextEditor.Pause,new Dictionary<string,string>{
{"指定数据源",MyJson.SerializeObject(CommonDataSource.GetPauseDataSource())},
{"标签名称","日更新策略"}
}),
CreateModel(EContentType.NumBox, SEMSenitorLabeltextEditor.ShowMode,new Dictionary<string,string>{
{"指定数据源",MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource())},
{"标签名称","展现方式"}
}),
});
            }
            catch (Exception ex)
            {
                // This failure is logged under a different label from the first builder's, so the
                // two can be told apart in the log.
                LogF.Error("IqlTxiiNJ", ex);
                return default;
            }
        }
        #endregion
    }
}
