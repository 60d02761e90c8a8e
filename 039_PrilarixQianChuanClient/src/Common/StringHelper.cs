/*
 * Static string helpers: replacing a single occurrence, stripping characters that match a fixed
 * pattern, making a name unique with a counter, and checking a string for fixed leading prefixes.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Prilarix.QianChuan.Client.Common
{
	public class StringHelper
	{
		/// <summary>
		/// aFind must occur in aSource; when IndexOf returns -1, Remove throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string ReplaceFirstOccurrence(string aSource, string aFind, string aReplace)
		{
			int index = aSource.IndexOf(aFind);
			string text = aSource.Remove(index, aFind.Length);
			return text.Insert(index, aReplace);
		}

		public static string ReplaceLastOccurrence(string aSource, string aFind, string aReplace)
		{
			int index = aSource.LastIndexOf(aFind);
			string text = aSource.Remove(index, aFind.Length);
			return text.Insert(index, aReplace);
		}

		public static string ReplaceSpecialChar(string aText)
		{
			if (string.IsNullOrEmpty(aText))
			{
				return aText;
			}
			aText = aText.Trim();
			// Trims first, then deletes every match of a fixed regular expression.
			return Regex.Replace(aText, StringEncrypt.DecryptSuperSimple(49942), "");
		}

		/// <summary>
		/// While the candidate is already in sources, the loop tries counters 1, 2 and so on,
		/// building aName plus a counter suffix plus aExt, and returns the first candidate not in
		/// sources. Any exception, such as null sources, is logged and aName is returned unchanged.
		/// </summary>
		public static string NameAttachNum(List<string> sources, string aName, string aExt = "")
		{
			try
			{
				int i = 1;
				string text = string.Format(StringEncrypt.DecryptSuperSimple(49414), aName, aExt);
				while (sources.Contains(text))
				{
					string previousSuffix = StringEncrypt.DecryptSuperSimple(5276) + (i - 1) + StringEncrypt.DecryptSuperSimple(5282);
					if (text.EndsWith(previousSuffix))
					{
						text = text.Substring(0, text.Length - previousSuffix.Length);
					}
					string suffix = StringEncrypt.DecryptSuperSimple(5276) + i + StringEncrypt.DecryptSuperSimple(5282);
					if (text.EndsWith(suffix))
					{
						text = text.Substring(0, text.Length - suffix.Length);
					}
					else
					{
						text = aName + suffix + aExt;
					}
					i++;
				}
				return text;
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(49456), ex);
				return aName;
			}
		}

		public static bool IsHttpHeader(string str)
		{
			// Null or empty input is never treated as a header.
			if (string.IsNullOrEmpty(str))
			{
				return false;
			}
			return str.StartsWith(StringEncrypt.DecryptSuperSimple(49950)) || str.StartsWith(StringEncrypt.DecryptSuperSimple(49968)) || str.StartsWith(StringEncrypt.DecryptSuperSimple(49988));
		}
	}
}
