/*
 * Builds, for three app editors (Android app, Android app detail and iOS app), a JSON description
 * of their input fields, each as an array of two groups. The first group lists the editable
 * content fields and the second lists the level dropdown, pause and status settings. Every method
 * follows the same steps: create JwCModel entries through the shared Create helpers, add the two
 * groups in order, then serialize with MyJson. The methods are static and keep no shared state, so
 * they can be called in any order. Any failure is logged to MainWindow.logger and turns into a
 * null result, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.ExControl.Models;

namespace Prilarix.LanmeNia.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// Returns the Android app editor layout: group 0 holds description, two tags and the app
        /// id, and group 1 holds the settings.
        /// </summary>
        private static string GetJsonTable_HCAndroidApp()
        {
            try
            {
                // The outer list's insertion order becomes the JSON array order, so m1 must be
                // added before m2 for the content fields to sit at index 0.
                var result = new List<List<JwCModel>>();
                // Desc takes TextValue2 and TextValue4, while Tag1 and Tag2 share TextValue3 and
                // TextValue5. Appid passes no options dictionary. Each entry builds its own
                // dictionary, so editing one field's options leaves the others unchanged.
                var m1 = new List<JwCModel>
                {
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.Desc,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue2" }, { "TextOption3","TextValue4" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.Tag1,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue5" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.Tag2,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue5" }}),
                  CreateJwCModel(EContentType.安卓应用,Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.Appid)

                };
                result.Add(m1);
                // The settings group is filled in a fixed order: level dropdown, then pause, then
                // status. The dropdown gets one Text/Value pair and an extra string argument
                // passed through to CreateJwCModel.
                var m2 = new List<JwCModel>();
                //层级
                m2.Add(CreateJwCModel(EContentType.下拉选择, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.ComponentLevel, new Dictionary<string, string>() {
            { "莎", "粤" },//其中莎为Text,粤为Value
            },
"超级管理员"));
                //暂停
                m2.Add(CreatePauseJwCModel(Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.Pause));
                //状态
                m2.Add(CreateStatusJwCModel(Prilarix.Data.V3.LanmeNia.ComponentAndroidAppEditor.Status));

                result.Add(m2);
                // Any exception thrown while building the models or serializing them is caught
                // below, including an ArgumentException from a duplicate key in a dictionary
                // initializer.
                var re = MyJson.SerializeObject(result);
                return re;
            }
            catch (Exception ex)
            {
                // nameof keeps the log tag in step with the method name if the method is renamed.
                Prilarix.HuiChuan.Client.MainWindow.logger.Error(nameof(GetJsonTable_HCAndroidApp), ex);
                // Null is returned instead of rethrowing, so a failed layout reaches the caller as
                // a missing value rather than an exception.
                return null;
            }
        }
        /// <summary>
        /// Detail variant: it has the same two-group shape as the Android editor, but group 0 also
        /// carries Longdesc and six picture fields before Appid.
        /// </summary>
        private static string GetJsonTable_HCAndroidAppDetail()
        {
            try
            {
                var result = new List<List<JwCModel>>();
                // Longdesc matches Desc in TextOption2 (TextValue2) but differs in TextOption3
                // (TextValue6). Each picture entry gets an identical option set passed as strings:
                // IsRenderThumb "1", RenderWidth and RenderHeight "400", and Height and Width
                // "100". That makes the render size 4 times the 100 width and height (400 / 100).
                var m1 = new List<JwCModel>
                {
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Desc,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue2" }, { "TextOption3","TextValue4" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Longdesc,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue2" }, { "TextOption3","TextValue6" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Tag1,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue5" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Tag2,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue5" }}),
                  CreateJwCModel(EContentType.图片引用, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pic1img,new Dictionary<string,string>() { { "IsRenderThumb","1"}, { "RenderWidth","400" }, { "RenderHeight","400" },{ "Height","100" },{ "Width","100" }}),
                  CreateJwCModel(EContentType.图片引用, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pic2img,new Dictionary<string,string>() { { "IsRenderThumb","1"}, { "RenderWidth","400" }, { "RenderHeight","400" },{ "Height","100" },{ "Width","100" } }),
                  CreateJwCModel(EContentType.图片引用, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pic3img,new Dictionary<string,string>() { { "IsRenderThumb","1"}, { "RenderWidth","400" }, { "RenderHeight","400" },{ "Height","100" },{ "Width","100" }}),
                  CreateJwCModel(EContentType.图片引用, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pic4img,new Dictionary<string,string>() { { "IsRenderThumb","1"}, { "RenderWidth","400" }, { "RenderHeight","400" },{ "Height","100" },{ "Width","100" }}),
                  CreateJwCModel(EContentType.图片引用, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pic5img,new Dictionary<string,string>() { { "IsRenderThumb","1"}, { "RenderWidth","400" }, { "RenderHeight","400" },{ "Height","100" },{ "Width","100" }}),
                  CreateJwCModel(EContentType.图片引用, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pic6img,new Dictionary<string,string>() { { "IsRenderThumb","1"}, { "RenderWidth","400" }, { "RenderHeight","400" },{ "Height","100" },{ "Width","100" }}),
                  CreateJwCModel(EContentType.安卓应用,Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Appid)

                };
                // Group 0 here has 11 entries: 4 text fields, 6 pictures and Appid.
                result.Add(m1);
                var m2 = new List<JwCModel>();
                //层级
                m2.Add(CreateJwCModel(EContentType.下拉选择, Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.ComponentLevel, new Dictionary<string, string>() {
            { "莎", "粤" },//其中莎为Text,粤为Value
            },
"超级管理员"));
                //暂停
                m2.Add(CreatePauseJwCModel(Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Pause));
                //状态
                m2.Add(CreateStatusJwCModel(Prilarix.Data.V3.LanmeNia.ComponentAndroidAppDetailEditor.Status));

                // The settings group matches the other two methods apart from the
                // ComponentAndroidAppDetailEditor fields it reads.
                result.Add(m2);
                var re = MyJson.SerializeObject(result);
                return re;
            }
            catch (Exception ex)
            {
                // A failure is logged under this method's own name, so detail-layout failures can
                // be told apart from the plain Android one.
                Prilarix.HuiChuan.Client.MainWindow.logger.Error(nameof(GetJsonTable_HCAndroidAppDetail), ex);
                return null;
            }
        }
        /// <summary>
        /// iOS variant: Appname comes first in group 0, and the app id uses the 苹果应用 content type
        /// instead of 安卓应用.
        /// </summary>
        private static string GetJsonTable_HCIosApp()
        {
            try
            {
                var result = new List<List<JwCModel>>();
                // Appname uses TextValue3 and TextValue7, while the description and tags repeat
                // the Android option sets.
                var m1 = new List<JwCModel>
                {
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Appname,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue7" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Desc,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue2" }, { "TextOption3","TextValue4" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Tag1,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue5" }}),
                  CreateJwCModel(EContentType.文本框, Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Tag2,new Dictionary<string,string>() { { "TextOption1","TextValue1" }, { "TextOption2","TextValue3" }, { "TextOption3","TextValue5" }}),
                  CreateJwCModel(EContentType.苹果应用,Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Appid)

                };
                // Group 0 has 5 entries here against 4 in the Android editor because of the added
                // Appname.
                result.Add(m1);
                var m2 = new List<JwCModel>();
                //层级
                m2.Add(CreateJwCModel(EContentType.下拉选择, Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.ComponentLevel, new Dictionary<string, string>() {
            { "莎", "粤" },//其中莎为Text,粤为Value
            },
"超级管理员"));
                //暂停
                m2.Add(CreatePauseJwCModel(Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Pause));
                //状态
                m2.Add(CreateStatusJwCModel(Prilarix.Data.V3.LanmeNia.ComponentIosAppEditor.Status));

                // The second group is appended last, so it sits at index 1 of the serialized
                // array.
                result.Add(m2);
                var re = MyJson.SerializeObject(result);
                return re;
            }
            catch (Exception ex)
            {
                // As in the other two methods, the exception is logged and the method returns
                // null.
                Prilarix.HuiChuan.Client.MainWindow.logger.Error(nameof(GetJsonTable_HCIosApp), ex);
                return null;
            }
        }
    }
}
