/*
 * Builds the markup template for the supreme editor by describing each editable slot as a control
 * model and handing the whole list to BuildTemplateContent. Each slot is made by
 * CreateControlModel from a content type, a field from SEMSeniorSupremeEditor, a dictionary of CSS
 * property names and values, and a trailing string. The pause, show mode and state fields of
 * SEMSeniorSupremeEditor go along with the list, so the template reflects their values at the
 * moment of the call. Any exception is logged and turned into a null result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Control;
using System.Windows.Threading;
using System.Windows.Documents;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client;


namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 模板控件助手
    /// </summary>
    public partial class ControlHelper
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method, so it stays a distinct frame in
        /// stack traces and the logged exception points here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String GetSupremeEditorTemplate()
        {

            // The try covers both the model construction and BuildTemplateContent, so a failure in
            // either one reaches the catch below.
            try
            {
                // Slots go in as one list in this order: title, description, target and show
                // links, three subtitles, two product groups of title, price and link, a sub path,
                // then four pictures. Text slots use content type 0 with inline CSS: the title and
                // description use white text at 350px and 200px maximum width, and the rest use
                // the dark theme variable, mostly at 150px. Slots cast to type 1 take their styles
                // from DefaultTargetUrlDic or DefaultShowUrlDic, and both product links reuse the
                // target dictionary. Type 6 slots get a fixed size with a rounded 2px border and
                // object-fit cover, 200px for the first picture and 150px for the other three.
                return BuildTemplateContent(new List<JwCModel>
        {
            CreateControlModel(0, SEMSeniorSupremeEditor.Title, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"#fff" },
            { $"max-width", $"350px" }, { $"overflow", $"" },
            { $"text-overflow", $"" }
        },$""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Desctext, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"#fff" },
            { $"max-width", $"200px" }, { $"overflow", $"" },
            { $"text-overflow", $"" }
        },""),
            CreateControlModel((EContentType)1, SEMSeniorSupremeEditor.Targeturl, DefaultTargetUrlDic(),""),
            CreateControlModel((EContentType)1, SEMSeniorSupremeEditor.Showurl, DefaultShowUrlDic(),""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Subtitleh1_1, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"150px" }
        },$""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Subtitleh1_2, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"150px" }
        },""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Subtitleh1_3, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"150px" }
        },""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Producttitleh1_1, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"150px" }
        },""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Productpriceh1_1, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"350px" }
        },""),
            CreateControlModel((EContentType)1, SEMSeniorSupremeEditor.Producturl_1, DefaultTargetUrlDic(),""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Producttitleh1_2, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"150px" }
        },""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Productpriceh1_2, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"350px" }
        },""),
            CreateControlModel((EContentType)1, SEMSeniorSupremeEditor.Producturl_2, DefaultTargetUrlDic(),""),
            CreateControlModel(0, SEMSeniorSupremeEditor.Subpathh1_3, new Dictionary<String, String>
        {
            { $"white-space", $"" }, { $"color", $"var(--jw-color-dark)" },
            { $"max-width", $"" }
        }, $""),
            CreateControlModel((EContentType)6, SEMSeniorSupremeEditor.Pic1img, new Dictionary<String, String>
        {
            { $"max-width", $"200px" }, { $"height", $"200px" },
            { $"border-radius", $"5px" }, { $"border", $"2px #5ECEE3 solid" },
            { $"object-fit", $"cover" }
        },""),
            CreateControlModel((EContentType)6, SEMSeniorSupremeEditor.Pic2img, new Dictionary<String, String>
        {
            { $"max-width", $"150px" }, { $"height", $"150px" },
            { $"border-radius", $"5px" }, { $"border", $"2px #5ECEE3 solid" },
            { $"object-fit", $"cover" }
        },""),
            CreateControlModel((EContentType)6, SEMSeniorSupremeEditor.Pic3img, new Dictionary<String, String>
        {
            { $"max-width", $"150px" }, { $"height", $"150px" },
            { $"border-radius", $"5px" }, { $"border", $"2px #5ECEE3 solid" },
            { $"object-fit", $"cover" }
        },""),
            CreateControlModel((EContentType)6, SEMSeniorSupremeEditor.Pic4img, new Dictionary<String, String>
        {
            { $"max-width", $"150px" }, { $"height", $"150px" },
            { $"border-radius", $"5px" }, { $"border", $"2px #5ECEE3 solid" },
            { $"object-fit", $"cover" }
        },"")
        }, SEMSeniorSupremeEditor.Pause, SEMSeniorSupremeEditor.ShowMode, SEMSeniorSupremeEditor.State, null);

            }
            catch (Exception ex)
            {
                // The exception goes to the shared application logger together with the method
                // name, so the cause stays visible even though the caller only sees the null.
                App.LogUtil.Error("GetSupremeEditorTemplate出现异常", ex);
                // Callers get null rather than an exception when building fails, so any code using
                // this template must check for null before using the string.
                return null;
            }
        }
    }
}
