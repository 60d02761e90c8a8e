/*
 * Checks the column values of a procedural creative one column at a time, returning null for a
 * pass or a ValidResult that carries an error code and the column name. ValidColumn holds the
 * per-column rules: it parses JSON-encoded lists and caps their length, and it bounds title and
 * copy text by encoded byte count and screens it for special words. SerializeValidationErrors runs
 * ValidColumn over a whole row, also reads the three material count columns, and returns all
 * errors as one JSON string. ValidModel checks a single column and adds the same material count
 * rule, using counts the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 程序化创意规则验证
    /// </summary>
    public class ProceduralIdeaValid
    {

        /// <summary>
        /// 验证列描述
        /// </summary>
        /// <param name="aColumn">列名</param>
        /// <param name="aValue">列值</param>
        /// <returns></returns>
        #region ValidColumn
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            // Any exception in a branch is logged and turns into an error result, so a malformed
            // value the parser cannot read is reported rather than passing as valid.
            try
            {
                aColumn.Name.ToString();
                // Lowercasing makes the match ignore case, so "Titles" and "TITLES" both reach the
                // titles branch; any column name not listed falls through the switch and passes
                // with null.
                string sColumnName = aColumn.Name.ToLower();
                switch (sColumnName)
                {
                    case "titles"://标题组
                        // The raw value is checked before parsing, so null or whitespace gives the
                        // empty-group error 93000886 without any JSON being read.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))//2024-11-23不允许为空
                        {
                            return ValidCommon.GetValidCommon(93000886, aColumn.Name);
                        }
                        // The value is a JSON list of components whose Content field is itself a
                        // JSON string holding the title model, so each title is parsed in two
                        // stages.
                        var zTitleData = MyJson.Deserialize<List<ComponentTypes>>(aValue);
                        if (zTitleData == null || zTitleData.Count == 0)//2024-11-23写个文案不允许为空
                        {
                            return ValidCommon.GetValidCommon(93000886, aColumn.Name);
                        }
                        // Nine or more titles give 93000888; exactly eight is still allowed.
                        if (zTitleData.Count > 8) //2024-11-23numUpbAndTitgroup = 8 标题组
                        {
                            return ValidCommon.GetValidCommon(93000888, aColumn.Name);
                        }
                        // Elements are checked in order and the first failing one decides the
                        // result; later elements are not examined.
                        foreach (ComponentTypes zTitleComponentTypes in zTitleData)
                        {
                            if (string.IsNullOrEmpty(zTitleComponentTypes.Content))//2024-11-23写个文案不允许为空
                            {
                                return ValidCommon.GetValidCommon(93000887, aColumn.Name);
                            }
                            Procedural_Titles zTitleModel = MyJson.Deserialize<Procedural_Titles>(zTitleComponentTypes.Content);
                            if (zTitleModel == null || string.IsNullOrEmpty(zTitleModel.c_text))//2024-11-23写个文案不允许为空
                            {
                                return ValidCommon.GetValidCommon(93000887, aColumn.Name);
                            }
                            // The limit is on bytes under Encoding.Default, not on characters:
                            // under UTF-8 a four-character Chinese title is 12 bytes and passes,
                            // while a nine-letter ASCII title is 9 bytes and fails.
                            int zTitleLen = Encoding.Default.GetByteCount(zTitleModel.c_text);
                            if (zTitleLen < 10 || zTitleLen > 70)//2024-11-23需求文档上写的10-70个字符
                            {
                                return ValidCommon.GetValidCommon(93000887, aColumn.Name);
                            }
                            // A non-empty return names the special word found; it is appended to
                            // the error message, so message M and word W give "M:W".
                            string specialTitle = ValidCommon.IdeaSpecialWordValidValid(zTitleModel.c_text);
                            if (!string.IsNullOrEmpty(specialTitle))//标题含有特殊字符串
                            {
                                ValidResult vaMsg = ValidCommon.GetValidCommon(93000890, aColumn.Name);
                                vaMsg.Message = string.Format("{0}:{1}", vaMsg.Message, specialTitle);
                                return vaMsg;
                            }
                        }
                        break;
                    case "desciption"://文案组
                        // Unlike titles, the copy group is a plain JSON list of strings with no
                        // nested Content, and there is no raw null or whitespace check before
                        // parsing.
                        List<string> zDesciptionData = MyJson.Deserialize<List<string>>(aValue);
                        if (zDesciptionData == null || zDesciptionData.Count == 0)//2024-11-23写个文案不允许为空
                        {
                            return ValidCommon.GetValidCommon(93000886, aColumn.Name);
                        }
                        if (zDesciptionData.Count > 8)//文案组数量不能超过8
                        {
                            return ValidCommon.GetValidCommon(93000888, aColumn.Name);
                        }
                        foreach (string zDesciption in zDesciptionData)
                        {
                            if (string.IsNullOrEmpty(zDesciption))
                            {
                                return ValidCommon.GetValidCommon(93000887, aColumn.Name);
                            }
                            // Each string gets the same 10 to 70 byte window and special-word
                            // check as each group title, applied directly to the string.
                            int zDesciptionLen = Encoding.Default.GetByteCount(zDesciption);
                            if (zDesciptionLen < 10 || zDesciptionLen > 70)//2024-11-23需求文档上写的10-70个字符
                            {
                                return ValidCommon.GetValidCommon(93000887, aColumn.Name);
                            }
                            string specialDesciption = ValidCommon.IdeaSpecialWordValidValid(zDesciption);
                            if (!string.IsNullOrEmpty(specialDesciption))//文案含有特殊字符串
                            {
                                ValidResult vaMsg = ValidCommon.GetValidCommon(93000890, aColumn.Name);
                                vaMsg.Message = string.Format("{0}:{1}", vaMsg.Message, specialDesciption);
                                return vaMsg;
                            }
                        }
                        break;
                    case "videoes"://视频组
                        // A null or empty video list passes; only eleven or more entries are
                        // rejected, with 93000892.
                        var zVideosString = MyJson.Deserialize<List<string>>(aValue);
                        if (zVideosString == null || zVideosString.Count == 0)
                        {
                            
                        }
                        else if (zVideosString.Count > 10)//2024-11-23视频组长度不能超过10
                        {
                            return ValidCommon.GetValidCommon(93000892, aColumn.Name);
                        }
                        break;
                    //常规程序化创意
                    case "imagegroup"://图片组
                        // Each image group is itself a list of strings; only the outer count is
                        // capped at five, and the inner lists are not inspected.
                        var zImgsString = MyJson.Deserialize<List<List<string>>>(aValue);
                        if (zImgsString == null || zImgsString.Count == 0)
                        {

                        }
                        else if (zImgsString.Count > 5)//2024-12-04图片组长度不能超过5
                        {
                            return ValidCommon.GetValidCommon(93000893, aColumn.Name);
                        }
                        break;
                    case "custommakeinfos"://效果编辑器
                        // Only the number of editor entries is checked, not their contents; a null
                        // or empty list passes.
                        var zCustommakeinfosString = MyJson.Deserialize<List<Procedural_VideoEditor>>(aValue);
                        if (zCustommakeinfosString == null || zCustommakeinfosString.Count == 0)
                        {

                        }
                        else if (zCustommakeinfosString.Count > 10)//2024-12-04效果编辑器数量超过10个
                        {
                            return ValidCommon.GetValidCommon(93000894, aColumn.Name);
                        }
                        break;
                    case "title"://主标题
                        // The main title is a single component rather than a list, and every
                        // failure in this branch (empty, missing content or wrong length) shares
                        // error 93000889.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))//2024-11-23不允许为空
                        {
                            return ValidCommon.GetValidCommon(93000889, aColumn.Name);
                        }
                        var zTitle = MyJson.Deserialize<ComponentTypes>(aValue);
                        if (zTitle == null || string.IsNullOrEmpty(zTitle.Content))//2024-11-23不允许为空
                        {
                            return ValidCommon.GetValidCommon(93000889, aColumn.Name);
                        }
                        Procedural_Titles zTitleModel2 = MyJson.Deserialize<Procedural_Titles>(zTitle.Content);
                        if (zTitleModel2 == null || string.IsNullOrEmpty(zTitleModel2.c_text))//2024-11-30主标题位空
                        {
                            return ValidCommon.GetValidCommon(93000889, aColumn.Name);
                        }
                        // Main title bounds are 1 to 20 encoded bytes, much tighter than the 10 to
                        // 70 for group titles; under UTF-8 seven Chinese characters are 21 bytes
                        // and fail.
                        int zTitleLen2 = Encoding.Default.GetByteCount(zTitleModel2.c_text);
                        if (zTitleLen2 < 1 || zTitleLen2 > 20)//2024-11-30主标题长度为 1-20
                        {
                            return ValidCommon.GetValidCommon(93000889, aColumn.Name);
                        }
                        string specialDesciption2 = ValidCommon.IdeaSpecialWordValidValid(zTitleModel2.c_text);
                        if (!string.IsNullOrEmpty(specialDesciption2))//主标题含有特殊字符串
                        {
                            // This uses 93000891 rather than the group code 93000890, so the
                            // caller can tell a main-title special word from a group one.
                            ValidResult vaMsg = ValidCommon.GetValidCommon(93000891, aColumn.Name);
                            vaMsg.Message = string.Format("{0}:{1}", vaMsg.Message, specialDesciption2);
                            return vaMsg;
                        }
                        break;
                    case "imagemode":
                        // This branch has no null guard, so a null value throws, is logged, and is
                        // reported as invalid.
                        string zAttrsUidKey = aValue.ToString().Trim();
                        // An empty or whitespace-only value passes and skips the prefix and length
                        // checks.
                        if (string.IsNullOrEmpty(zAttrsUidKey))
                        {
                            break;
                        }
                        // The trimmed key must begin with one of two fixed prefixes or 9016043 is
                        // returned; the same code also covers the 1024-byte limit below.
                        if (!(zAttrsUidKey.StartsWith("520001") || zAttrsUidKey.StartsWith("520007")))
                        {
                            return ValidCommon.GetValidCommon(9016043, aColumn.Name);
                        }
                        if ( Encoding.Default.GetByteCount(zAttrsUidKey) > 1024)
                        {
                            return ValidCommon.GetValidCommon(9016043, aColumn.Name);
                        }
                        break;
                    case "consultcomponents"://组件下拉列表组
                        // Component lists here and in the self-title and pay-way branches only
                        // have their count capped; their elements are not checked, and null or
                        // empty passes.
                        var zconsultcomponentsString = MyJson.Deserialize<List<ComponentTypes>>(aValue);
                        if (zconsultcomponentsString == null || zconsultcomponentsString.Count == 0)
                        {

                        }
                        else if (zconsultcomponentsString.Count > 10)
                        {
                            return ValidCommon.GetValidCommon(93000892, aColumn.Name);
                        }
                        break;
                    case "leafadottitle"://达人铺进标题
                        // This column holds a number, not a list; only values above 10 are
                        // rejected, so zero and negative numbers pass.
                        if (Prilarix.Common.MyConvert.ToInt(aValue,0) > 10)
                        {
                            return ValidCommon.GetValidCommon(93000892, aColumn.Name);
                        }
                        break;
                    case "leafadotselftitle"://自己铺的标题
                        var zleafadotselftitleString = MyJson.Deserialize<List<ComponentTypes>>(aValue);
                        if (zleafadotselftitleString == null || zleafadotselftitleString.Count == 0)
                        {

                        }
                        else if (zleafadotselftitleString.Count > 5)
                        {
                            return ValidCommon.GetValidCommon(93000893, aColumn.Name);
                        }
                        break;
                    case "leafadotlimitcount"://文案数量
                        // This is numeric like leafadottitle, but with a cap of 5 and error
                        // 93000893.
                        if (Prilarix.Common.MyConvert.ToInt(aValue, 0) > 5)
                        {
                            return ValidCommon.GetValidCommon(93000893, aColumn.Name);
                        }
                        break;
                    case "activitymaterial"://活动素材组
                        if (Prilarix.Common.MyConvert.ToInt(aValue, 0) > 10)
                        {
                            return ValidCommon.GetValidCommon(93000894, aColumn.Name);
                        }
                        break;
                    case "payway"://付费方式组
                        var zpaywayString = MyJson.Deserialize<List<ComponentTypes>>(aValue);
                        if (zpaywayString == null || zpaywayString.Count == 0)
                        {
                            
                        }
                        else if (zpaywayString.Count > 10)
                        {
                            return ValidCommon.GetValidCommon(93000894, aColumn.Name);
                        }
                        break;
                }
                // Null means the value passed; callers treat any non-null result as an error.
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod(), ex);
                // The code is 93000887 whichever branch threw, so a parse failure in the video or
                // image branches reads the same as a bad title length.
                return ValidCommon.GetValidCommon(93000887, aColumn.Name);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SerializeValidationErrors(Dictionary<SqlColumn, object> columns)
        {
            try
            {
                // Counts start at zero and only change when a matching count column is present in
                // the row, so a row with none of them gets the no-material error.
                int picCount = 0;//图片
                int three = 0;//三图
                int video = 0;//视频
                List<ValidResult> vsMsgs = new List<ValidResult>();
                foreach (var sqlColumn in columns)
                {
                    // Every column is validated and all errors are collected rather than stopping
                    // at the first one, so the caller sees the full list.
                    ValidResult vsMsg = ValidColumn(sqlColumn.Key.Column, sqlColumn.Value);

                    if (vsMsg != null)
                    {
                        vsMsgs.Add(vsMsg);
                    }
                    // Names are compared here with case-sensitive Equals, unlike the lowercased
                    // switch in ValidColumn, so a count column only counts when its name matches
                    // exactly.
                    if (sqlColumn.Key.Column.Name.Equals(ProceduralIdeaEditor.PicsCount.Name))
                    {
                        // Indexing columns by the current key gives the same value as
                        // sqlColumn.Value.
                        picCount = MyConvert.ToInt(columns[sqlColumn.Key], 0);
                    }
                    else if (sqlColumn.Key.Column.Name.Equals(ProceduralIdeaEditor.ThreePicsCount.Name))
                    {
                        three = MyConvert.ToInt(columns[sqlColumn.Key], 0);
                    }
                    else if (sqlColumn.Key.Column.Name.Equals(ProceduralIdeaEditor.VideosCount.Name))
                    {
                        video = MyConvert.ToInt(columns[sqlColumn.Key], 0);
                    }
                }
                // For example, pictures 0, three-image 0 and videos 2 sum to 2 and pass; all three
                // at 0 adds 93000895 with no column name, since this is a row-level rule.
                if (picCount + three + video == 0)
                {
                    vsMsgs.Add(ValidCommon.GetValidCommon(93000895, null));
                }
                // The whole collected list is serialized, so with no errors the result is an empty
                // list's serialization.
                return MyJson.SerializeObject(vsMsgs);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod(), ex);
                // On an exception the error is logged and an empty string is returned in place of
                // the JSON list.
                return "";
            }
        }

        #endregion
        /// <summary>
        /// 加入计划前验证方法
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aPicCount">图片素材个数</param>
        /// <param name="aThreePicCount">三图素材个数</param>
        /// <param name="aVideoPicCount">视频素材个数</param>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidModel(Column aColumn, object aValue, int aPicCount = 0, int aThreePicCount = 0, int aVideoPicCount = 0)
        {
            try
            {
                #region 列验证
                // Column rules run first and their error is returned as is, so the material count
                // rule below is only reached for values that pass them.
                ValidResult vsMsg = ValidColumn(aColumn, aValue);
                if (vsMsg != null)
                {
                    return vsMsg;
                }
                #endregion
                #region 列验证2
                // These are the material columns: the picture, three-image and video groups, their
                // content columns and their count columns.
                List<string> sErrorsColumns = new List<string>() { ProceduralIdeaEditor.Pics.Name, ProceduralIdeaEditor.ThreePics.Name, ProceduralIdeaEditor.Videos.Name, ProceduralIdeaEditor.PicContent.Name,
                ProceduralIdeaEditor.ThreePicContent.Name,ProceduralIdeaEditor.VideoContent.Name,ProceduralIdeaEditor.PicsCount.Name,
                    ProceduralIdeaEditor.ThreePicsCount.Name,ProceduralIdeaEditor.VideosCount.Name
                };
                // The counts default to 0, so a caller that omits them gets 93000895 for any of
                // these columns; for example, counts 1, 0, 0 pass while 0, 0, 0 fail.
                if (sErrorsColumns.Contains(aColumn.Name) && aPicCount + aThreePicCount + aVideoPicCount == 0)
                {
                    return ValidCommon.GetValidCommon(93000895, null);
                }
                #endregion

                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod(), ex);
                // Unlike ValidColumn, an exception here is logged and returns null, which callers
                // read as a pass.
                return null;
            }
        }
    }
}
