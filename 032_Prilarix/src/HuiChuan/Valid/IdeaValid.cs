/*
 * Checks field values of ordinary ad creatives (ideas) one column at a time. ValidColumn switches
 * on the lower-cased column name and returns a ValidResult for the first rule the value breaks, or
 * null when it passes or when no case matches. ValidModel hands a list of MIdea objects to
 * ValidModelByColumn. That method runs four of each idea's fields through ValidColumn and stops at
 * the first result that is not null. Exceptions in either method are logged and returned as null,
 * so callers read them the same way as a pass.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Diagnostics;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.AddModel;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 创意规则验证
    /// </summary>
    public class IdeaValid
    {
        
        /// <summary>
        /// 验证列描述
        /// </summary>
        /// <param name="aColumn">列名</param>
        /// <param name="aValue">列值</param>
        /// <param name="aAccID">账户Id</param>
        /// <returns></returns>
        #region ValidColumn
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Every failure below is a return from inside the switch. Reaching the end, or hitting
            // an exception, gives null, which callers treat as valid.
            try
            {
                string sColumnName = aColumn.Name;
                // The match ignores case, so "Title" and "TITLE" both reach the title rules. A
                // column whose lower-cased name matches no case passes without any check.
                string sLowerName = aColumn.Name.ToLower();
                switch (sLowerName)
                {
                    // The description must be non-empty after trimming. It must pass both wildcard
                    // checks, and after stripping it must measure 10 to 70 bytes with no special
                    // word.
                    case "desciption":


                        //小说分类终极版新增 开始

                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return ValidCommon.GetValidCommon(9012011, aColumn.Name);
                        }
                        else
                        {
                            // The checks below work on the trimmed text, so surrounding spaces
                            // never count toward the length.
                            string zDesciption = aValue.ToString().Trim();

                            //验证是否包含单个通配符和 xx%xx 包含的是一个通配符，xx%xx%包含的是两个通配符
                            ValidResult vaMsgWildValid = ValidCommon.TitleWildValid(zDesciption, sColumnName);
                            // A non-null result that is not marked IsError does not stop
                            // validation; only error results are returned.
                            if (vaMsgWildValid != null && vaMsgWildValid.IsError)
                            {
                                return vaMsgWildValid;
                            }
                            //验证{} 替换词是否合规/必须都是一样的替换词汇
                            ValidResult vaMsgWildRegionValid = ValidCommon.TitleRegionWildValid(zDesciption, sColumnName);
                            if (vaMsgWildRegionValid != null && vaMsgWildRegionValid.IsError)
                            {
                                return vaMsgWildRegionValid;
                            }
                            // The three ValidCommon transforms run in this order before measuring.
                            // The length limit therefore applies to the text they return, not to
                            // what the user typed.
                            zDesciption = ValidCommon.GetStringExcludeRegion(zDesciption);
                            zDesciption = ValidCommon.GetStringExcludeBrackets(zDesciption);
                            zDesciption = ValidCommon.GetPunctuationString(zDesciption);
                            // The length is a byte count under Encoding.Default, not a character
                            // count, so characters that encode to several bytes use up more of the
                            // range. For example, 12 ASCII characters count as 12 and pass the 10
                            // to 70 range, while 8 fail with 9020017.
                            int zDesciptionLen = Encoding.Default.GetByteCount(zDesciption);
                            if (zDesciptionLen < 10 || zDesciptionLen > 70)
                            {
                                return ValidCommon.GetValidCommon(9020017, aColumn.Name);
                            }
                            // A non-empty return means the text contains a special word. The
                            // error's message then gets that word appended after a colon.
                            string specialTitle = ValidCommon.IdeaSpecialWordValidValid(zDesciption);
                            if (!string.IsNullOrEmpty(specialTitle))//标题含有特殊字符串
                            {
                                ValidResult vaMsg = ValidCommon.GetValidCommon(93000896, aColumn.Name);
                                // This changes only the Message of the ValidResult that
                                // GetValidCommon just returned; the code and column stay as they
                                // were.
                                vaMsg.Message = string.Format("{0}:{1}", vaMsg.Message, specialTitle);
                                return vaMsg;
                            }
                        }
                        break;
                    //小说分类终极版新增 结束
                    case "title":
                        #region 标题
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return ValidCommon.GetValidCommon(9020057, aColumn.Name);
                        }
                        else
                        {
                            string zTitle = aValue.ToString().Trim();

                            //验证是否包含单个通配符和 xx%xx 包含的是一个通配符，xx%xx%包含的是两个通配符
                            ValidResult vaMsgWildValid = ValidCommon.TitleWildValid(zTitle, sColumnName);
                            if (vaMsgWildValid != null && vaMsgWildValid.IsError)
                            {
                                return vaMsgWildValid;
                            }
                            //验证{} 替换词是否合规/必须都是一样的替换词汇
                            ValidResult vaMsgWildRegionValid = ValidCommon.DescRegionWildValid(zTitle, sColumnName);
                            if (vaMsgWildRegionValid != null && vaMsgWildRegionValid.IsError)
                            {
                                return vaMsgWildRegionValid;
                            }
                            zTitle = ValidCommon.GetStringExcludeRegion(zTitle);
                            zTitle = ValidCommon.GetStringExcludeBrackets(zTitle);
                            zTitle = ValidCommon.GetPunctuationString(zTitle);
                            int zTitleLen = Encoding.Default.GetByteCount(zTitle);
                            // Titles must measure 1 to 20 bytes after stripping. Being too short,
                            // too long or empty all give the same code, 9020057.
                            if (zTitleLen < 1 || zTitleLen > 20)
                            {
                                return ValidCommon.GetValidCommon(9020057, aColumn.Name);
                            }
                            string specialTitle = ValidCommon.IdeaSpecialWordValidValid(zTitle);
                            if (!string.IsNullOrEmpty(specialTitle))//标题含有特殊字符串
                            {
                                ValidResult vaMsg = ValidCommon.GetValidCommon(93000898, aColumn.Name);
                                vaMsg.Message = string.Format("{0}:{1}", vaMsg.Message, specialTitle);
                                return vaMsg;
                            }
                        }
                        break;
                    #endregion
                    case "source":
                        #region 来源
                        // Unlike title and description, an empty or missing source counts as
                        // valid.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            //源为空返回Null
                            return null;
                        }
                        else
                        {
                            string zSource = aValue.ToString().Trim();
                            // The source is measured as trimmed, with no wildcard checks and no
                            // stripping of regions, brackets or punctuation.
                            int zSourceLen = Encoding.Default.GetByteCount(zSource);
                            if (zSourceLen < 1 || zSourceLen > 20)
                            {
                                return ValidCommon.GetValidCommon(93000899, aColumn.Name);
                            }
                            string specialTitle = ValidCommon.IdeaSpecialWordValidValid(zSource);
                            if (!string.IsNullOrEmpty(specialTitle))//来源含有特殊字符串
                            {
                                ValidResult vaMsg = ValidCommon.GetValidCommon(93000900, aColumn.Name);
                                vaMsg.Message = string.Format("{0}:{1}", vaMsg.Message, specialTitle);
                                return vaMsg;
                            }
                        }
                        break;
                    #endregion
                    case "imagemode":
                        #region 图片模式
                        {
                            // There is no null check here, so a null value raises an exception,
                            // which the catch below logs and turns into a null result. An empty
                            // string after trimming skips every check.
                            string zImageMode = aValue.ToString().Trim();
                            if (zImageMode != "")
                            {
                                // The value must start with one of the two literal prefixes and
                                // must not exceed 1024 bytes. Both failures give 9016043.
                                if (!(zImageMode.StartsWith("520001") || zImageMode.StartsWith("520007")))
                                {
                                    return ValidCommon.GetValidCommon(9016043, aColumn.Name);
                                }
                                else
                                {
                                    if(Encoding.Default.GetByteCount(zImageMode)> 1024)
                                    {
                                        return ValidCommon.GetValidCommon(9016043, aColumn.Name);
                                    }
                                }
                            }
                        }
                        break;
                    #endregion
                    case "actiontype":
                        #region 动作类型
                        // The action type is only checked for presence; its content is not
                        // inspected.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return ValidCommon.GetValidCommon(9020058, aColumn.Name);
                        }
                        break;
                        #endregion
                }
                return null;
            }
            catch (Exception ex)
            {
                // The logger gets the current method and the exception, and the caller sees null
                // just as for a passing value.
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod(), ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 加入计划验证
        /// </summary>
        /// <param name="mIdeas"></param>
        /// <returns></returns>
        #region ValidModel
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidModel(List<MIdea> mIdeas)
        {
            try
            {
                // All work is delegated. This outer catch only sees exceptions that escape
                // ValidModelByColumn, which has its own catch.
                return ValidModelByColumn(mIdeas);

            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one builds a single string from the method and
                // the exception text.
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod() + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// For each idea in list order, it checks title, source, common source and first image in
        /// that order. It returns the first non-null result, so later fields and later ideas are
        /// not checked once one fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValidResult ValidModelByColumn(List<MIdea> mIdeas)
        {
            try
            {
                // A null list throws here. The local catch logs it and the method returns null.
                foreach (var mIdea in mIdeas)
                {
                    #region 标题
                    ValidResult vaMsgTitle = ValidColumn(IdeaBigPicEditor.Title, mIdea.IdeaTitle);


                    if (vaMsgTitle != null)
                    {
                        return vaMsgTitle;
                    }
                    #endregion

                    #region 来源
                    ValidResult vaMsgSource = ValidColumn(IdeaBigPicEditor.Source, mIdea.Source);

                    if (vaMsgSource != null)
                    {
                        return vaMsgSource;
                    }
                    #endregion

                    #region 通用来源
                    // CommonSource comes from IdeaPubEdit rather than IdeaBigPicEditor. Which
                    // ValidColumn case it hits, if any, depends only on that column's name.
                    ValidResult vaMsgCommonSource = ValidColumn(IdeaPubEdit.CommonSource, mIdea.CommonSource);
                    if (vaMsgCommonSource != null)
                    {
                        return vaMsgCommonSource;
                    }
                    #endregion

                    #region 图片1
                    // Image1 is checked under the Pic1Img column, so only a case matching that
                    // column's lower-cased name applies to it.
                    ValidResult vaMsgPic1 = ValidColumn(IdeaBigPicEditor.Pic1Img, mIdea.Image1);


                    if (vaMsgPic1 != null)
                    {
                        return vaMsgPic1;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod(), ex);
            }
            // An empty list, a list where every idea passes, or an exception all end here with
            // null.
            return null;
        }
    }
    #endregion
}
