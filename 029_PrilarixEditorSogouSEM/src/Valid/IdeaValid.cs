/*
 * Checks the text and URL fields of a creative (title, two descriptions, PC and mobile destination
 * and display URLs) and turns each failure into a ValidResult built from a numeric message code.
 * All of the work goes through the column-level ValidColumn, which switches on the column's Name
 * and returns null when the value passes or when the name matches no case. The other methods feed
 * it values from a DataReaderItem, an MIdea, an IdeaBatchAddModel, an import package or a column
 * dictionary. Some of them stop at the first failure, and the rest collect every failure into a
 * list. URL domains are checked against an account only when an account id is passed along, and
 * every public method catches any exception, logs it and returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Log = Prilarix.Editor.SogouSEM.LogHelper;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// The class is stateless: every member is static and no fields are kept, so its methods can be
    /// called in any order.
    /// </summary>
    public class IdeaValid
    {
        #region 列有效性校验
        /// <summary>
        /// Returns null for a valid value, otherwise the result of the first rule that fails. The
        /// rules run in a fixed order for each column, so only the earliest failure is reported.
        /// aAccID is used only by the four URL cases; when it is null the domain check is skipped
        /// and counts as passed.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn,object aValue,long? aAccID=null)
        {
            try
            {
                // Matching is on the exact, case-sensitive Name, and the title case also accepts
                // "ideatitle". A Name with no case falls through to the final return null and is
                // treated as valid.
                switch (aColumn.Name)
                {
                    case "title":
                    case "ideatitle":
                        #region [title]
                        // Whitespace-only titles count as empty because the value is trimmed
                        // first, and every later title check also works on the trimmed text.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            return ValidCommon.GetValidCommon(901821, aColumn.Name);

                        string strTitle = aValue.ToString().Trim();

                        //两个尖角号必须成对出现，否则不允许保存
                        if (strTitle.Contains("^"))
                        {
                            int idex = strTitle.IndexOf('^');
                            // IndexOf equal to LastIndexOf means exactly one caret. "a^b" gives 1
                            // and 1 and is rejected, while "a^b^c" gives 1 and 3 and passes. Any
                            // count of two or more carets passes this check.
                            if (idex.Equals(strTitle.LastIndexOf('^')))
                                return ValidCommon.GetValidCommon(901831, aColumn.Name);
                        }

                        //PC标题的开始或结束位置不允许输入^
                        if (strTitle.StartsWith("^") || strTitle.EndsWith("^"))
                            return ValidCommon.GetValidCommon(901832, aColumn.Name);

                        // The caret rules above run on the trimmed title before this rewrite. The
                        // length and word checks below see only the text returned by
                        // GetStringExcludeBrackets and GetPunctuationString.
                        strTitle = ValidCommon.GetStringExcludeBrackets(strTitle);
                        strTitle = ValidCommon.GetPunctuationString(strTitle);

                        // The limit is in bytes under Encoding.Default, not in characters, so a
                        // character outside ASCII can count more than one. With a double-byte code
                        // page, a five-character Chinese title counts 10 and clears the minimum of
                        // 9, while 26 such characters count 52 and exceed the maximum of 50.
                        int titlelen = Encoding.Default.GetByteCount(strTitle);
                        //PC标题建议为 9~50个字符
                        if (titlelen < 9 || titlelen > 50)
                            return ValidCommon.GetValidCommon(901833, aColumn.Name);

                        //通用词规则验证
                        string gcheckTitle = ValidCommon.GeneralSpecialWordValid(strTitle);
                        // A non-empty string from the general word check is appended to the
                        // message for code 901834, so the user sees which words triggered the
                        // failure.
                        if (!string.IsNullOrEmpty(gcheckTitle))
                        {
                            ValidResult result = ValidCommon.GetValidCommon(901834, aColumn.Name);
                            result.Message = string.Format("{0}{1}", result.Message, gcheckTitle);
                            return result;
                        }

                        //标题郁闷词验证
                        ValidResult titlevr = ValidCommon.TitleWildValid(strTitle, aColumn.Name);
                        // TitleWildValid may return null or a result without an error. Only a
                        // result with IsError set stops the checks; a non-error result is dropped.
                        if (titlevr != null && titlevr.IsError)
                            return titlevr;

                        //地区词验证
                        ValidResult titler = ValidCommon.RegionWildValid(strTitle, aColumn.Name);
                        if (titler != null && titler.IsError)
                            return titler;
                        // Reached only when every title rule passed; null is the success value for
                        // this method.
                        return null;
                        #endregion
                    case "description":
                        #region [description]
                        // Unlike the title, the description is not trimmed. A value of only spaces
                        // passes the empty check, and a leading or trailing space keeps a caret at
                        // the edge from matching the StartsWith and EndsWith test below.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                            return ValidCommon.GetValidCommon(901822, aColumn.Name);

                        string strDesc = aValue.ToString();

                        //两个尖角号必须成对出现，否则不允许保存
                        if (strDesc.Contains("^"))
                        {
                            int idex = strDesc.IndexOf('^');
                            if (idex.Equals(strDesc.LastIndexOf('^')))
                                return ValidCommon.GetValidCommon(901841, aColumn.Name);
                        }
                        //PC描述的开始或结束位置不允许输入^
                        if (strDesc.StartsWith("^") || strDesc.EndsWith("^"))
                            return ValidCommon.GetValidCommon(901842, aColumn.Name);

                        //描述郁闷词验证

                        ValidResult descvr = ValidCommon.DescWildValid(strDesc, aColumn.Name);
                        // The word check runs on the raw text before bracket and punctuation
                        // rewriting, the reverse of the title order, so it sees the value exactly
                        // as entered.
                        if (descvr != null && descvr.IsError)
                            return descvr;

                        string rdesc = ValidCommon.GetStringExcludeBrackets(strDesc);
                        rdesc = ValidCommon.GetPunctuationString(rdesc);
                        // The bounds are 9 to 80 bytes under Encoding.Default, measured on the
                        // rewritten text; with a double-byte code page that is at most 40 Chinese
                        // characters.
                        int desclen = Encoding.Default.GetByteCount(rdesc);
                        //PC描述不超过40个字符
                        if (desclen < 9 || desclen > 80)
                            return ValidCommon.GetValidCommon(901843, aColumn.Name);
                        string gcheckDesc = ValidCommon.GeneralSpecialWordValid(rdesc);
                        if (!string.IsNullOrEmpty(gcheckDesc))
                        {
                            ValidResult result = ValidCommon.GetValidCommon(901844, aColumn.Name);
                            result.Message = string.Format("{0}{1}", result.Message, gcheckDesc);
                            return result;
                        }
                        return null;
                        #endregion
                    case "description2":
                        #region [description2]
                        // This field is optional: null or an empty string returns success at once,
                        // so no minimum length applies to a missing value.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                            return null;

                        string strVisiturl = aValue.ToString();
                        //描述郁闷词验证
                        ValidResult visitvr = ValidCommon.DescWildValid(strVisiturl, aColumn.Name);
                        // Unlike the first description, any caret at all is rejected here. That
                        // caret check comes after the word check, so a value that fails both
                        // reports the word-check result.
                        if (visitvr != null && visitvr.IsError)
                            return visitvr;
                        //不能带参数
                        if (strVisiturl.Contains("^"))
                            return ValidCommon.GetValidCommon(901858, aColumn.Name);
                        string rvisit = ValidCommon.GetStringExcludeBrackets(strVisiturl);
                        rvisit = ValidCommon.GetPunctuationString(rvisit);
                        // This is the same 9 to 80 byte window as the first description, measured
                        // after rewriting. A present value under 9 bytes fails with 901851, even
                        // though an empty one passed above.
                        int visitlen = Encoding.Default.GetByteCount(rvisit);
                        //描述不超过40个字符
                        if (visitlen < 9 || visitlen > 80)
                            return ValidCommon.GetValidCommon(901851, aColumn.Name);
                        string gcheckVisit = ValidCommon.GeneralSpecialWordValid(rvisit);
                        if (!string.IsNullOrEmpty(gcheckVisit))
                        {
                            ValidResult result = ValidCommon.GetValidCommon(901852, aColumn.Name);
                            result.Message = string.Format("{0}{1}", result.Message, gcheckVisit);
                            return result;
                        }
                        return null;
                        #endregion
                    case "desturl":
                        #region [desturl]
                        // The value is trimmed before every check, so surrounding spaces do not
                        // affect the scheme or length tests.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            return ValidCommon.GetValidCommon(901823, aColumn.Name);
                        string strShowurl = aValue.ToString().Trim();
                        if (!strShowurl.StartsWith("http://") && !strShowurl.StartsWith("https://"))
                            return ValidCommon.GetValidCommon(90186211, aColumn.Name);
                        // The limit is at most 1024 bytes under Encoding.Default, and an ASCII URL
                        // counts one byte per character.
                        if (Encoding.Default.GetByteCount(strShowurl) > 1024)
                            return ValidCommon.GetValidCommon(901862, aColumn.Name);
                        bool isValid = true;
                        // DomainValid is consulted only when there is an account id. Without one,
                        // isValid stays true and the URL passes on scheme and length alone.
                        if (aAccID != null)
                            isValid = ValidCommon.DomainValid(aAccID.Value, strShowurl, false);
                        if (isValid == false)
                            return ValidCommon.GetValidCommon(901863, aColumn.Name);
                        return null;
                        #endregion
                    case "showurl":
                        #region [showurl]
                        // The display URL is required. Unlike desturl, it needs no http or https
                        // prefix and is capped at 36 bytes.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            return ValidCommon.GetValidCommon(1015007, aColumn.Name);
                        string mstrShowurl = aValue.ToString().Trim();
                        if (Encoding.Default.GetByteCount(mstrShowurl) > 36)
                            return ValidCommon.GetValidCommon(901871, aColumn.Name);
                        bool misValid = true;
                        if (aAccID != null)
                            misValid = ValidCommon.DomainValid(aAccID.Value, mstrShowurl, false);
                        if (misValid == false)
                            return ValidCommon.GetValidCommon(901872, aColumn.Name);
                        return null;
                        #endregion
                    case "mobileurl":
                        #region [mobileurl]
                        // This field is optional: null or empty returns success. The empty test
                        // runs before trimming, so a value of only spaces gets past it, trims to
                        // an empty string and then fails the scheme test with 90186311.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                            return null;
                        string strMobileshowurl = aValue.ToString().Trim();
                        if (!strMobileshowurl.StartsWith("http://") && !strMobileshowurl.StartsWith("https://"))
                            return ValidCommon.GetValidCommon(90186311, aColumn.Name);
                        // The value is capped at 1017 bytes. The over-length result reuses code
                        // 901862 from desturl, so both fields show the same message text.
                        if (Encoding.Default.GetByteCount(strMobileshowurl) > 1017)
                            return ValidCommon.GetValidCommon(901862, aColumn.Name);
                        bool isMobileValid = true;
                        if (aAccID != null)
                            isMobileValid = ValidCommon.DomainValid(aAccID.Value, strMobileshowurl, false);
                        if (isMobileValid == false)
                            return ValidCommon.GetValidCommon(9018631, aColumn.Name);
                        return null;
                        #endregion
                    case "mobileshowurl":
                        #region [mobileshowurl]
                        // This field is optional like mobileurl. Once present, it follows the
                        // showurl rules (a 36-byte cap and an account domain check) under its own
                        // codes.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                            return null;
                        string mstrVisiturl = aValue.ToString().Trim();
                        if (Encoding.Default.GetByteCount(mstrVisiturl) > 36)
                            return ValidCommon.GetValidCommon(9018711, aColumn.Name);
                        bool misVisitValid = true;
                        if (aAccID != null)
                            misVisitValid = ValidCommon.DomainValid(aAccID.Value, mstrVisiturl, false);
                        if (!misVisitValid)
                            return ValidCommon.GetValidCommon(9018721, aColumn.Name);
                        return null;
                        #endregion
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any exception, for example from a ToString override or a ValidCommon call, is
                // logged and turned into null, which callers read the same as a passing value.
                Log.Logger.Error("CanCopyAnalysis", ex);
                return null;
            }
        }
        /// <summary>
        /// 列字典不校验标题与描述
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(DataReaderItem aItem, long? aAccId)
        {
            try
            {
                // Checks six columns in a fixed order and returns the first failure. Title and
                // description get no account id, while the four URL columns pass aAccId for the
                // domain check. The second description is not among them, so it is never checked
                // here.
                ValidResult vr = ValidColumn(IdeaEditor.Title, aItem[IdeaEditor.Title], null);
                if (vr != null)
                    return vr;
                vr = ValidColumn(IdeaEditor.Description1, aItem[IdeaEditor.Description1], null);
                if (vr != null)
                    return vr;
                vr = ValidColumn(IdeaEditor.PcDestinationUrl, aItem[IdeaEditor.PcDestinationUrl], aAccId);
                if (vr != null)
                    return vr;
                vr = ValidColumn(IdeaEditor.PcDisplayUrl, aItem[IdeaEditor.PcDisplayUrl], aAccId);
                if (vr != null)
                    return vr;
                vr = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem[IdeaEditor.MobileDestinationUrl], aAccId);
                if (vr != null)
                    return vr;
                vr = ValidColumn(IdeaEditor.MobileDisplayUrl, aItem[IdeaEditor.MobileDisplayUrl], aAccId);
                if (vr != null)
                    return vr;
                return null;
            }
            catch (Exception ex)
            {
                Log.Logger.Error("CanCopyAnalysis", ex);
                return null;
            }
        }

        #endregion

        #region 单创意实体有效性校验

        /// <summary>
        /// 单列实体有效性校验
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(MIdea aItem, long? aAcc = null)
        {
            try
            {
                // Runs all seven column checks in order and returns the first failure. aAcc is not
                // forwarded, so the URL cases receive a null account and DomainValid is never
                // called from this overload.
                ValidResult vr = ValidColumn(IdeaEditor.Title, aItem.IdeaTitle);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.Description1, aItem.Desc1);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.Description2, aItem.Desc2);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.PcDestinationUrl, aItem.VisitUrl);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.PcDisplayUrl, aItem.ShowUrl);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem.MobileVisitUrl);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.MobileDisplayUrl, aItem.MobileShowUrl);
                if (vr != null)
                    return vr;
                return null;
            }
            catch (Exception ex)
            {
                Log.Logger.Error("CanCopyAnalysis", ex);
                return null;
            }
        }
        /// <summary>
        /// Runs the same seven checks in the same first-failure order as the MIdea overload,
        /// reading from the batch-add model. Here aAcc is forwarded to the four URL checks, so
        /// their domains are checked whenever an account is given.
        /// </summary>
        public static ValidResult ValidModel(Model.IdeaBatchAddModel aItem, long? aAcc = null)
        {
            try
            {
                ValidResult vr = ValidColumn(IdeaEditor.Title, aItem.Title);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.Description1, aItem.Description1);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.Description2, aItem.Description2);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.PcDestinationUrl, aItem.PcDestinationUrl,aAcc);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.PcDisplayUrl, aItem.PcDisplayUrl,aAcc);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem.MobileDestinationUrl,aAcc);
                if (vr != null)
                    return vr;

                vr = ValidColumn(IdeaEditor.MobileDisplayUrl, aItem.MobileDisplayUrl,aAcc);
                if (vr != null)
                    return vr;
                return null;
            }
            catch (Exception ex)
            {
                Log.Logger.Error("CanCopyAnalysis", ex);
                return null;
            }
        }

        #endregion

        #region 有效性校验

        /// <summary>
        /// Unlike the overloads above, this one checks every column and collects each failure, so
        /// one call can report several problems. A fully valid row yields an empty list, not null,
        /// and the second description is not checked.
        /// </summary>
        public static List<ValidResult> ValidModel(DataReaderItem aItem, long aAccId,CustomContent aContent=null)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();
                ValidResult vr = ValidColumn(IdeaEditor.Title, aItem[IdeaEditor.Title]);
                if (vr != null)
                    results.Add(vr);
                vr = ValidColumn(IdeaEditor.Description1, aItem[IdeaEditor.Description1]);
                if (vr != null)
                    results.Add(vr);
                // The cast throws if the stored value is not a string, and the catch below turns
                // that into a null return. When aContent is supplied, its PcUrl replaces the row's
                // value whatever it holds.
                string pcurl = (string)aItem[IdeaEditor.PcDestinationUrl];
                if(aContent!=null)
                    pcurl = aContent.PcUrl;
                vr = ValidColumn(IdeaEditor.PcDestinationUrl, pcurl, aAccId);
                if (vr != null)
                    results.Add(vr);
                vr = ValidColumn(IdeaEditor.PcDisplayUrl, aItem[IdeaEditor.PcDisplayUrl], aAccId);
                if (vr != null)
                    results.Add(vr);

                // The mobile destination URL follows the same rule: aContent.MobileUrl wins
                // whenever aContent is not null.
                string muUrl = (string)aItem[IdeaEditor.MobileDestinationUrl];
                if(aContent!=null)
                    muUrl = aContent.MobileUrl;
                vr = ValidColumn(IdeaEditor.MobileDestinationUrl, muUrl, aAccId);
                if (vr != null)
                    results.Add(vr);
                vr = ValidColumn(IdeaEditor.MobileDisplayUrl, aItem[IdeaEditor.MobileDisplayUrl], aAccId);
                if (vr != null)
                    results.Add(vr);
                return results;
            }
            catch (Exception ex)
            {
                // On an exception this returns null, unlike the empty list of a clean run, so
                // callers can tell an aborted check from a passing one.
                Log.Logger.Error("CanCopyAnalysis", ex);
                return null;
            }
        }

        /*
         * all and all grid  CSV导入有效性校验
         * 
         * category and category grid  CSV导入有效性校验
         * 
         * Account and Account grid Account CSV导入有效性校验
         */
        /// <summary>
        /// 创意导入有所性校验
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aPackage"></param>
        /// <returns></returns>
        public static List<ValidResult> CsvImportValid(
			MIdea aItem,List<Prilarix.Editor.SogouSEM.ImportExport.Import.ImportDataModel> aPackage,long aAccId)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();
                // Only columns present in the package are checked. The package entries choose the
                // columns, but the values come from aItem, not from the entries. A column listed
                // twice is checked twice and can add the same failure twice, and unknown names are
                // skipped.
                foreach (ImportDataModel model in aPackage)
                {
                    switch (model.Column.Name)
                    {
                        case "title":
                            ValidResult vr = ValidColumn(IdeaEditor.Title, aItem.IdeaTitle);
                            if (vr != null)
                                results.Add(vr);
                            break;
                        case "description":
                            vr = ValidColumn(IdeaEditor.Description1, aItem.Desc1);
                            if (vr != null)
                                results.Add(vr);
                            break;
                        case "description2":
                            vr = ValidColumn(IdeaEditor.Description2, aItem.Desc2);
                            if (vr != null)
                                results.Add(vr);
                            break;
                        case "desturl":
                            // The URL cases pass aAccId so their domains are checked against that
                            // account; the three text cases do not use it.
                            vr = ValidColumn(IdeaEditor.PcDestinationUrl, aItem.VisitUrl, aAccId);
                            if (vr != null)
                                results.Add(vr);
                            break;
                        case "showurl":
                            vr = ValidColumn(IdeaEditor.PcDisplayUrl, aItem.ShowUrl, aAccId);
                            if (vr != null)
                                results.Add(vr);
                            break;
                        case "mobileurl":
                            vr = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem.MobileVisitUrl, aAccId);
                            if (vr != null)
                                results.Add(vr);
                            break;
                        case "mobileshowurl":
                            vr = ValidColumn(IdeaEditor.MobileDisplayUrl, aItem.MobileShowUrl, aAccId);
                            if (vr != null)
                                results.Add(vr);
                            break;
                    }
                }
                // An empty list means every listed column passed.
                return results;
            }
            catch (Exception ex)
            {
                Log.Logger.Error("CanCopyAnalysis", ex);
                return null; 
            }
        }

        /// <summary>
        /// 列字典
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic, long? aAcc = null)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();
                // Each key is checked with its own value through the Name switch, so a key whose
                // Name matches no case adds nothing. All failures are kept, in the dictionary's
                // enumeration order.
                foreach (Column key in aDic.Keys)
                {
                    ValidResult vr = ValidColumn(key, aDic[key], aAcc);
                    if (vr != null)
                        results.Add(vr);
                }
                // An all-valid dictionary returns null rather than an empty list, the reverse of
                // the list-returning ValidModel, so callers must test for null before counting.
                if (results.Count == 0)
                    return null;
                return results;
            }
            catch (Exception ex)
            {
                // The exception is logged under a different message from the other methods. Null
                // is returned as for a clean result, so an exception here cannot be told apart
                // from success.
                Log.Logger.Error("连接超时", ex);
                return null;
            }
            
        }

        #endregion
    }
}
