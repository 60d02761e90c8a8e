/*
 * Static string helpers: null defaulting, replacing the first or last match, stripping ASCII and
 * full-width punctuation, an ASCII letter-or-digit test, a free "name(n)" variant checked against
 * a list, an http/https prefix test, and a width count. Only NameAttachNum catches exceptions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Prilarix.KuaiShou.Client
{
	  public static class StringHelper
	  {
		    // ModuleCustomIdeaContentBatch's log texts: no value shown, each the text its use says (a choice).
		    public const string Const_Error_Load = "加载素材异常";
		    public const string Const_Error_SelectMaterial = "选择素材异常";
		    public const string Const_Error_Remove = "移除素材异常";
		    public const string Const_Error_Upload = "上传素材异常";

		    /// <summary>
		    /// The text, or aDefault when it is null (the report rows read their name fields with it).
		    /// </summary>
		    public static string AsString(this string aText, string aDefault)
		    {
			      return aText ?? aDefault;
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static string ReplaceFirstOccurrence(string aSource, string aFind, string aReplace)
		    {
			      // aFind must occur in aSource, because a miss gives -1 and Remove throws.
			      // ("a-b-c", "-", "+") gives "a+b-c" here and "a-b+c" from the Last variant.
			      int num = aSource.IndexOf(aFind);
			      return aSource.Remove(num, aFind.Length).Insert(num, aReplace);
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static string ReplaceLastOccurrence(string aSource, string aFind, string aReplace)
		    {
			      int num = aSource.LastIndexOf(aFind);
			      return aSource.Remove(num, aFind.Length).Insert(num, aReplace);
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static string ReplaceSpecialChar(this string aText)
		    {
			      if (string.IsNullOrEmpty(aText))
			      {
				        return aText;
			      }
			      aText = aText.Trim();
			      // Trimming comes first. Inner spaces, ASCII '-', '"' and '\' are not in the
			      // class, so " a_b-c! " becomes "ab-c".
			      return Regex.Replace(aText, "[`~!@#$%^&*()_+=|{}':;',\\[\\].<>/?~！@#￥%……&*（）——+|{}【】‘；：”“’。，、？¥]", "");
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static bool IsOnlyLetterOrNumber(this string aText)
		    {
			      // An empty string fails the + quantifier, and a null text makes Regex.IsMatch
			      // throw.
			      return Regex.IsMatch(aText, "^[A-Za-z0-9]+$");
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static string NameAttachNum(this List<string> sources, string aName, string aExt = "")
		    {
			      string result;
			      try
			      {
				        int num = 1;
				        string text = string.Format("{0}{1}", aName, aExt);
				        // Each pass strips aExt and the "(num-1)" suffix, then appends "(num)".
				        // For sources {"a.mp4","a(1).mp4"}, the name "a" with ".mp4" goes "a.mp4"
				        // → "a(1).mp4" → "a(2).mp4". A taken "b(1)" ends as "b(2)".
				        while (sources.Contains(text))
				        {
					          if (!string.IsNullOrEmpty(aExt) && text.EndsWith(aExt))
					          {
						            text = text.Substring(0, text.Length - aExt.Length);
					          }
					          string text2 = "(" + (num - 1).ToString() + ")";
					          if (text.EndsWith(text2))
					          {
						            text = text.Substring(0, text.Length - text2.Length);
					          }
					          string text3 = "(" + num.ToString() + ")";
					          if (text.EndsWith(text3))
					          {
						            text = text + aExt;
					          }
					          else
					          {
						            text = text + text3 + aExt;
					          }
					          num++;
				        }
				        result = text;
			      }
			      catch (Exception ex)
			      {
				        Program.logger.Error("命名+1出错", ex);
				        // On any exception, such as a null sources list, the name is returned
				        // unchanged.
				        result = aName;
			      }
			      return result;
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static bool IsHttpHeader(string str)
		    {
			      return !string.IsNullOrEmpty(str) && (str.StartsWith("http://") || str.StartsWith("https://"));
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static double GetCount(this string str)
		    {
			      double num = 0.0;
			      string text = str;
			      for (int i = 0; i < text.Length; i++)
			      {
				        // 'ÿ' is U+00FF, so characters above Latin-1 count 1 and the rest 0.5.
				        // "ab中" gives 2.0, and a null str throws.
				        if (text[i] > 'ÿ')
				        {
					          num += 1.0;
				        }
				        else
				        {
					          num += 0.5;
				        }
			      }
			      return num;
		    }
	  }
}
