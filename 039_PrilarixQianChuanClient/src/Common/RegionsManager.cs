/*
 * Builds and caches two region lookups from the list RegionManager returns for platform value 11.
 * The first is a province list that holds each top-level region plus its direct children. The
 * second is a city and county list made by walking the whole tree. Each getter that finds its list
 * null loads it once, with the null check and load under one static lock. Lookups in the
 * dictionaries happen after the lock is released. Key lookups accept strings or ints and leave out
 * keys that are not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.QianChuan.Client.Common
{
	public class RegionsManager
	{
		/// <summary>
		/// Covers only the null check and load of the caches, so concurrent first calls load each
		/// cache once.
		/// </summary>
		private static object _syncLock = new object();

		/// <summary>
		/// Lookup by code string, filled together with _provinceItemList; a repeated key replaces
		/// the earlier entry here, while the list keeps both.
		/// </summary>
		private static Dictionary<string, KeyValueUnionItem> _dictProvKey2Item;

		private static List<KeyValueUnionItem> _provinceItemList = null;

		private static Dictionary<string, KeyValueUnionItem> _dictCountyKey2Item;

		/// <summary>
		/// Null means not yet loaded; ReloadCounty assigns an empty list before filling it, so a
		/// load that throws still counts as loaded.
		/// </summary>
		private static List<KeyValueUnionItem> _cityItemList = null;

		/// <summary>
		/// Codes that get special handling: ReloadProvince adds none of their children, and
		/// ConvertCounty adds each of them twice, once under a prefixed key.
		/// </summary>
		private static List<int> _provinceLevelIds = new List<int>(new int[7] { 11, 12, 31, 50, 71, 81, 82 });

		public static List<KeyValueUnionItem> GetProvinceByKeys(params string[] aKeys)
		{
			lock (_syncLock)
			{
				if (_provinceItemList == null)
				{
					ReloadProvince();
				}
			}
			// Null or empty input returns null rather than an empty list; the cache is still
			// loaded first.
			if (aKeys == null || aKeys.Length == 0)
			{
				return null;
			}
			List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
			foreach (string key in aKeys)
			{
				if (_dictProvKey2Item.TryGetValue(key, out var value))
				{
					list.Add(value);
				}
			}
			return list;
		}

		internal static List<KeyValueUnionItem> GetAllProvinceList()
		{
			lock (_syncLock)
			{
				if (_provinceItemList == null)
				{
					ReloadProvince();
				}
			}
			// Returns the shared cached list itself, so any change a caller makes is seen by later
			// callers.
			return _provinceItemList;
		}

		internal static List<KeyValueUnionItem> GetAllCityList()
		{
			lock (_syncLock)
			{
				if (_cityItemList == null)
				{
					ReloadCounty();
				}
			}
			return _cityItemList;
		}

		public static List<KeyValueUnionItem> GetProvinceByKeys(params int[] aKeys)
		{
			lock (_syncLock)
			{
				if (_provinceItemList == null)
				{
					ReloadProvince();
				}
			}
			if (aKeys == null || aKeys.Length == 0)
			{
				return null;
			}
			List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
			foreach (int key in aKeys)
			{
				// Int keys are matched in their ToString form, the same form ReloadProvince
				// stores, so 11 and "11" find the same item.
				if (_dictProvKey2Item.TryGetValue(key.ToString(), out var value))
				{
					list.Add(value);
				}
			}
			return list;
		}

		private static void ReloadProvince()
		{
			try
			{
				_provinceItemList = new List<KeyValueUnionItem>();
				_dictProvKey2Item = new Dictionary<string, KeyValueUnionItem>();
				// Keeps only top-level regions (Level 0) with a nonzero code.
				RegionItem[] provinces = Enumerable.ToList(Enumerable.Where(RegionManager.GetAllRegion((EPlatform)11), (RegionItem a) => a != null && a.Level == 0 && a.Code != 0)).ToArray();
				foreach (RegionItem region in provinces)
				{
					KeyValueUnionItem item = new KeyValueUnionItem();
					((KeyValueItem)item).Key = region.Code.ToString();
					((KeyValueItem)item).Value = region.Name;
					item.Parent = string.Empty;
					_provinceItemList.Add(item);
					_dictProvKey2Item[item.Key] = item;
					// Listed codes and regions without children contribute only their own item.
					if (_provinceLevelIds.Contains(region.Code) || region.Child == null || region.Child.Length == 0)
					{
						continue;
					}
					foreach (RegionItem child in region.Child)
					{
						// Skips a child whose code is 0 and whose name contains a fixed text.
						if (child.Name.Contains(StringEncrypt.DecryptSuperSimple(49906)) && child.Code == 0)
						{
							continue;
						}
						KeyValueUnionItem childItem = new KeyValueUnionItem();
						((KeyValueItem)childItem).Key = child.Code.ToString();
						((KeyValueItem)childItem).Value = child.Name;
						childItem.Parent = item.Key;
						_provinceItemList.Add(childItem);
						_dictProvKey2Item[childItem.Key] = childItem;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(49914), ex);
			}
		}

		public static List<KeyValueUnionItem> GetCountyByKeys(params string[] aKeys)
		{
			lock (_syncLock)
			{
				if (_cityItemList == null)
				{
					ReloadCounty();
				}
			}
			if (aKeys == null || aKeys.Length == 0)
			{
				return null;
			}
			List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
			foreach (string key in aKeys)
			{
				if (_dictCountyKey2Item.TryGetValue(key, out var value))
				{
					list.Add(value);
				}
			}
			return list;
		}

		internal static List<KeyValueUnionItem> GetCountyByKeyList(params int[] aKeys)
		{
			lock (_syncLock)
			{
				if (_cityItemList == null)
				{
					ReloadCounty();
				}
			}
			if (aKeys == null || aKeys.Length == 0)
			{
				return null;
			}
			List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
			foreach (int key in aKeys)
			{
				if (_dictCountyKey2Item.TryGetValue(key.ToString(), out var value))
				{
					list.Add(value);
				}
			}
			return list;
		}

		private static void ReloadCounty()
		{
			try
			{
				_cityItemList = new List<KeyValueUnionItem>();
				_dictCountyKey2Item = new Dictionary<string, KeyValueUnionItem>();
				ConvertCounty(RegionManager.GetAllRegion((EPlatform)11).FindAll((RegionItem a) => a != null && a.Level == 0 && a.Code != 0).ToArray(), string.Empty);
			}
			catch (Exception ex)
			{
				MyLog.Logger.Error(StringEncrypt.DecryptSuperSimple(49914), ex);
			}
		}

		/// <summary>
		/// Recursively appends regions to _cityItemList with Parent set to pCode; a node with
		/// children is added after its subtree. Listed codes and Level 1 leaves with a nonzero code
		/// are added twice: the outer pass prefixes the key with a fixed text P and recurses on the
		/// same single region with pCode P+code. There the check below matches and the unprefixed
		/// item is added. Example for top-level code 11: first "11" with Parent P11, then its
		/// children with Parent "11", then P11 with an empty Parent.
		/// </summary>
		private static void ConvertCounty(RegionItem[] region, string pCode)
		{
			for (int i = 0; i < region.Length; i++)
			{
				KeyValueUnionItem item = new KeyValueUnionItem();
				((KeyValueItem)item).Key = region[i].Code.ToString();
				((KeyValueItem)item).Value = region[i].Name;
				item.Parent = pCode;
				if (_provinceLevelIds.Contains(region[i].Code))
				{
					// True only in the inner call that passes P plus this code; that call always
					// gets a one-element array, so return just ends it.
					if (pCode == StringEncrypt.DecryptSuperSimple(12520) + item.Key)
					{
						_cityItemList.Add(item);
						_dictCountyKey2Item[item.Key] = item;
						if (region[i].Child != null && region[i].Child.Length != 0)
						{
							ConvertCounty(region[i].Child, item.Key);
						}
						return;
					}
					((KeyValueItem)item).Key = StringEncrypt.DecryptSuperSimple(12520) + ((KeyValueItem)item).Key;
					ConvertCounty(new RegionItem[1] { region[i] }, item.Key);
				}
				else if (region[i].Level == 1 && (region[i].Child == null || region[i].Child.Length == 0))
				{
					// Level 1 leaves with code 0 are left out of both caches.
					if (region[i].Code == 0)
					{
						continue;
					}
					if (pCode == StringEncrypt.DecryptSuperSimple(12520) + item.Key)
					{
						_cityItemList.Add(item);
						_dictCountyKey2Item[item.Key] = item;
						return;
					}
					((KeyValueItem)item).Key = StringEncrypt.DecryptSuperSimple(12520) + ((KeyValueItem)item).Key;
					ConvertCounty(new RegionItem[1] { region[i] }, item.Key);
				}
				else if (region[i].Child != null && region[i].Child.Length != 0)
				{
					ConvertCounty(region[i].Child, item.Key);
				}
				// Reached by ordinary nodes and, after the inner call returns, by the prefixed
				// item of a duplicated region.
				_cityItemList.Add(item);
				_dictCountyKey2Item[item.Key] = item;
			}
		}
	}
}
