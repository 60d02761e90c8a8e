/*
 * Validates individual creative fields, such as titles, descriptions and several kinds of URL, and
 * turns the failures for a whole set of fields into JSON. ValidColumn picks a rule set by the
 * column's lowercased name and returns the first failed check as a ValidResult, or null when the
 * value passes or the name has no rule. The two ValidColumns overloads run ValidColumn over each
 * dictionary entry and collect the non-null results. They return an empty string when nothing
 * failed, otherwise the serialized list of column names and error codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
  public class SEMImgLinkValid
  {
    /// <summary>
    /// 验证一个列的正确性
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ValidResult ValidColumn(Data.V3.Column aColumn, object aValue, long? aAccID = null)
    {
      // Any exception from the checks, including aAccID.Value on a null aAccID in the URL cases
      // below, is caught, logged, and turns into null, the same result as a pass.
      try
      {
        var n = aColumn.Name;
        // Matching is case-insensitive because of ToLower, but error results carry n with its
        // original casing. Names not listed fall through to the final null.
        switch (n.ToLower())
        {
          case "title1":
            {
              if (ValidCommon.IsNullOrEmpty(MyConvert.ToString(aValue)))
                return ValidCommon.GetValidCommon(909314, n);
            }
            break;
          case "title":
            {
              #region title

              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909310, n);
              // Checks run in a fixed order and the first non-null result with IsError returns at
              // once, so a title reports at most one failure.
              ValidResult aValidResult = ValidCommon.TitleWildValid(obj, n);
              if ((aValidResult != null) && (aValidResult.IsError))
              {
                return aValidResult;
              }

              ValidResult validResult1 = ValidCommon.TitleRegionWildValid(obj, n);
              if ((validResult1 != null) && (validResult1.IsError))
              {
                return validResult1;
              }

              // The length rule applies only to the text left after removing region, bracket and
              // punctuation parts, so those parts never count toward the limit.
              var str = ValidCommon.GetStringExcludeRegion(obj);
              str = ValidCommon.GetStringExcludeBrackets(str);
              str = ValidCommon.GetPunctuationString(str);

              // Length here means bytes under Encoding.Default, so the count depends on the
              // platform's default encoding. For example, 20 ASCII letters are 20 bytes and pass
              // the inclusive 16 to 32 range, while 10 or 40 fail with 909311.
              var num = System.Text.Encoding.Default.GetByteCount(str);
              if (num >= 16 && num <= 32)
                break;

              return ValidCommon.GetValidCommon(909311, aColumn.Name);
              #endregion
            }
          case "desc":
            {
              #region desc

              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909312, n);
              var validResult2 = ValidCommon.DescWildValid(obj, n);
              if ((validResult2 != null) && (validResult2.IsError))
              {
                return validResult2;
              }

              var validResult3 = ValidCommon.DescRegionWildValid(obj, n);
              if ((validResult3 != null) && (validResult3.IsError))
              {
                return validResult3;
              }

              var str = ValidCommon.GetStringExcludeRegion(obj);
              str = ValidCommon.GetStringExcludeBrackets(str);
              str = ValidCommon.GetPunctuationString(str);

              // Same byte-count rule as the title, with an inclusive range of 16 to 136. For
              // example, 100 ASCII characters pass and 137 fail with 909313.
              var num = System.Text.Encoding.Default.GetByteCount(str);
              if (num >= 16 && num <= 136)
                break;
              return ValidCommon.GetValidCommon(909313, aColumn.Name);
              #endregion
            }
          case "title_url":
            {
              #region title_url

              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909315, n);
              // Uses GetLength rather than a byte count. A length of 16 still passes, 17 fails.
              if (ValidCommon.GetLength(obj) <= 16)
                break;
              return ValidCommon.GetValidCommon(909316, n);
              #endregion
            }
          case "desc_url":
            {
              #region desc_url

              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909324, n);
              if (ValidCommon.GetLength(obj) > 1024)
                return ValidCommon.GetValidCommon(909325, n);
              if (!ValidCommon.CheckURLHttpHeader(obj))
                return ValidCommon.GetValidCommon(909326, n);
              // The third argument is false here and in the other http-header cases, and true only
              // for urlpc.
              if (ValidCommon.DomainValid(aAccID.Value, obj, false))
                break;
              return ValidCommon.GetValidCommon(909327, n);
              #endregion
            }
          case "phone_url":
            {
              #region phone_url

              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909317, n);
              if (ValidCommon.GetLength(obj) <= 16)
                break;
              return ValidCommon.GetValidCommon(909323, n);
              #endregion
            }
          case "phoneurl":
            {
              #region phoneurl

              // Although its name is close to phone_url, this case applies the URL rules instead
              // of the short length rule: at most 1024, then header check, then domain check, each
              // with its own code.
              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909328, n);
              if (ValidCommon.GetLength(obj) > 1024)
                return ValidCommon.GetValidCommon(909329, n);
              if (!ValidCommon.CheckURLHttpHeader(obj))
                return ValidCommon.GetValidCommon(909330, n);
              if (ValidCommon.DomainValid(aAccID.Value, obj, false))
                break;
              return ValidCommon.GetValidCommon(909331, n);
              #endregion
            }
          case "urlpc":
            {
              #region urlpc

              var obj = MyConvert.ToString(aValue);

              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909315, n);

              // This case reuses the empty and too-long codes of title_url, but its limit is a
              // length of 36.
              if (ValidCommon.GetLength(obj) > 36)
                return ValidCommon.GetValidCommon(909316, n);

              if (obj.ToLower().StartsWith("file://") || obj.ToLower().StartsWith("\\\\"))
                return ValidCommon.GetValidCommon(9020024, n);

              if (ValidCommon.DomainValid(aAccID.Value, obj, true))
                break;
              return ValidCommon.GetValidCommon(9020019, n);
              #endregion
            }
          case "url":
            {
              #region url

              var obj = MyConvert.ToString(aValue);
              if (ValidCommon.IsNullOrEmpty(obj))
                return ValidCommon.GetValidCommon(909317, n);
              if (ValidCommon.GetLength(obj) > 1024)
                return ValidCommon.GetValidCommon(9020011, n);
              if (!ValidCommon.CheckURLHttpHeader(obj))
                return ValidCommon.GetValidCommon(9020007, n);
              // Same effect as the other URL cases, written as a negated check before break.
              if (!ValidCommon.DomainValid(aAccID.Value, obj, false))
                return ValidCommon.GetValidCommon(9020020, n);
              break;
              #endregion
            }
        }
        return null;
      }
      catch (Exception ex)
      {
        AppLogger.Logger.Error("验证单列错误", ex);
        return null;
      }
    }
    /// <summary>
    /// 按字典验证所有的列
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ValidColumns(Dictionary<Data.V3.SqlColumn, object> aDic, long aAccID)
    {
      // Only null is tested, not IsError, so every non-null result from ValidColumn becomes an
      // entry. Because ValidColumn stops at the first failure, each column yields at most one
      // entry, in dictionary enumeration order.
      List<LocalStatusModel> list = new List<LocalStatusModel>();
      foreach (var keyValue in aDic)
      {
        var k = keyValue.Key;
        var v = keyValue.Value;
        // SqlColumn keys are checked through their Column, so both overloads apply the same rules.
        var temp = SEMImgLinkValid.ValidColumn(k.Column, v, aAccID);
        if (temp != null)
        {
          list.Add(new LocalStatusModel { ColumnName = temp.ColumnName, ErrorCode = temp.ErrorCode });
        }
      }
      if (list.Count == 0)
      {
        // Callers get an empty string, not an empty JSON array, when every column passes.
        return "";
      }
      return MyJson.SerializeObject(list, "");
    }
    #region 创意验证
    /// <summary>
    /// 按字典验证所有的列
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ValidColumns(Dictionary<Data.V3.Column, object> aDic, long aAccID)
    {
      List<LocalStatusModel> list = new List<LocalStatusModel>();
      foreach (var keyValue in aDic)
      {
        var k = keyValue.Key;
        var v = keyValue.Value;
        // Same loop as the SqlColumn overload, except the key is already the Column to check.
        var temp = SEMImgLinkValid.ValidColumn(k, v, aAccID);
        if (temp != null)
        {
          list.Add(new LocalStatusModel { ColumnName = temp.ColumnName, ErrorCode = temp.ErrorCode });
        }
      }
      if (list.Count == 0)
      {
        return "";
      }
      return MyJson.SerializeObject(list, "");
    } 
    #endregion

  }
}
