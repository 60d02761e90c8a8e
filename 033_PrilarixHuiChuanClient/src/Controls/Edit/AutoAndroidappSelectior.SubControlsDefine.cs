/*
 * Half of the partial editor class that ties the app-detail columns to this editor. GetSubNames
 * lists the column names the editor covers, plus one extra dependency column. SubControlDic pairs
 * each sub-control's Name with its column name. The sub-control Names used here are only set by
 * BindSubControl when the control is constructed, so call these afterwards.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// 子控件定义以及编辑模式下许多值处理
    /// </summary>
    public partial class AutoAndroidappSelectior
    {
        /// <summary>
        /// 获取子控件名称
        /// </summary>
        /// <returns></returns>
        internal List<string> GetSubNames()
        {
            // Nine names are returned: the eight app columns plus MaterialLibRelations, which has
            // no sub-control and so gets no entry in SubControlDic.
            return new List<string>()
            {
                SEMSeniorAndroidDetailEditor.Appname.Name,
                SEMSeniorAndroidDetailEditor.Apppic.Name,
                SEMSeniorAndroidDetailEditor.Appdownloadurl.Name,
                SEMSeniorAndroidDetailEditor.Appdetailurl.Name,
                SEMSeniorAndroidDetailEditor.Appversionname.Name,
                SEMSeniorAndroidDetailEditor.Appdeveloper.Name,
                SEMSeniorAndroidDetailEditor.Appprivacy.Name,
                SEMSeniorAndroidDetailEditor.Apppermission.Name,
                #region 额外需要依赖
                SEMSeniorAndroidDetailEditor.MaterialLibRelations.Name
                #endregion
            };
        }


        /// <summary>
        /// 获取子控件列表
        /// 应用商店用的
        /// </summary>
        /// <returns></returns>
        internal void SubControlDic(ref Dictionary<string, string> aDic)
        {
            // Keys look like "EditText_" + the Appname column name, from BindSubControl. Entries
            // go straight into the caller's dictionary, and Add throws on a key that is already
            // there, so a dictionary that already holds these names cannot be passed in again.
            aDic.Add(EditText_AppName.Name, SEMSeniorAndroidDetailEditor.Appname.Name);
            aDic.Add(EditText_AppLogo.Name, SEMSeniorAndroidDetailEditor.Apppic.Name);
            aDic.Add(EditText_AppDownloadUrl.Name, SEMSeniorAndroidDetailEditor.Appdownloadurl.Name);
            aDic.Add(EditText_AppDetail.Name, SEMSeniorAndroidDetailEditor.Appdetailurl.Name);
            aDic.Add(EditText_AppVersion.Name, SEMSeniorAndroidDetailEditor.Appversionname.Name);
            aDic.Add(EditText_Developer.Name, SEMSeniorAndroidDetailEditor.Appdeveloper.Name);
            aDic.Add(EditText_Privicy.Name, SEMSeniorAndroidDetailEditor.Appprivacy.Name);
            aDic.Add(EditText_Permission.Name, SEMSeniorAndroidDetailEditor.Apppermission.Name);
        }

    }
}
