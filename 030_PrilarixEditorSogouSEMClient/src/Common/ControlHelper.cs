/*
 * Builds the JSON layout that a multi-part editing control uses to show and edit a material type,
 * plus small ready-made property dictionaries for its URL and text fields. GetSeniorControlModels
 * picks a builder by material type, and only KeyWord has one. That builder lists the main chain of
 * JwCModel entries through the New helper, then hands the list to GetModelString. GetModelString
 * wraps the chain in a list of lists, appends an optional head/tail group, and serializes the
 * result with MyJson. GetName reverses the "Type_Name" id format that New produces.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;
using Prilarix.Data;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class ControlHelper
    {
        /// <summary>
        /// 获取SeniorControl的Models(JSON)
        /// </summary>
        /// <param name="aType">物料类型</param>
        /// <returns></returns>
        public static string GetSeniorControlModels(ELocalMateriayType aType)
        {
            // KeyWord is the only type that has a layout, so every other type falls to the default
            // branch.
            switch (aType)
            {
                case ELocalMateriayType.KeyWord:
                    {
                        return GetHeadQuartersModels();
                    }
               
                // A null result means there is no layout for this type, not an empty layout.
                default:
                    {
                        return null;
                    }
            }
        }
        /// <summary>
        /// Returns null for every material type.
        /// </summary>
        public static string GetSeniorControlAddModels(ELocalMateriayType aType)
        {
            return null;
        }

        #region 具体类型的Modles
       
        /// <summary>
        /// 链条式组合
        /// </summary>
        /// <returns></returns>
        private static string GetHeadQuartersModels()
        {
            // Any exception while building or serializing is logged, and the method returns null,
            // the same result as an unsupported type.
            try
            {
                // Builds twelve entries in display order: five pairs of a text field (1 to 23
                // characters, bound to "Name") each followed by a URL status field with the
                // default target-URL settings, then an image field whose five options map to
                // PicValue1 to PicValue5, and finally its URL status field.
                var sub = new List<JwCModel>{
                    New(EContentType.String, CrownStyleEditor.SubChain1Name
                    , new Dictionary<string,string>
                    {
                        { "ValuePropertyName" ,"Name"  },
                        { "Min" ,"1" },
                        { "Max" ,"23" },
                        { "TitleFlagPropertyName","Name" },
                        { "SourcePropertyName" ,"Name" }
                    }),
                    New(EContentType.Status,CrownStyleEditor.SubChain1Url,DefaultTargetUrlDic()),
                    New(EContentType.String, CrownStyleEditor.SubChain1Name
                    , new Dictionary<string,string>
                    {
                        { "ValuePropertyName" ,"Name"  },
                        { "Min" ,"1" },
                        { "Max" ,"23" },
                        { "TitleFlagPropertyName","Name" },
                        { "SourcePropertyName" ,"Name" }
                    } ),
                    New(EContentType.Status,CrownStyleEditor.SubChain1Url,DefaultTargetUrlDic()),
                    New(EContentType.String, CrownStyleEditor.SubChain1Name
                    , new Dictionary<string,string>
                    {
                        { "ValuePropertyName" ,"Name"  },
                        { "Min" ,"1" },
                        { "Max" ,"23" },
                        { "TitleFlagPropertyName","Name" },
                        { "SourcePropertyName" ,"Name" }
                    }),
                    New(EContentType.Status,CrownStyleEditor.SubChain1Url,DefaultTargetUrlDic()),
                    New(EContentType.String, CrownStyleEditor.SubChain1Name
                    , new Dictionary<string,string>
                    {
                        { "ValuePropertyName" ,"Name"  },
                        { "Min" ,"1" },
                        { "Max" ,"23" },
                        { "TitleFlagPropertyName","Name" },
                        { "SourcePropertyName" ,"Name" }
                    }),
                    New(EContentType.Status,CrownStyleEditor.SubChain1Url,DefaultTargetUrlDic()),
                    New(EContentType.String, CrownStyleEditor.SubChain1Name
                    , new Dictionary<string,string>
                    {
                        { "ValuePropertyName" ,"Name"  },
                        { "Min" ,"1" },
                        { "Max" ,"23" },
                        { "TitleFlagPropertyName","Name" },
                        { "SourcePropertyName" ,"Name" }
                    }),
                    New(EContentType.Status,CrownStyleEditor.SubChain1Url,DefaultTargetUrlDic()),
                    New(EContentType.Image, CrownStyleEditor.PicOnlineUrl
                        , new Dictionary<string,string>
                        {
                            { "PicOption1" ,"PicValue1" },
                            { "PicOption2" ,"PicValue2" },
                            { "PicOption3" ,"PicValue3" },
                            { "PicOption4" ,"PicValue4" },
                            { "PicOption5" ,"PicValue5" }
                        }),
                    New(EContentType.Status,CrownStyleEditor.PicUrl,DefaultTargetUrlDic()) };

                // Both head and tail are given, so the output holds a second group with the Pause
                // and PlanSync entries. The separator is passed as null.
                return GetModelString(sub, head: CrownStyleEditor.Pause, separator: null, tail: CrownStyleEditor.SubChainStatus);
            }
            catch (Exception ex)
            {
                // The log text reads as the error for loading the header (common, brand) models.
                Tracert.Log4.Error("头部（公共、品牌）Models获取错误", ex);
                return null;
            }
        }

        #endregion

        #region 输出模型
        /// <summary>
        /// Title falls back to the column title when e is null or empty. Cid joins the enum name
        /// and the column name; for example, ContentType String with column Name "X" gives
        /// "String_X", which GetName turns back into "X".
        /// </summary>
        private static JwCModel New(EContentType a,Column b,Dictionary<string,string> d = null,string e = "")
        {
            return new JwCModel
            {
                ContentType = a,
                Title = string.IsNullOrEmpty(e) ? b.Title : e,
                Cid = string.Format("{0}_{1}", a, b.Name),//具体化，带类型；不需要与具体性质配对
                ContentPropertys = d
            };
        }
        /// <summary>
        /// Creates a Pause entry whose ContentItems property holds the serialized pause data
        /// source. It builds the same shape as the head entry made inline in GetModelString.
        /// </summary>
        private static JwCModel New(SqlColumn column)
        {
            return new JwCModel
            {
                ContentType = EContentType.Pause,
                Title = column.Title,
                Cid = "Pause_" + column.Name,
                ContentPropertys = new Dictionary<string, string>
                {
                    {"ContentItems", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) }
                }
            };
        }

        /// <summary>
        /// The Cid keeps the "Pause_" prefix even though the content type is PlanSync, matching the
        /// tail entry in GetModelString.
        /// </summary>
        private static JwCModel NewPlanSync(SqlColumn column)
        {
            return new JwCModel
            {
                ContentType = EContentType.PlanSync,
                Title = column.Title,
                Cid = "Pause_" + column.Name,
            };
        }
        /// <summary>
        /// Output shape: a JSON array of groups. Group 0 is always the given chain; group 1 exists
        /// only when both head and tail are non-null. The separator and chain arguments are not
        /// read.
        /// </summary>
        private static string GetModelString(List<JwCModel> lian, SqlColumn head = null
            , SqlColumn separator = null, SqlColumn tail = null, SqlColumn chain = null)
        {
            // Each inner list is one group of controls, so a single chain still ends up nested as
            // [[...]].
            var yuBase = new List<List<JwCModel>>();
            yuBase.Insert(0, lian);
            // If only one of head or tail is supplied, neither is emitted, so the output has a
            // single group.
            if (head != null && tail != null)
            {
                var mSource = new List<JwCModel>();
                if (head != null)
                {
                    mSource.Add(new JwCModel
                    {
                        ContentType = EContentType.Pause,
                        Title = head.Title,
                        Cid = "Pause_" + head.Name,
                        ContentPropertys = new Dictionary<string, string>
                        {
                                { "ContentItems", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) }
                        }
                    });

                }

                if (tail != null)
                {
                    mSource.Add(new JwCModel
                    {
                        ContentType = EContentType.PlanSync,
                        Title = tail.Title,
                        Cid = "Pause_" + tail.Name
                    });
                }

                // The head/tail group always goes after the main chain, at index 1.
                yuBase.Add(mSource);
            }

            var mOutModel = MyJson.SerializeObject(yuBase);
            return mOutModel;
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="aName"></param>
        /// <returns></returns>
        public static string GetName(string aName)
        {
            // Split on a non-null string always returns at least one element, so the null/empty
            // check never fires. A null aName throws here instead.
            var mNames = aName.Split('_');
            if (mNames == null || mNames.Length == 0)
            {
                return null;
            }
            // With no underscore, the whole name is returned unchanged.
            if (mNames.Length == 1)
            {
                return aName;
            }
            // Skips the first segment and its underscore; for example, "String_Sub_Name" gives 6 +
            // 1 = 7, so the method returns "Sub_Name". Underscores after the first one are kept.
            int mIndex = mNames[0].Length + 1;
            // This covers a trailing first underscore, such as "abc_", where the index equals the
            // length: the original string is returned rather than an empty one.
            if (aName.Length <= mIndex)
            {
                return aName;
            }
            else
            {
                return aName.Substring(mIndex);
            }
        }

        /// <summary>
        /// URL控件默认配置
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> DefaultTargetUrlDic()
        {
            // Each call builds a new dictionary, so a caller that changes one result does not
            // affect the dictionaries returned to other controls.
            var mTypeIndex = new Dictionary<string, string>
            {
                {"ShowPropertyName" ,"Device_Info_Web_SourceUrlPc"  },
                {"ValuePropertyName","Name" },
                {"Max" ,"23" }
            };
            return mTypeIndex;
        }

        /// <summary>
        /// Same as the target-URL settings but shows the target-URL property, and adds a "Module"
        /// key bound to "Name".
        /// </summary>
        public static Dictionary<string, string> DefaultShowUrlDic()
        {
            return new Dictionary<string, string>
            {
                { "ShowPropertyName" ,"Device_Info_Web_TargetUrl"  },
                { "ValuePropertyName" ,"Name" },
                { "Max" ,"23" },
                { "Module","Name" }
            };
        }

        /// <summary>
        /// Min and Max are added only when supplied, so TextLengthDic() returns just the "Name"
        /// binding; TextLengthDic(1, 23) adds "Min"="1" and "Max"="23".
        /// </summary>
        public static Dictionary<string, string> TextLengthDic(int? aMin = null,int? aMax = null)
        {
            var mResult = new Dictionary<string, string>
            {
                {"ValuePropertyName","Name" }
            };
            if (aMin.HasValue)
            {
                mResult.Add("Min", aMin.Value.ToString());
            }
            if (aMax.HasValue)
            {
                mResult.Add("Max", aMax.Value.ToString());
            }
            return mResult;
        }
        #endregion
    }

}
