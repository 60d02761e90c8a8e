/*
 * Maps status codes to description text and back. Qh360 uses a list of MQH360Status rows. Other
 * platforms use a nested dictionary from platform to data type to code to text. Three static
 * properties deserialize their data from JSON strings on first read and keep the result in static
 * fields that every method shares. A lookup that finds nothing gives the fallback string, an empty
 * list or null, depending on the method.
 */
using Prilarix.Common;
using QuaveNor.Enum;
using System;
using System.Collections.Generic;
namespace QuaveNor.Common
{
	public class StatusManager
	{
		/// <summary>
		/// Source JSON for AllStatus. It is read only while allStatus is still null.
		/// </summary>
		private static string allStatusJson;

		private static Dictionary<EPlatform, Dictionary<EDataType, Dictionary<int, string>>> allStatus;

		private static string qh360StatusJson;

		private static List<MQH360Status> qh360Status;

		private static string xiaoluStatusJson;

		private static List<MXiaoluStatus> xiaoluStatus;

		public static Dictionary<EPlatform, Dictionary<EDataType, Dictionary<int, string>>> AllStatus
		{
			get
			{
				// Lazy load: deserializes once and caches the result. If deserialization gives
				// null, the next read tries again. QH360Status and XiaoluStatus follow the same
				// pattern.
				bool flag = StatusManager.allStatus == null;
				if (flag)
				{
					StatusManager.allStatus = MyJson.Deserialize<Dictionary<EPlatform, Dictionary<EDataType, Dictionary<int, string>>>>(StatusManager.allStatusJson);
				}
				return StatusManager.allStatus;
			}
		}

		public static List<MQH360Status> QH360Status
		{
			get
			{
				bool flag = StatusManager.qh360Status == null;
				if (flag)
				{
					StatusManager.qh360Status = MyJson.Deserialize<List<MQH360Status>>(StatusManager.qh360StatusJson);
				}
				return StatusManager.qh360Status;
			}
		}

		public static List<MXiaoluStatus> XiaoluStatus
		{
			get
			{
				bool flag = StatusManager.xiaoluStatus == null;
				if (flag)
				{
					StatusManager.xiaoluStatus = MyJson.Deserialize<List<MXiaoluStatus>>(StatusManager.xiaoluStatusJson);
				}
				return StatusManager.xiaoluStatus;
			}
		}

		public static string GetDesc(EPlatform plat, EDataType dType, int? code)
		{
			// A null code gets the fallback string before any table is touched.
			bool flag = !code.HasValue;
			string result;
			if (flag)
			{
				result = "未知错误";
			}
			else
			{
				bool flag2 = plat == EPlatform.Qh360;
				if (flag2)
				{
					// Qh360 rows match on code alone, so dType plays no part here and the first
					// row with that code wins.
					MQH360Status mQH360Status = StatusManager.QH360Status.Find((MQH360Status a) => a.code == code.Value);
					bool flag3 = mQH360Status == null;
					if (flag3)
					{
						result = "未知错误";
						return result;
					}
					result = mQH360Status.desc;
					return result;
				}
				else
				{
					Dictionary<EDataType, Dictionary<int, string>> dictionary;
					Dictionary<int, string> dictionary2;
					string text = null;
					// Short-circuits: a missing platform, data type or code stops the chain and
					// leaves text null, which sends control to the fallback.
					bool flag4 = StatusManager.AllStatus.TryGetValue(plat, out dictionary) && dictionary.TryGetValue(dType, out dictionary2) && dictionary2.TryGetValue(code.Value, out text);
					if (flag4)
					{
						result = text;
					}
					else
					{
						result = "未知错误";
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Searches both tables: QH360 rows filtered by dType, then every platform and data type in
		/// AllStatus, where dType is not applied. Codes are appended in visiting order and may
		/// repeat, so a code matching in both tables is added twice.
		/// </summary>
		public static List<int> GetCodeByDesc(EDataType dType, string desc, bool isexact = false)
		{
			bool flag = string.IsNullOrEmpty(desc);
			List<int> result;
			if (flag)
			{
				result = new List<int>();
			}
			else
			{
				List<int> ret = new List<int>();
				List<MQH360Status> list = StatusManager.QH360Status.FindAll((MQH360Status a) => a.dataType == dType);
				bool flag2 = list != null;
				if (flag2)
				{
					foreach (MQH360Status current in list)
					{
						// With isexact, the whole string has to compare equal (CompareTo gives 0).
						// Otherwise any IndexOf hit counts, so desc "time" would match "timeout".
						bool flag3 = isexact;
						if (flag3)
						{
							bool flag4 = current.desc.CompareTo(desc) == 0;
							if (flag4)
							{
								ret.Add(current.code);
							}
						}
						else
						{
							bool flag5 = current.desc.IndexOf(desc) >= 0;
							if (flag5)
							{
								ret.Add(current.code);
							}
						}
					}
				}
				foreach (KeyValuePair<EPlatform, Dictionary<EDataType, Dictionary<int, string>>> current2 in StatusManager.AllStatus)
				{
					foreach (KeyValuePair<EDataType, Dictionary<int, string>> keyValuePair in current2.Value)
					{
						foreach (KeyValuePair<int, string> current3 in keyValuePair.Value)
						{
							bool flag6 = isexact;
							if (flag6)
							{
								bool flag7 = current3.Value.CompareTo(desc) == 0;
								if (flag7)
								{
									ret.Add(current3.Key);
								}
							}
							else
							{
								bool flag8 = current3.Value.IndexOf(desc) >= 0;
								if (flag8)
								{
									ret.Add(current3.Key);
								}
							}
						}
					}
				}
				result = ret;
			}
			return result;
		}

		/// <summary>
		/// Searches only one platform: Qh360 rows filtered by dType, or, for any other platform,
		/// the AllStatus entry for plat across all of its data types.
		/// </summary>
		public static List<int> GetCodeByDesc(EPlatform plat, EDataType dType, string desc, bool isexact = false)
		{
			bool flag = string.IsNullOrEmpty(desc);
			List<int> result;
			if (flag)
			{
				result = new List<int>();
			}
			else
			{
				List<int> ret = new List<int>();
				bool flag2 = plat == EPlatform.Qh360;
				if (flag2)
				{
					List<MQH360Status> list = StatusManager.QH360Status.FindAll((MQH360Status a) => a.dataType == dType);
					bool flag3 = list != null;
					if (flag3)
					{
						foreach (MQH360Status current in list)
						{
							bool flag4 = isexact;
							if (flag4)
							{
								bool flag5 = current.desc.CompareTo(desc) == 0;
								if (flag5)
								{
									ret.Add(current.code);
								}
							}
							else
							{
								bool flag6 = current.desc.IndexOf(desc) >= 0;
								if (flag6)
								{
									ret.Add(current.code);
								}
							}
						}
					}
				}
				else
				{
					Dictionary<EDataType, Dictionary<int, string>> dictionary;
					// An unknown plat leaves the list empty.
					bool flag7 = StatusManager.AllStatus.TryGetValue(plat, out dictionary);
					if (flag7)
					{
						foreach (KeyValuePair<EDataType, Dictionary<int, string>> current2 in dictionary)
						{
							foreach (KeyValuePair<int, string> current3 in current2.Value)
							{
								bool flag8 = isexact;
								if (flag8)
								{
									bool flag9 = current3.Value.CompareTo(desc) == 0;
									if (flag9)
									{
										ret.Add(current3.Key);
									}
								}
								else
								{
									bool flag10 = current3.Value.IndexOf(desc) >= 0;
									if (flag10)
									{
										ret.Add(current3.Key);
									}
								}
							}
						}
					}
				}
				result = ret;
			}
			return result;
		}

		public static int? GetQH360CodeByApiCode(string apicode, EDataType dataType, EDeviceType device)
		{
			bool flag = string.IsNullOrEmpty(apicode);
			int? result;
			if (flag)
			{
				result = null;
			}
			else
			{
				// apiCode, dataType and device all have to match, and the first such row gives the
				// code.
				MQH360Status mQH360Status = StatusManager.QH360Status.Find((MQH360Status a) => a.apiCode == apicode && a.dataType == dataType && a.device == device);
				bool flag2 = mQH360Status == null;
				if (flag2)
				{
					result = null;
				}
				else
				{
					result = new int?(mQH360Status.code);
				}
			}
			return result;
		}

		public static int GetQH360CodeByDesc(string desc, EDataType dataType, EDeviceType device)
		{
			bool flag = string.IsNullOrEmpty(desc);
			if (flag)
			{
				// An empty desc is replaced with the fallback string before searching.
				desc = ((device == default(EDeviceType)) ? "未知错误" : "未知错误");
			}
			MQH360Status mQH360Status = StatusManager.QH360Status.Find((MQH360Status a) => a.desc == desc && a.dataType == dataType && a.device == device);
			bool flag2 = mQH360Status == null;
			int result;
			if (flag2)
			{
				// With no match, the method calls itself with the fallback string for the same
				// dataType and device. It returns only once a row with that description exists for
				// that pair.
				desc = ((device == default(EDeviceType)) ? "未知错误" : "未知错误");
				result = StatusManager.GetQH360CodeByDesc(desc, dataType, device);
			}
			else
			{
				result = mQH360Status.code;
			}
			return result;
		}
	}
}
