/*
 * Region lookups over a list of MRegion records that AllRegions deserializes from the JSON in
 * region8000 the first time it is read. Each lookup method uses platid 0 to 4 to choose which
 * group of fields to match: the bd, dj, sg or sm fields, or the plain name, level, code and pcode
 * fields. Any other platid returns null. Separately, the class holds nine fixed area entries and a
 * map from each area name to its province names.
 */
using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Common
{
	public class RegionManager
	{
		private static string region8000;

		/// <summary>
		/// Cache behind AllRegions. It stays null until the first read and then holds the
		/// deserialized list.
		/// </summary>
		private static List<MRegion> list;

		public static List<MRegion> AllRegions
		{
			get
			{
				// Deserialization runs only while the cache is null. Later reads return the same
				// list instance, so any change a caller makes to it is seen by every lookup below.
				if (list == null)
				{
					list = MyJson.Deserialize<List<MRegion>>(region8000);
				}
				return list;
			}
		}

		/// <summary>
		/// Nine hand-built entries with level 0, parent code -99 and codes running from -1 to -9.
		/// Their names are the same as the keys of AreaProvinceDic, in the same order.
		/// </summary>
		public static readonly List<MRegion> AreaList = new List<MRegion>
		{
			new MRegion
			{
				name = "华东",
				code = -1,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "华北",
				code = -2,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "东北",
				code = -3,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "华中",
				code = -4,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "华南",
				code = -5,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "西北",
				code = -6,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "西南",
				code = -7,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "港澳台",
				code = -8,
				level = 0,
				pcode = -99
			},
			new MRegion
			{
				name = "海外",
				code = -9,
				level = 0,
				pcode = -99
			}
		};

		/// <summary>
		/// Keyed by the area names used in AreaList. Each value lists the province names that
		/// belong to that area.
		/// </summary>
		public static readonly Dictionary<string, List<string>> AreaProvinceDic = new Dictionary<string, List<string>>
		{
			{
				"华东",
				new List<string>
				{
					"江苏省",
					"浙江省",
					"安徽省",
					"福建省",
					"江西省"
				}
			},
			{
				"华北",
				new List<string>
				{
					"北京市",
					"天津市",
					"河北省",
					"山西省",
					"内蒙古"
				}
			},
			{
				"东北",
				new List<string>
				{
					"辽宁省",
					"吉林省",
					"黑龙江省"
				}
			},
			{
				"华中",
				new List<string>
				{
					"湖南省",
					"湖北省",
					"河南省"
				}
			},
			{
				"华南",
				new List<string>
				{
					"海南省",
					"广东省",
					"广西省"
				}
			},
			{
				"西北",
				new List<string>
				{
					"陕西省",
					"宁夏省",
					"甘肃省",
					"青海省",
					"新疆省"
				}
			},
			{
				"西南",
				new List<string>
				{
					"重庆市",
					"四川省",
					"贵州省",
					"云南省",
					"西藏省"
				}
			},
			{
				"港澳台",
				new List<string>
				{
					"香港",
					"台湾",
					"澳门"
				}
			},
			{
				"海外",
				new List<string>
				{
					"海外",
					"海外"
				}
			}
		};

		/// <summary>
		/// Matches on both name and level for the chosen field group. List.Find returns the first
		/// match in list order, or null when nothing matches.
		/// </summary>
		public static MRegion GetRegionByName(int platid, int level, string name)
		{
			switch (platid)
			{
			case 0:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.bdName == name && a.bdLevel == level;
				});
			case 1:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.djName == name && a.djLevel == level;
				});
			case 2:
				// For platid 2 only, the caller's level is remapped before comparing: 0 becomes 1
				// and any other value becomes 2. For example, level 1 and level 3 both search
				// sgLevel 2.
				level = ((level != 0) ? 2 : 1);
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.sgName == name && a.sgLevel == level;
				});
			case 3:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.smName == name && a.smLevel == level;
				});
			case 4:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.name == name && a.level == level;
				});
			default:
				return null;
			}
		}

		/// <summary>
		/// Matches on name only. When several records share a name at different levels, the one
		/// that comes first in AllRegions wins.
		/// </summary>
		public static MRegion GetRegionByName(int platid, string name)
		{
			switch (platid)
			{
			case 0:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.bdName == name;
				});
			case 1:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.djName == name;
				});
			case 2:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.sgName == name;
				});
			case 3:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.smName == name;
				});
			case 4:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.name == name;
				});
			default:
				return null;
			}
		}

		/// <summary>
		/// Collects the plain code of every record whose name matches, in list order. With no
		/// match, the result is an empty list, not null.
		/// </summary>
		public static List<int> GetXiaoluCodeByName(string name)
		{
			List<int> list = new List<int>();
			List<MRegion> list2 = AllRegions.FindAll(delegate(MRegion a)
			{
				return a.name == name;
			});
			if (list2 != null && list2.Count > 0)
			{
				foreach (MRegion item in list2)
				{
					list.Add(item.code);
				}
			}
			return list;
		}

		/// <summary>
		/// Looks up a single record by the code field of the chosen group. When codes repeat, the
		/// first match in list order is returned.
		/// </summary>
		public static MRegion GetRegionById(int platid, int code)
		{
			switch (platid)
			{
			case 0:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.bdCode == code;
				});
			case 1:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.djCode == code;
				});
			case 2:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.sgCode == code;
				});
			case 3:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.smCode == code;
				});
			case 4:
				return AllRegions.Find(delegate(MRegion a)
				{
					return a.code == code;
				});
			default:
				return null;
			}
		}

		/// <summary>
		/// Returns every record whose parent-code field for the chosen group equals code. This is
		/// an empty list when none match, and null only for an unknown platid.
		/// </summary>
		public static List<MRegion> GetCityByProvId(int platid, int code)
		{
			switch (platid)
			{
			case 0:
				return AllRegions.FindAll(delegate(MRegion a)
				{
					return a.bdPCode == code;
				});
			case 1:
				return AllRegions.FindAll(delegate(MRegion a)
				{
					return a.djPCode == code;
				});
			case 2:
				return AllRegions.FindAll(delegate(MRegion a)
				{
					return a.sgPCode == code;
				});
			case 3:
				return AllRegions.FindAll(delegate(MRegion a)
				{
					return a.smPCode == code;
				});
			case 4:
				return AllRegions.FindAll(delegate(MRegion a)
				{
					return a.pcode == code;
				});
			default:
				return null;
			}
		}
	}
}
