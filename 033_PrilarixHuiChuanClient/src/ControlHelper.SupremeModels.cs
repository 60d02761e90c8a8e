/*
 * Builds the list of form controls for editing a SEMSeniorSupremeEditor record and returns it as a
 * string produced by GetControlsJson, or null if anything throws. Each control comes from
 * GetDataSourceUIControl, which takes a content type, an editor member and a dictionary of
 * settings keyed by ErrorlightonModel property names. The twenty controls are ten text boxes, four
 * dynamic combo boxes whose settings come from DefaultTargetUrlDic or DefaultShowUrlDic, four
 * image uploads with size strings, and two combo boxes whose option lists are serialized to JSON.
 * Failures are logged and turned into a null result instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using System.Windows;
using System.Linq.Expressions;
using Prilarix.Common;
using CsvHelper.Configuration.Attributes;
using CsvHelper;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {

        /// <summary>
        /// Returns the control definitions as a string, or null on any exception, so callers must
        /// check for null before using it. Each call builds fresh dictionaries and a fresh list, so
        /// nothing is shared between calls apart from what the helper methods return. The list
        /// holds twenty controls, in the same order as in the code: ten text boxes, four dynamic
        /// combo boxes, four image uploads and two combo boxes.
        /// </summary>
        private static string JwCModels_SemSeniorSupreme_002()
        {
            // The try covers the whole build, including DefaultTargetUrlDic, DefaultShowUrlDic,
            // the data source getters and MyJson.SerializeObject, so an exception from any of them
            // ends in the catch.
            try
            {
                var jwCModels = new List<JwCModel> {
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Title,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Title) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Title) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Title)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Desctext,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Desctext) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Desctext) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Desctext)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.dyCombox, SEMSeniorSupremeEditor.Targeturl,DefaultTargetUrlDic(), ""),
                    GetDataSourceUIControl(EContentType.dyCombox, SEMSeniorSupremeEditor.Showurl,DefaultShowUrlDic(), ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Subtitleh1_1,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Subtitleh1_1) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Subtitleh1_1) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Subtitleh1_1)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Subtitleh1_2,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Subtitleh1_2) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Subtitleh1_2) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Subtitleh1_2)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Subtitleh1_3,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Subtitleh1_3) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Subtitleh1_3) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Subtitleh1_3)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Producttitleh1_1,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Producttitleh1_1) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Producttitleh1_1) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Producttitleh1_1)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Productpriceh1_1,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Productpriceh1_1) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Productpriceh1_1) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Productpriceh1_1)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.dyCombox, SEMSeniorSupremeEditor.Producturl_1,DefaultTargetUrlDic(), ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Producttitleh1_2,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Producttitleh1_2) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Producttitleh1_2) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Producttitleh1_2)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Productpriceh1_2,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Productpriceh1_2) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Productpriceh1_2) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Productpriceh1_2)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.dyCombox, SEMSeniorSupremeEditor.Producturl_2,DefaultTargetUrlDic(), ""),
                    GetDataSourceUIControl(EContentType.textBox, SEMSeniorSupremeEditor.Subpathh1_3,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Subpathh1_3) },
                        {nameof(ErrorlightonModel.Placeholder),nameof(SEMSeniorSupremeEditor.Subpathh1_3) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Subpathh1_3)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.imgUpWithText, SEMSeniorSupremeEditor.Pic1img,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Pic1img) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Pic1img)},
                        {nameof(ErrorlightonModel.Width),$"{nameof(AdtPlanModel.Popupwidth)}:1252" },
                        {nameof(ErrorlightonModel.Height),$"{nameof(AdtPlanModel.Popupwidth)}:1252/{nameof(AdtPlanModel.Popupwidth)}:1252/1294/1312/1334/{nameof(AdtPlanModel.Popupwidth)}:1252/{nameof(AdtPlanModel.Popupwidth)}:1252/{nameof(ImgWidthAndHeightMuModel.IconOfInformation)}:984" },
                    }, ""),
                    GetDataSourceUIControl(EContentType.imgUpWithText, SEMSeniorSupremeEditor.Pic2img,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Pic2img) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Pic2img)},
                        {nameof(ErrorlightonModel.Width),$"{nameof(AdtPlanModel.Popupwidth)}:1738" },
                        {nameof(ErrorlightonModel.Height),$"{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(AdtPlanModel.Popupwidth)}:1738/1294/1312/1334/{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(ImgWidthAndHeightMuModel.IconOfInformation)}:984" },
                    }, ""),
                    GetDataSourceUIControl(EContentType.imgUpWithText, SEMSeniorSupremeEditor.Pic3img,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Pic3img) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Pic3img)},
                        {nameof(ErrorlightonModel.Width),$"{nameof(AdtPlanModel.Popupwidth)}:1738" },
                        {nameof(ErrorlightonModel.Height),$"{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(AdtPlanModel.Popupwidth)}:1738/1294/1312/1334/{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(ImgWidthAndHeightMuModel.IconOfInformation)}:984" },
                    }, ""),
                    GetDataSourceUIControl(EContentType.imgUpWithText, SEMSeniorSupremeEditor.Pic4img,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.Label),nameof(SEMSeniorSupremeEditor.Pic4img) },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Pic4img)},
                        {nameof(ErrorlightonModel.Width),$"{nameof(AdtPlanModel.Popupwidth)}:1738" },
                        {nameof(ErrorlightonModel.Height),$"{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(AdtPlanModel.Popupwidth)}:1738/1294/1312/1334/{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(AdtPlanModel.Popupwidth)}:1738/{nameof(ImgWidthAndHeightMuModel.IconOfInformation)}:984" },
                    }, ""),
                    GetDataSourceUIControl(EContentType.cbb, SEMSeniorSupremeEditor.Pause,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.DataSource),MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "") },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.Pause)},
                    }, ""),
                    GetDataSourceUIControl(EContentType.cbb, SEMSeniorSupremeEditor.ShowMode,new Dictionary<string,string>()
                    {
                        {nameof(ErrorlightonModel.DataSource),MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "") },
                        {nameof(ErrorlightonModel.FieldName),nameof(SEMSeniorSupremeEditor.ShowMode)},
                    }, ""),
                };
                // Passes the finished list with the other four arguments set to null, and returns
                // whatever GetControlsJson produces. An exception thrown inside GetControlsJson is
                // also caught below.
                return GetControlsJson(jwCModels, null, null, null, null);
            }
            catch (Exception ex)
            {
                // Logs the exception through the shared LogHelper instance with a fixed message,
                // so the cause is kept in the log even though the caller only sees null.
                LogHelper.Instance.Logger.Error("获取printout数据控件初始化信息错误", ex);
                // Null is the only failure signal. The caller cannot tell which control or helper
                // failed without reading the log.
                return null;
            }
        }
    }
}
