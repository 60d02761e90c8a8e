/*
 * Validates and reads import CSV files for plan, group, keyword and creative data, and merges
 * imported values with rows already stored. Check and GetSplitChar each read only the file's first
 * line. They use the encoding FileHelper detects: Check tests that the file is readable and has
 * the right header, and GetSplitChar picks tab or comma. GetUpdateParameter builds update
 * parameters for changed columns only, using CheckParameter. The error helpers merge per-column
 * error lists kept as JSON. The static column and name lists are filled once by the static
 * constructor and are shared, mutable state for every caller.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
	public class CsvImportHelper
	{
		/// <summary>
		/// Values that count as "no errors" for ConvertLocalErrors and CheckErrors: empty, null, or
		/// the literal marker string.
		/// </summary>
		private static List<string> mEmptyErrorSources;

		/// <summary>
		/// Plan negative-word column names, in the same order as the editor's negative and
		/// exact-negative columns.
		/// </summary>
		public static List<string> mPlanNegativeNames;

		public static List<string> mGroupNegativeNames;

		/// <summary>
		/// Columns that are matched or merged when a plan row already exists.
		/// </summary>
		public static List<SqlColumn> PlanExistColumns;

		public static List<SqlColumn> GroupExistColumns;

		public static List<SqlColumn> KeywordExistColumns;

		public static List<SqlColumn> IdeaExistColumns;

		static CsvImportHelper()
		{
			mEmptyErrorSources = new List<string> { string.Empty, null, "EMPTY_ERROR_SOURCE" };
			mPlanNegativeNames = new List<string> { Prilarix.Data.V3.Sem.PlanEditor.NegativeWords.Name, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords.Name };
			mGroupNegativeNames = new List<string> { Prilarix.Data.V3.Sem.GroupEditor.NegativeWords.Name, Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords.Name };
			PlanExistColumns = new List<SqlColumn>
			{
				Prilarix.Data.V3.Sem.PlanEditor.PlanName,
				Prilarix.Data.V3.Sem.PlanEditor.BidPrefer,
				Prilarix.Data.V3.Sem.PlanEditor.NegativeWords,
				Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords,
				Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount,
				Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount
			};
			GroupExistColumns = new List<SqlColumn>
			{
				Prilarix.Data.V3.Sem.GroupList.PlanId,
				Prilarix.Data.V3.Sem.GroupEditor.GroupName,
				Prilarix.Data.V3.Sem.GroupEditor.NegativeWords,
				Prilarix.Data.V3.Sem.GroupEditor.NegativeWordsCount,
				Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords,
				Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWordsCount
			};
			// Keyword and creative rows have no such columns, so these lists stay empty unless a
			// caller adds to them.
			KeywordExistColumns = new List<SqlColumn>();
			IdeaExistColumns = new List<SqlColumn>();
		}

		/// <summary>
		/// Returns an empty string when the file passes; otherwise it returns a message fragment,
		/// or the exception message if anything unexpected throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string Check(string aFilePath)
		{
			try
			{
				if (string.IsNullOrEmpty(aFilePath) || !File.Exists(aFilePath))
				{
					return ("表格为空或不存在，请");
				}
				Encoding text;
				try
				{
					// The empty block only opens the file for reading, so a locked or unreadable
					// file is reported here with the exception text.
					using (FileStream fileStream = new FileStream(aFilePath, FileMode.Open, FileAccess.Read))
					{
					}
				}
				catch (Exception ex)
				{
                    var a = "，请" + ex.Message;
					return a;
				}
				 // Detects the encoding once and reuses it to read the header line, so multi-byte
				 // headers compare correctly against the Chinese column names.
				 text = FileHelper.GetFileType(aFilePath);
				 string text2 = "";
				using (StreamReader streamReader = new StreamReader(aFilePath, text))
				{
					text2 = streamReader.ReadLine();
				}
				if (string.IsNullOrEmpty(text2))
				{
					return ("表格中没有数据，请");
				}
				// The first line passes if it names the plan column or the group column.
				if (!text2.Contains("计划"))
				{
					if (!text2.Contains("分组"))
					{
						return ("没有找到计划列，请");
					}
				}
				return "";
			}
			catch (Exception ex2)
			{
				MyLog.Error(ex2);
				return ex2.Message;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<string> Header(string aFilePath)
		{
			// Reads the header with the same encoding and delimiter detection used elsewhere, then
			// drops the account-name column if it is present.
			List<string> header = CsvManager.GetHeader(aFilePath, FileHelper.GetFileType(aFilePath), GetSplitChar(aFilePath));
			int num = header.IndexOf(Prilarix.Data.V3.Sem.Account.AccountName.Title);
			if (num == -1)
			{
				return header;
			}
			// Only the first matching entry is removed; a duplicate account-name header would
			// stay.
			header.RemoveAt(num);
			return header;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static char GetSplitChar(string aPath)
		{
			try
			{
				Encoding fileType = FileHelper.GetFileType(aPath);
				string line = "";
				using (StreamReader streamReader = new StreamReader(aPath, fileType))
				{
					line = streamReader.ReadLine();
				}
				// A null line from an empty file throws here and is caught, which gives a comma.
				if (line.Contains("\t"))
				{
					return '\t';
				}
				return ',';
			}
			catch (Exception ex)
			{
				MyLog.Error(ex);
				return ',';
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ReadingExceptionCallback(ReadingExceptionOccurredArgs arg1)
		{
			MyLog.Error(arg1);
			return false;
		}

		/// <summary>
		/// Merges two JSON lists of negative words and returns the merged JSON, with its length in
		/// aSumCount.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string SumNegativeWords(string aExactSource, string aImportSource, out int aSumCount)
		{
			List<string> list = MyJson.Deserialize<List<string>>(aExactSource);
			List<string> list2 = MyJson.Deserialize<List<string>>(aImportSource);
			List<string> list3 = new List<string>();
			if (list2 != null && list != null)
			{
				// The import list comes first. For example, import ["b","c"] and existing
				// ["a","b"] give ["b","c","a"] with a count of 3.
				list3 = list2.Union(list).Distinct().ToList();
			}
			else if (list2 != null || list != null)
			{
				// If only one side deserializes, it is used as is, duplicates included; if both
				// are null, the result is an empty list with a count of 0.
				list3 = ((list2 != null) ? list2 : list);
			}
			aSumCount = list3.Count;
			return MyJson.SerializeObject(list3, "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ParameterArray GetParameter(Dictionary<Column, object> aDic)
		{
			ParameterArray result = new ParameterArray();
			foreach (Column key in aDic.Keys)
			{
				Bll.BTag.AddPara(key, aDic[key], ref result);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ParameterArray GetUpdateParameter(Dictionary<Column, object> aImportModel, ImportPackageModel aModel, DataReaderItem aExist, ImportSelectResult importSelect = null, bool Isplan = false)
		{
			ParameterArray parameterArray = new ParameterArray();
			foreach (ImportDataModel item in aModel.Package)
			{
				// A null result means the imported value equals the stored one, so the column is
				// left out of the update.
				object obj = CheckParameter(item.Column, aImportModel[item.Column.Column], aExist[item.Column]);
				switch (item.Column.Name.ToLower())
				{
				case ("否定关键词"):
					if (importSelect.Setting.NoWord1Opt != 0)
					{
						if (Isplan)
						{
							obj = aImportModel[Prilarix.Data.V3.Sem.PlanEditor.NegativeWords];
							// This break leaves the switch, not the loop, so the null check below
							// still runs.
							break;
						}
						obj = aImportModel[Prilarix.Data.V3.Sem.GroupEditor.NegativeWords];
					}
					break;
				case ("精确否定关键词"):
					if (importSelect.Setting.NoWord1Opt != 0)
					{
						if (Isplan)
						{
							obj = aImportModel[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords];
						}
						else
						{
							obj = aImportModel[Prilarix.Data.V3.Sem.GroupEditor.ExactNegativeWords];
						}
					}
					break;
				}
				if (obj != null)
				{
					Bll.BTag.AddPara(item.Column.Column, obj, ref parameterArray);
				}
			}
			return parameterArray;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<LocalStatusModel> GetErrorModels(List<ValidResult> aResult)
		{
			return ValidCommon.GetErrorModels(aResult);
		}

		/// <summary>
		/// Removes the first stored error for each column in the package, then appends the new
		/// validation results. Columns outside the package keep their old errors.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetLocalError(string aOriError, List<ValidResult> aResult, ImportPackageModel aModel)
		{
			List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aOriError);
			foreach (ImportDataModel package in aModel.Package)
			{
				LocalStatusModel localStatusModel = list.Find((LocalStatusModel e) => e.ColumnName.Equals(package.Column.Name));
				if (localStatusModel != null)
				{
					list.Remove(localStatusModel);
				}
			}
			if (aResult == null || aResult.Count == 0)
			{
				return MyJson.SerializeObject(list, "");
			}
			foreach (ValidResult item in aResult)
			{
				list.Add(new LocalStatusModel
				{
					ColumnName = item.ColumnName,
					ErrorCode = item.ErrorCode
				});
			}
			return MyJson.SerializeObject(list, "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetLocalError(string aOriError, string aError)
		{
			if (string.IsNullOrEmpty(aOriError) && string.IsNullOrEmpty(aError))
			{
				return "";
			}
			List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aOriError);
			List<LocalStatusModel> list2 = MyJson.Deserialize<List<LocalStatusModel>>(aError);
			if (list == null || list2 == null)
			{
				return "";
			}
			foreach (LocalStatusModel item in list2)
			{
				LocalStatusModel localStatusModel = list.Find((LocalStatusModel e) => e.ColumnName.Equals(item.ColumnName));
				if (localStatusModel != null)
				{
					list.Remove(localStatusModel);
				}
				list.Add(item);
			}
			return MyJson.SerializeObject(list, "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void HttpCheck(ref string aUrl)
		{
			try
			{
				if (!string.IsNullOrEmpty(aUrl) && !aUrl.StartsWith("http://") && !aUrl.StartsWith("https://"))
				{
					aUrl = "http://" + aUrl;
				}
			}
			catch (Exception exception)
			{
				MyLog.Error(exception);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static object CheckParameter(SqlColumn aColumn, object aValue, object aExistValue)
		{
			DataType type = aColumn.Column.Type;
			switch (type)
			{
			case DataType.Short:
			{
				short num2 = MyConvert.ToShort(aValue, 0);
				short? num3 = MyConvert.ToShort(aExistValue, 0);
				if (num2 == num3)
				{
					return null;
				}
				return num2;
			}
			case DataType.Int:
			{
				int num5 = MyConvert.ToInt(aValue, 0);
				int? num6 = MyConvert.ToInt(aExistValue, 0);
				if (num5 == num6)
				{
					return null;
				}
				return num5;
			}
			case DataType.Long:
			{
				// Long columns are compared and returned as long.
				long num7 = MyConvert.ToLong(aValue, 0L);
				long? num8 = MyConvert.ToLong(aExistValue, 0L);
				if (num7 == num8)
				{
					return null;
				}
				return num7;
			}
			case DataType.Float:
			{
				float num9 = MyConvert.ToFloat(aValue, 0f);
				float? num10 = MyConvert.ToFloat(aExistValue, 0f);
				if (num9 == num10)
				{
					return null;
				}
				return num9;
			}
			case DataType.Decimal:
			{
				decimal num11 = MyConvert.ToDecimal(aValue, 0L);
				decimal? num12 = MyConvert.ToDecimal(aExistValue, 0L);
				if (num11 == num12)
				{
					return null;
				}
				return num11;
			}
			case DataType.Double:
			{
				double num13 = MyConvert.ToDouble(aValue, 0.0);
				double? num14 = MyConvert.ToDouble(aExistValue, 0.0);
				if (num13 == num14)
				{
					return null;
				}
				return num13;
			}
			// String comparison is exact and case-sensitive. A null import with a non-null stored
			// value returns the stored string, so that value is written back unchanged.
			default:
			{
				string text = MyConvert.ToString(aValue);
				string text2 = MyConvert.ToString(aExistValue);
				if (text == null && text2 == null)
				{
					return null;
				}
				if (text == null && text2 != null)
				{
					return text2;
				}
				if (text.Equals(text2))
				{
					return null;
				}
				return text;
			}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ConvertLocalErrors(string aOriSource, List<ValidResult> aCurrentSource)
		{
			try
			{
				if (mEmptyErrorSources.Contains(aOriSource))
				{
					if (aCurrentSource != null && aCurrentSource.Count > 0)
					{
						return MyJson.SerializeObject(ValidCommon.GetErrorModels(aCurrentSource), "");
					}
					// With no stored and no new errors, the stored marker string is kept, and null
					// becomes an empty string.
					return (aOriSource == null) ? "" : aOriSource;
				}
				if (aCurrentSource == null || aCurrentSource.Count == 0)
				{
					return "";
				}
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aOriSource);
				if (list == null)
				{
					list = new List<LocalStatusModel>();
				}
				foreach (ValidResult item in aCurrentSource)
				{
					if (item.ColumnName == null)
					{
						continue;
					}
					LocalStatusModel localStatusModel = list.Find((LocalStatusModel e) => e.ColumnName.Equals(item.ColumnName));
					if (localStatusModel == null)
					{
						list.Add(new LocalStatusModel
						{
							ColumnName = item.ColumnName,
							ErrorCode = item.ErrorCode
						});
					}
					else
					{
						// Inserting after the old entry and then removing it replaces the error in
						// place. For example, [A1,B1] plus a new B2 gives [A1,B2], which keeps the
						// column order.
						int index = list.IndexOf(localStatusModel);
						list.Insert(index + 1, new LocalStatusModel
						{
							ColumnName = item.ColumnName,
							ErrorCode = item.ErrorCode
						});
						list.Remove(localStatusModel);
					}
				}
				return MyJson.SerializeObject(list, "");
			}
			catch (Exception exception)
			{
				MyLog.Error("ConvertLocalErrors出现错误", exception);
				// If anything fails, only the new results are kept and the stored errors are
				// dropped.
				return MyJson.SerializeObject(ValidCommon.GetErrorModels(aCurrentSource), "");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CheckErrors(string aOriSource, string aCurrentSource)
		{
			if (mEmptyErrorSources.Contains(aOriSource) && mEmptyErrorSources.Contains(aCurrentSource))
			{
				return true;
			}
			if (!string.IsNullOrEmpty(aOriSource) && aOriSource.Equals(aCurrentSource))
			{
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int ConvertMatchType(int value)
		{
			List<MMatchType> allMatchTypes = MatchTypeManager.AllMatchTypes;
			if (allMatchTypes.Find((MMatchType e) => e.type == value).sgType != -1)
			{
				return value;
			}
			int type = allMatchTypes.Find((MMatchType e) => e.desc.Equals("精确")).type;
			return type;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string HeadIsEmpty(string data)
		{
			// Only one leading tab is removed; the text is otherwise returned as is.
			if (data.StartsWith("\t"))
			{
				return data.Remove(0, 1);
			}
			return data;
		}
	}
}
