/*
 * Validates column values of a SEM sub-chain record against per-column format rules and reports
 * failures as error codes. ValidColumn picks a rule set by the lower-cased column name and runs
 * its checks in order. It returns the first failing ValidResult built by
 * ValidCommon.GetValidCommon, or null when the value passes, when the column has no rules, or when
 * a check throws. The two ValidColumns overloads run ValidColumn over a dictionary of columns and
 * values for one account. They turn the failures into a JSON list of column names and error codes,
 * or an empty string if none failed.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Holds only static methods and no state, so its methods can be called in any order.
    /// </summary>
    public class SEMSubChainValid
    {
        //检查列数据内容是否满足定义的数据格式
        public static ValidResult ValidColumn(Column aColumn, Object rData,long? aAccID=  null)
        {
            // A null account id is converted with 0 passed as the fallback; the id is only used by
            // the DomainValid checks on host and URL columns.
            long CurAccID = MyConvert.ToLong(aAccID, 0);
            string ColumnName = aColumn.Name;
            // Rules compare text, so every case below sees the string form of rData rather than
            // its original type.
            string Data = MyConvert.ToString(rData);          
            string Data2;
            int Data3;            
            try
            {
                // Matching on the lower-cased name makes column names case-insensitive; a null
                // Name throws here and lands in the catch, which returns null just like a pass.
                switch (aColumn.Name.ToLower())
                {
                    //创意推广主标题
                    case "adtitle":
                        // Emptiness is checked first, so the wildcard helpers and the length test
                        // never receive an empty title.
                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909241, ColumnName);

                        Data2 = Data;

                        // A wildcard check may return null, meaning nothing to report; a non-null
                        // result only stops validation when IsError is set, otherwise checking
                        // continues.
                        ValidResult ValidModel = ValidCommon.TitleWildValid(Data2, aColumn.Name);
                        if (ValidModel != null)
                            if (ValidModel.IsError)
                                return ValidModel;

                        ValidResult ValidModel2 = ValidCommon.TitleRegionWildValid(Data2, aColumn.Name);
                        if (ValidModel2 != null)
                            if (ValidModel2.IsError)
                                return ValidModel2;

                        // The length limit below applies to the text after these three ValidCommon
                        // transformations, not to the raw input, so whatever they remove does not
                        // count toward it.
                        Data2 = ValidCommon.GetStringExcludeRegion(Data2); //去除方括号，圆括号，尖括号内容
                        Data2 = ValidCommon.GetStringExcludeBrackets(Data2);
                        Data2 = ValidCommon.GetPunctuationString(Data2);                   
                                                  
                        Data3 = ValidCommon.GetLength(Data2);               
                        // Inclusive range 16 to 70: a measured length of 15 or 71 returns 909243,
                        // while 16 and 70 pass.
                        if (Data3 > 70 || Data3 < 16)
                            return ValidCommon.GetValidCommon(909243, ColumnName);

                        break;

           

                    //一手标题
                    case "firststagetitle":
                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909242, ColumnName);

                        Data2 = Data;

                        // Uses the description variants of the wildcard and region checks rather
                        // than the title ones used for adtitle; again, only a result flagged
                        // IsError stops checking.
                        ValidResult ValidModel3 = ValidCommon.DescWildValid(Data2, aColumn.Name);
                        if (ValidModel3 != null)
                            if (ValidModel3.IsError)
                                return ValidModel3;

                        ValidResult ValidModel4 = ValidCommon.DescRegionWildValid(Data2, aColumn.Name);
                        if (ValidModel4 != null)
                            if (ValidModel4.IsError)
                                return ValidModel4;                   //检测区域词

                        Data2 = ValidCommon.GetStringExcludeRegion(Data2);    //去除方括号，圆括号，尖括号内容
                        Data2 = ValidCommon.GetStringExcludeBrackets(Data2);
                        Data2 = ValidCommon.GetPunctuationString(Data2);
                        Data3 = ValidCommon.GetLength(Data2);   
                        // Same transformed-length test as the main title but with a wider
                        // inclusive range of 16 to 136.
                        if (Data3 > 136 || Data3 < 16)
                            return ValidCommon.GetValidCommon(909244, ColumnName);

                        break;




                    //离线URLHost
                    case "externaloffhost":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909245, ColumnName);

                        // The host limit is 36 measured units, far below the 1024 allowed for full
                        // URLs.
                        if (ValidCommon.GetLength(Data) > 36)
                            return ValidCommon.GetValidCommon(909247, ColumnName);

                        if (Data.ToLower().StartsWith("http://") || Data.ToLower().StartsWith("https://"))
                            return ValidCommon.GetValidCommon(9020024, ColumnName);

                        // Passes true as the third argument, while the URL columns pass false, so
                        // host and URL values go through DomainValid differently for the same
                        // account.
                        if (ValidCommon.DomainValid(CurAccID, Data, true) == false)
                            return ValidCommon.GetValidCommon(9020019, ColumnName);

                        break;




                    //一手URL
                    case "externalurl":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909246, ColumnName);

                        if (ValidCommon.GetLength(Data) > 1024)
                            return ValidCommon.GetValidCommon(909248, ColumnName);

                        // Unlike the host case, the value must pass CheckURLHttpHeader before its
                        // domain is checked.
                        if (ValidCommon.CheckURLHttpHeader(Data) == false)
                            return ValidCommon.GetValidCommon(9020007, ColumnName);

                        if (ValidCommon.DomainValid(CurAccID, Data, false) == false)
                            return ValidCommon.GetValidCommon(9020020, ColumnName);

                        break;


                    //图片广告图片ID
                    case "courseimage":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909249, ColumnName);

                        Data3 = ValidCommon.GetLength(Data);
                        // Accepts a raw length of 4 through 8; ids and descriptions are measured
                        // without any transformation.
                        if (Data3 > 8 || Data3 < 4)
                            return ValidCommon.GetValidCommon(909305, ColumnName);


                        break;

                    //图片描述
                    case "descriptioncn":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909250, ColumnName);

                        Data3 = ValidCommon.GetLength(Data);
                        if (Data3 > 48 || Data3 < 12)
                            return ValidCommon.GetValidCommon(909306, ColumnName);

                        break;




                    //视频页Host
                    case "huichuanvideohost":

                        // The video and landing page host columns share the same empty, length and
                        // header codes and differ only in the domain error code, 909251, 909252 or
                        // 909253.
                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909307, ColumnName);

                        if (ValidCommon.GetLength(Data) > 1024)
                            return ValidCommon.GetValidCommon(909308, ColumnName);

                        if (ValidCommon.CheckURLHttpHeader(Data) == false)
                            return ValidCommon.GetValidCommon(909309, ColumnName);

                        if (ValidCommon.DomainValid(CurAccID, Data, false) == false)
                            return ValidCommon.GetValidCommon(909251, ColumnName);

                        break;




                    //视频页ID
                    case "huichuanvideoid":

                        // Video and landing page ids reuse the image id codes 909249 and 909305,
                        // so the code alone does not identify the column; the column name passed
                        // with it does.
                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909249, ColumnName);

                        Data3 = ValidCommon.GetLength(Data);
                        if (Data3 > 8 || Data3 < 4)
                            return ValidCommon.GetValidCommon(909305, ColumnName);

                        break;


                    //视频页描述
                    case "videodesc":

                        // Same 12 to 48 inclusive rule and codes as the image description.
                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909250, ColumnName);

                        Data3 = ValidCommon.GetLength(Data);
                        if (Data3 > 48 || Data3 < 12)
                            return ValidCommon.GetValidCommon(909306, ColumnName);

                        break;


                    //落地页host
                    case "fullvideohost":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909307, ColumnName);

                        if (ValidCommon.GetLength(Data) > 1024)
                            return ValidCommon.GetValidCommon(909308, ColumnName);

                        if (ValidCommon.CheckURLHttpHeader(Data) == false)
                            return ValidCommon.GetValidCommon(909309, ColumnName);

                        if (ValidCommon.DomainValid(CurAccID, Data, false) == false)
                            return ValidCommon.GetValidCommon(909252, ColumnName);

                        break;



                    //落地页ID
                    case "fullvideoid":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909249, ColumnName);

                        Data3 = ValidCommon.GetLength(Data);
                        if (Data3 > 8 || Data3 < 4)
                            return ValidCommon.GetValidCommon(909305, ColumnName);


                        break;



                    //落地页描述
                    case "fullviewdesc":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909250, ColumnName);

                        Data3 = ValidCommon.GetLength(Data);
                        if (Data3 > 48 || Data3 < 12)
                            return ValidCommon.GetValidCommon(909306, ColumnName);

                        break;



                    //移动落地页HOST
                    case "fullviewhost":

                        if (ValidCommon.IsNullOrEmpty(Data))
                            return ValidCommon.GetValidCommon(909307, ColumnName);

                        if (ValidCommon.GetLength(Data) > 1024)
                            return ValidCommon.GetValidCommon(909308, ColumnName);

                        if (ValidCommon.CheckURLHttpHeader(Data) == false)
                            return ValidCommon.GetValidCommon(909309, ColumnName);

                        if (ValidCommon.DomainValid(CurAccID, Data, false) == false)
                            return ValidCommon.GetValidCommon(909253, ColumnName);

                        break;


                    // Columns without a case are not validated and count as passing.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its full text and control falls through to return
                // null, so to callers a check that threw looks the same as a valid value.
                AppLogger.Logger.Error("ValidColumn:" + ex.ToString());
            }
            // Null means no error; every failure returns early from its case with a result.
            return null;
        }


        //检查多列数据内容是否满足定义的数据格式
        public static string ValidColumns(Dictionary<SqlColumn, Object> aDic,long aAccID)
        {
            // Each column contributes at most one entry, because ValidColumn stops at its first
            // failure; entries follow the dictionary's enumeration order.
            List<LocalStatusModel> Result = new List<LocalStatusModel>();

            foreach (var Child in aDic)
            {
                // Unwraps the Column from each SqlColumn key, so this overload applies exactly the
                // same rules as the Column-keyed one.
                ValidResult Valid = ValidColumn(Child.Key.Column, Child.Value, aAccID);
                if (Valid != null)
                {
                    Result.Add(new LocalStatusModel()
                    {
                        ColumnName = Valid.ColumnName,
                        ErrorCode = Valid.ErrorCode
                    });
                }
                    
            }

            // An empty string, not an empty JSON array, signals that all columns passed, so
            // callers should test for empty text.
            if (Result.Count == 0)
                return "";

            return MyJson.SerializeObject(Result);

        }

        /// <summary>
        /// Same aggregation as the overload above, for callers that already hold Column keys.
        /// </summary>
        public static string ValidColumns(Dictionary<Column, Object> aDic, long aAccID)
        {
            List<LocalStatusModel> Result = new List<LocalStatusModel>();

            foreach (var Child in aDic)
            {
                ValidResult Valid = ValidColumn(Child.Key, Child.Value, aAccID);
                if (Valid != null)
                {
                    Result.Add(new LocalStatusModel()
                    {
                        ColumnName = Valid.ColumnName,
                        ErrorCode = Valid.ErrorCode
                    });
                }

            }

            if (Result.Count == 0)
                return "";

            return MyJson.SerializeObject(Result);

        }
    }
}
