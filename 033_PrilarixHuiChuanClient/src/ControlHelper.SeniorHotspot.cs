/*
 * Builds the editor layout for one ad template as a JSON string. It assembles an ordered list of
 * JwCModel entries, each pairing a content type, an SEMSeniorHotspotEditor field key and a
 * dictionary of string properties. The entries cover a title, a description, two URLs, three tags,
 * three sub-path groups, an image and two drop-down selects. It then serializes the whole list
 * with MyJson, and on any exception it logs and returns null instead.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using Window = System.Windows.Window;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Logger = Prilarix.ExControl.Models.Logger;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 回川广告编辑器
    /// </summary>
    public partial class ControlHelper
    {
        #region 精品医院编辑器
        /// <summary>
        /// 创建精品医院编辑器静态页面模块
        /// </summary>
        private static string CreateSeniorHotspotStatic()
        {
            // Any exception raised while building the entries, including from the helper
            // dictionaries or the data-source calls, lands in the catch below, so callers must
            // handle a null result.
            try
            {
                // 构建编辑区域
                List<JwCModel> mlist = new List<JwCModel>();
                // List order is kept in the serialized JSON array, so inserting or moving an entry
                // changes where that field appears in the output.
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Title, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","800"},
                    {"decoration","underline"},
                    {"attr1","19"},
                    {"attr2","19"}
                }));
                // Same keys and values as the title entry except that "decoration" is "value1"
                // rather than "underline".
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Desctext, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","800"} ,
                    {"decoration","value1"},
                    {"attr1","19"},
                    {"attr2","19"}
                }));
                // Both URL entries take their property dictionaries from helper methods instead of
                // inline literals.
                mlist.Add(new JwCModel(EContentType.Url, SEMSeniorHotspotEditor.Targeturl, DefaultTargetUrlDic()));
                mlist.Add(new JwCModel(EContentType.Url, SEMSeniorHotspotEditor.Showurl, DefaultShowUrlDic()));
                // The three tag entries use identical dictionaries of only three keys, with hex
                // colour strings under "weight" and "decoration", unlike the title and
                // description.
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Tag1h1, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#e3f6ff"},
                    {"decoration","#216bff"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Tag2h1, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#e3f6ff"},
                    {"decoration","#216bff"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Tag3h1, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#e3f6ff"},
                    {"decoration","#216bff"},
                }));
                // Three sub-path groups follow, each made of three text entries and then one Url
                // entry; keys are numbered group then item, so Subpathtext_2_3 is the third text
                // of group 2.
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_1_1, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_1_2, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_1_3, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                // Closes group 1; every sub-path URL reuses the target URL defaults rather than
                // the show URL ones.
                mlist.Add(new JwCModel(EContentType.Url, SEMSeniorHotspotEditor.Subpathurl_1, DefaultTargetUrlDic()));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_2_1, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_2_2, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_2_3, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                // Closes group 2, with the same target URL defaults as group 1.
                mlist.Add(new JwCModel(EContentType.Url, SEMSeniorHotspotEditor.Subpathurl_2, DefaultTargetUrlDic()));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_3_1, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_3_2, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                mlist.Add(new JwCModel(EContentType.Text, SEMSeniorHotspotEditor.Subpathtext_3_3, new Dictionary<string, string>() {
                    {"size","19"},
                    {"weight","#2752f7"},
                    {"decoration","none"},
                }));
                // Closes group 3, the last sub-path group.
                mlist.Add(new JwCModel(EContentType.Url, SEMSeniorHotspotEditor.Subpathurl_3, DefaultTargetUrlDic()));
                // The only Imgsrc9 entry, and its dictionary uses box-style keys with a fixed
                // 254px by 254px size rather than the text keys.
                mlist.Add(new JwCModel(EContentType.Imgsrc9, SEMSeniorHotspotEditor.Picimg, new Dictionary<string, string>() {
                    {"width","254px"},
                    {"height","254px"},
                    {"padding","0"},
                    {"margin","1px"},
                    {"border","4000"},
                }));
                // The option list is serialized to a JSON string before being stored, because the
                // dictionary holds only strings, so the final output carries it as a nested,
                // escaped JSON string.
                mlist.Add(new JwCModel(EContentType.Select, SEMSeniorHotspotEditor.Pause, new Dictionary<string, string>() { 
                    {"DataSource",MyJson.SerializeObject(CommonDataSource.GetPauseDataSource())  },
                    {"DefaultValue","4000"}
                }));
                // Built the same way as the pause select, with its options from
                // GetShowModelDataSource and the same "4000" default string.
                mlist.Add(new JwCModel(EContentType.Select, SEMSeniorHotspotEditor.ShowMode, new Dictionary<string, string>()
                {
                    {"DataSource",MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource())},
                    {"DefaultValue","4000"}
                }));

                // This outer serialization produces the method's only non-null result.
                return MyJson.SerializeObject(mlist);
            }
            catch (Exception ex)
            {
                // Logs the failure together with the exception before the null return.
                Logger.Error("宿主-广告:创建精品医院编辑器静态页面模块失败", ex);
                // Null, not an empty string or an empty list, marks failure.
                return null;
            }
        }
        #endregion
    }
}
