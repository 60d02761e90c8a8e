/*
 * Holds fixed lookup tables that map a Chinese key string to the URL columns one bulk edit
 * touches. There is one table each for keywords, ideas and three crown layouts (style, list and
 * common key), plus a separate table of tracking-URL placeholder tokens. Each SeniorEditModel
 * pairs a Content text with a Column list of SqlColumn values from the matching editor type, so
 * one lookup gives every column to rewrite at once. There are no methods. All state lives in
 * public static fields built when the type is first used, and no field reads another, so their
 * order carries no dependency.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// The class has no instance state, so creating an instance gives nothing, and every caller
	/// shares the same dictionaries. The fields are neither readonly nor read-only collections, so
	/// code that adds, removes or reassigns entries changes what every later lookup sees for the
	/// rest of the process. Each table uses collection-initializer syntax, which calls
	/// Dictionary.Add once per entry. A repeated key therefore throws ArgumentException during type
	/// initialization, which surfaces as TypeInitializationException on first use of any member.
	/// Keys must stay unique within one table.
	/// </summary>
	public class UrlEditSource
	{
		/// <summary>
		/// The keyword table has three keys. "所有推广URL" yields both PcDestinationUrl and
		/// MobileDestinationUrl, so one choice rewrites the PC and mobile destination columns
		/// together. "电脑推广URL" and "移动推广URL" each yield one of those two columns alone. Unlike the
		/// idea table, there are no display-URL entries here. The same three key strings also
		/// appear in IdeaEditSource, but there "所有推广URL" maps to four columns. Code that picks the
		/// table by record type therefore gets a different column set for the identical key.
		/// </summary>
		public static Dictionary<string, SeniorEditModel> KeywordEditSource = new Dictionary<string, SeniorEditModel>
		{
			{
				"所有推广URL",
				new SeniorEditModel
				{
					Content = "电脑和移动推广URL同时替换",
					Column = new List<SqlColumn>
					{
						KeywordEditor.PcDestinationUrl,
						KeywordEditor.MobileDestinationUrl
					}
				}
			},
			{
				"电脑推广URL",
				new SeniorEditModel
				{
					Content = "仅电脑推广URL替换",
					Column = new List<SqlColumn>
					{
						KeywordEditor.PcDestinationUrl
					}
				}
			},
			{
				"移动推广URL",
				new SeniorEditModel
				{
					Content = "仅移动推广URL替换",
					Column = new List<SqlColumn>
					{
						KeywordEditor.MobileDestinationUrl
					}
				}
			}
		};
		/// <summary>
		/// The idea table has nine keys over four columns: PC display, PC destination, mobile
		/// display and mobile destination. Each single-column key maps to one column, for example
		/// "电脑显示URL" → PcDisplayUrl and "电脑推广URL" → PcDestinationUrl, and the mobile keys work the
		/// same way. "电脑访问URL-显示URL" lists PcDestinationUrl and then PcDisplayUrl, and
		/// "移动访问URL-显示URL" does the same for the mobile columns. "所有访问URL" takes both destination
		/// columns and "所有显示URL" takes both display columns. Only "所有推广URL" holds all four. For
		/// example, "所有显示URL" touches PcDisplayUrl and MobileDisplayUrl and leaves both destination
		/// columns alone.
		/// </summary>
		public static Dictionary<string, SeniorEditModel> IdeaEditSource = new Dictionary<string, SeniorEditModel>
		{
			{
				"所有推广URL",
				new SeniorEditModel
				{
					Content = "电脑和移动推广URL同时替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.PcDisplayUrl,
						IdeaEditor.PcDestinationUrl,
						IdeaEditor.MobileDisplayUrl,
						IdeaEditor.MobileDestinationUrl
					}
				}
			},
			{
				"电脑显示URL",
				new SeniorEditModel
				{
					Content = "仅电脑的“访问URL-显示URL”同时替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.PcDisplayUrl
					}
				}
			},
			{
				"电脑访问URL-显示URL",
				new SeniorEditModel
				{
					Content = "仅电脑的“访问URL-显示URL”也相应的同时替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.PcDestinationUrl,
						IdeaEditor.PcDisplayUrl
					}
				}
			},
			{
				"电脑推广URL",
				new SeniorEditModel
				{
					Content = "仅电脑推广URL替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.PcDestinationUrl
					}
				}
			},
			{
				"移动显示URL",
				new SeniorEditModel
				{
					Content = "仅移动显示URL替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.MobileDisplayUrl
					}
				}
			},
			{
				"移动访问URL-显示URL",
				new SeniorEditModel
				{
					Content = "仅移动的“访问URL-显示URL”也相应的同时替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.MobileDestinationUrl,
						IdeaEditor.MobileDisplayUrl
					}
				}
			},
			{
				"所有访问URL",
				new SeniorEditModel
				{
					Content = "电脑和移动访问URL同时替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.PcDestinationUrl,
						IdeaEditor.MobileDestinationUrl
					}
				}
			},
			{
				"所有显示URL",
				new SeniorEditModel
				{
					Content = "电脑和移动的“访问URL-显示URL”同时替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.PcDisplayUrl,
						IdeaEditor.MobileDisplayUrl
					}
				}
			},
			{
				"移动推广URL",
				new SeniorEditModel
				{
					Content = "仅移动推广URL替换",
					Column = new List<SqlColumn>
					{
						IdeaEditor.MobileDestinationUrl
					}
				}
			}
		};
		/// <summary>
		/// The crown-style table covers five sub-chain columns, SubChain1Url to SubChain5Url. Here
		/// and in both crown grids below, Content repeats the key, unlike the keyword and idea
		/// tables. Keys "推广子链1" to "推广子链5" each map to their own single column, and "推广子链1-5" maps
		/// to all five in numeric order. That grouped list is written out by hand rather than built
		/// from the single entries. A new sub-chain column therefore needs both its own entry and
		/// an added item in the "推广子链1-5" list, or the grouped edit will skip it.
		/// </summary>
		public static Dictionary<string, SeniorEditModel> CrownStyleEditSource = new Dictionary<string, SeniorEditModel>
		{
			{
				"推广子链1",
				new SeniorEditModel
				{
					Content = "推广子链1",
					Column = new List<SqlColumn>
					{
						CrownStyleEditor.SubChain1Url
					}
				}
			},
			{
				"推广子链2",
				new SeniorEditModel
				{
					Content = "推广子链2",
					Column = new List<SqlColumn>
					{
						CrownStyleEditor.SubChain2Url
					}
				}
			},
			{
				"推广子链3",
				new SeniorEditModel
				{
					Content = "推广子链3",
					Column = new List<SqlColumn>
					{
						CrownStyleEditor.SubChain3Url
					}
				}
			},
			{
				"推广子链4",
				new SeniorEditModel
				{
					Content = "推广子链4",
					Column = new List<SqlColumn>
					{
						CrownStyleEditor.SubChain4Url
					}
				}
			},
			{
				"推广子链5",
				new SeniorEditModel
				{
					Content = "推广子链5",
					Column = new List<SqlColumn>
					{
						CrownStyleEditor.SubChain5Url
					}
				}
			},
			{
				"推广子链1-5",
				new SeniorEditModel
				{
					Content = "推广子链1-5",
					Column = new List<SqlColumn>
					{
						CrownStyleEditor.SubChain1Url,
						CrownStyleEditor.SubChain2Url,
						CrownStyleEditor.SubChain3Url,
						CrownStyleEditor.SubChain4Url,
						CrownStyleEditor.SubChain5Url
					}
				}
			}
		};
		/// <summary>
		/// The crown list table covers a 6×6 grid of CrownListEditor columns named RowR_CUrl, where
		/// R is the row and C the position within it. For each n from 1 to 6 there are six
		/// single-cell keys "第n行第m个URL". "第n个香橙菜单" holds all of row n (Rown_1Url to Rown_6Url).
		/// "第n个大香橙" holds position n of every row (Row1_nUrl to Row6_nUrl). That gives 8 × 6 = 48
		/// entries. For example, "第2个大香橙" yields Row1_2Url to Row6_2Url, and "第2个香橙菜单" yields
		/// Row2_1Url to Row2_6Url. Both include Row2_2Url, so each diagonal cell belongs to one row
		/// group and one position group.
		/// </summary>
		public static Dictionary<string, SeniorEditModel> CrownListEditSource = new Dictionary<string, SeniorEditModel>
		{
			{
				"第1行第1个URL",
				new SeniorEditModel
				{
					Content = "第1行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_1Url
					}
				}
			},
			{
				"第1行第2个URL",
				new SeniorEditModel
				{
					Content = "第1行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_2Url
					}
				}
			},
			{
				"第1行第3个URL",
				new SeniorEditModel
				{
					Content = "第1行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_3Url
					}
				}
			},
			{
				"第1行第4个URL",
				new SeniorEditModel
				{
					Content = "第1行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_4Url
					}
				}
			},
			{
				"第1行第5个URL",
				new SeniorEditModel
				{
					Content = "第1行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_5Url
					}
				}
			},
			{
				"第1行第6个URL",
				new SeniorEditModel
				{
					Content = "第1行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_6Url
					}
				}
			},
			{
				"第1个香橙菜单",
				new SeniorEditModel
				{
					Content = "第1个香橙菜单",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_1Url,
						CrownListEditor.Row1_2Url,
						CrownListEditor.Row1_3Url,
						CrownListEditor.Row1_4Url,
						CrownListEditor.Row1_5Url,
						CrownListEditor.Row1_6Url
					}
				}
			},
			{
				"第1个大香橙",
				new SeniorEditModel
				{
					Content = "第1个大香橙",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_1Url,
						CrownListEditor.Row2_1Url,
						CrownListEditor.Row3_1Url,
						CrownListEditor.Row4_1Url,
						CrownListEditor.Row5_1Url,
						CrownListEditor.Row6_1Url
					}
				}
			},
			{
				"第2行第1个URL",
				new SeniorEditModel
				{
					Content = "第2行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_1Url
					}
				}
			},
			{
				"第2行第2个URL",
				new SeniorEditModel
				{
					Content = "第2行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_2Url
					}
				}
			},
			{
				"第2行第3个URL",
				new SeniorEditModel
				{
					Content = "第2行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_3Url
					}
				}
			},
			{
				"第2行第4个URL",
				new SeniorEditModel
				{
					Content = "第2行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_4Url
					}
				}
			},
			{
				"第2行第5个URL",
				new SeniorEditModel
				{
					Content = "第2行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_5Url
					}
				}
			},
			{
				"第2行第6个URL",
				new SeniorEditModel
				{
					Content = "第2行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_6Url
					}
				}
			},
			{
				"第2个香橙菜单",
				new SeniorEditModel
				{
					Content = "第2个香橙菜单",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row2_1Url,
						CrownListEditor.Row2_2Url,
						CrownListEditor.Row2_3Url,
						CrownListEditor.Row2_4Url,
						CrownListEditor.Row2_5Url,
						CrownListEditor.Row2_6Url
					}
				}
			},
			{
				"第2个大香橙",
				new SeniorEditModel
				{
					Content = "第2个大香橙",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_2Url,
						CrownListEditor.Row2_2Url,
						CrownListEditor.Row3_2Url,
						CrownListEditor.Row4_2Url,
						CrownListEditor.Row5_2Url,
						CrownListEditor.Row6_2Url
					}
				}
			},
			{
				"第3行第1个URL",
				new SeniorEditModel
				{
					Content = "第3行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_1Url
					}
				}
			},
			{
				"第3行第2个URL",
				new SeniorEditModel
				{
					Content = "第3行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_2Url
					}
				}
			},
			{
				"第3行第3个URL",
				new SeniorEditModel
				{
					Content = "第3行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_3Url
					}
				}
			},
			{
				"第3行第4个URL",
				new SeniorEditModel
				{
					Content = "第3行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_4Url
					}
				}
			},
			{
				"第3行第5个URL",
				new SeniorEditModel
				{
					Content = "第3行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_5Url
					}
				}
			},
			{
				"第3行第6个URL",
				new SeniorEditModel
				{
					Content = "第3行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_6Url
					}
				}
			},
			{
				"第3个香橙菜单",
				new SeniorEditModel
				{
					Content = "第3个香橙菜单",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row3_1Url,
						CrownListEditor.Row3_2Url,
						CrownListEditor.Row3_3Url,
						CrownListEditor.Row3_4Url,
						CrownListEditor.Row3_5Url,
						CrownListEditor.Row3_6Url
					}
				}
			},
			{
				"第3个大香橙",
				new SeniorEditModel
				{
					Content = "第3个大香橙",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_3Url,
						CrownListEditor.Row2_3Url,
						CrownListEditor.Row3_3Url,
						CrownListEditor.Row4_3Url,
						CrownListEditor.Row5_3Url,
						CrownListEditor.Row6_3Url
					}
				}
			},
			{
				"第4行第1个URL",
				new SeniorEditModel
				{
					Content = "第4行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_1Url
					}
				}
			},
			{
				"第4行第2个URL",
				new SeniorEditModel
				{
					Content = "第4行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_2Url
					}
				}
			},
			{
				"第4行第3个URL",
				new SeniorEditModel
				{
					Content = "第4行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_3Url
					}
				}
			},
			{
				"第4行第4个URL",
				new SeniorEditModel
				{
					Content = "第4行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_4Url
					}
				}
			},
			{
				"第4行第5个URL",
				new SeniorEditModel
				{
					Content = "第4行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_5Url
					}
				}
			},
			{
				"第4行第6个URL",
				new SeniorEditModel
				{
					Content = "第4行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_6Url
					}
				}
			},
			{
				"第4个香橙菜单",
				new SeniorEditModel
				{
					Content = "第4个香橙菜单",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row4_1Url,
						CrownListEditor.Row4_2Url,
						CrownListEditor.Row4_3Url,
						CrownListEditor.Row4_4Url,
						CrownListEditor.Row4_5Url,
						CrownListEditor.Row4_6Url
					}
				}
			},
			{
				"第4个大香橙",
				new SeniorEditModel
				{
					Content = "第4个大香橙",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_4Url,
						CrownListEditor.Row2_4Url,
						CrownListEditor.Row3_4Url,
						CrownListEditor.Row4_4Url,
						CrownListEditor.Row5_4Url,
						CrownListEditor.Row6_4Url
					}
				}
			},
			{
				"第5行第1个URL",
				new SeniorEditModel
				{
					Content = "第5行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_1Url
					}
				}
			},
			{
				"第5行第2个URL",
				new SeniorEditModel
				{
					Content = "第5行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_2Url
					}
				}
			},
			{
				"第5行第3个URL",
				new SeniorEditModel
				{
					Content = "第5行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_3Url
					}
				}
			},
			{
				"第5行第4个URL",
				new SeniorEditModel
				{
					Content = "第5行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_4Url
					}
				}
			},
			{
				"第5行第5个URL",
				new SeniorEditModel
				{
					Content = "第5行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_5Url
					}
				}
			},
			{
				"第5行第6个URL",
				new SeniorEditModel
				{
					Content = "第5行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_6Url
					}
				}
			},
			{
				"第5个香橙菜单",
				new SeniorEditModel
				{
					Content = "第5个香橙菜单",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row5_1Url,
						CrownListEditor.Row5_2Url,
						CrownListEditor.Row5_3Url,
						CrownListEditor.Row5_4Url,
						CrownListEditor.Row5_5Url,
						CrownListEditor.Row5_6Url
					}
				}
			},
			{
				"第5个大香橙",
				new SeniorEditModel
				{
					Content = "第5个大香橙",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_5Url,
						CrownListEditor.Row2_5Url,
						CrownListEditor.Row3_5Url,
						CrownListEditor.Row4_5Url,
						CrownListEditor.Row5_5Url,
						CrownListEditor.Row6_5Url
					}
				}
			},
			{
				"第6行第1个URL",
				new SeniorEditModel
				{
					Content = "第6行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_1Url
					}
				}
			},
			{
				"第6行第2个URL",
				new SeniorEditModel
				{
					Content = "第6行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_2Url
					}
				}
			},
			{
				"第6行第3个URL",
				new SeniorEditModel
				{
					Content = "第6行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_3Url
					}
				}
			},
			{
				"第6行第4个URL",
				new SeniorEditModel
				{
					Content = "第6行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_4Url
					}
				}
			},
			{
				"第6行第5个URL",
				new SeniorEditModel
				{
					Content = "第6行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_5Url
					}
				}
			},
			{
				"第6行第6个URL",
				new SeniorEditModel
				{
					Content = "第6行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_6Url
					}
				}
			},
			{
				"第6个香橙菜单",
				new SeniorEditModel
				{
					Content = "第6个香橙菜单",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row6_1Url,
						CrownListEditor.Row6_2Url,
						CrownListEditor.Row6_3Url,
						CrownListEditor.Row6_4Url,
						CrownListEditor.Row6_5Url,
						CrownListEditor.Row6_6Url
					}
				}
			},
			{
				"第6个大香橙",
				new SeniorEditModel
				{
					Content = "第6个大香橙",
					Column = new List<SqlColumn>
					{
						CrownListEditor.Row1_6Url,
						CrownListEditor.Row2_6Url,
						CrownListEditor.Row3_6Url,
						CrownListEditor.Row4_6Url,
						CrownListEditor.Row5_6Url,
						CrownListEditor.Row6_6Url
					}
				}
			}
		};
		/// <summary>
		/// The crown common-key table covers a 4×8 grid of CrownCommonKeyEditor columns: rows 1 to
		/// 4 with eight URL positions each. For each row n there are eight single-cell keys
		/// "第n行第m个URL" and one key "第n个通用菜单" holding Rown_1Url to Rown_8Url, giving 9 × 4 = 36
		/// entries. Unlike the crown list table, no group runs down one position across rows. Many
		/// single-cell key strings match ones in CrownListEditSource but resolve to
		/// CrownCommonKeyEditor columns here, so the table, not the key, decides which editor's
		/// columns are edited. Keys for positions 7 and 8 exist only here.
		/// </summary>
		public static Dictionary<string, SeniorEditModel> CrownCommonKeyEditSource = new Dictionary<string, SeniorEditModel>
		{
			{
				"第1行第1个URL",
				new SeniorEditModel
				{
					Content = "第1行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_1Url
					}
				}
			},
			{
				"第1行第2个URL",
				new SeniorEditModel
				{
					Content = "第1行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_2Url
					}
				}
			},
			{
				"第1行第3个URL",
				new SeniorEditModel
				{
					Content = "第1行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_3Url
					}
				}
			},
			{
				"第1行第4个URL",
				new SeniorEditModel
				{
					Content = "第1行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_4Url
					}
				}
			},
			{
				"第1行第5个URL",
				new SeniorEditModel
				{
					Content = "第1行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_5Url
					}
				}
			},
			{
				"第1行第6个URL",
				new SeniorEditModel
				{
					Content = "第1行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_6Url
					}
				}
			},
			{
				"第1行第7个URL",
				new SeniorEditModel
				{
					Content = "第1行第7个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_7Url
					}
				}
			},
			{
				"第1行第8个URL",
				new SeniorEditModel
				{
					Content = "第1行第8个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_8Url
					}
				}
			},
			{
				"第1个通用菜单",
				new SeniorEditModel
				{
					Content = "第1个通用菜单",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row1_1Url,
						CrownCommonKeyEditor.Row1_2Url,
						CrownCommonKeyEditor.Row1_3Url,
						CrownCommonKeyEditor.Row1_4Url,
						CrownCommonKeyEditor.Row1_5Url,
						CrownCommonKeyEditor.Row1_6Url,
						CrownCommonKeyEditor.Row1_7Url,
						CrownCommonKeyEditor.Row1_8Url
					}
				}
			},
			{
				"第2行第1个URL",
				new SeniorEditModel
				{
					Content = "第2行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_1Url
					}
				}
			},
			{
				"第2行第2个URL",
				new SeniorEditModel
				{
					Content = "第2行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_2Url
					}
				}
			},
			{
				"第2行第3个URL",
				new SeniorEditModel
				{
					Content = "第2行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_3Url
					}
				}
			},
			{
				"第2行第4个URL",
				new SeniorEditModel
				{
					Content = "第2行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_4Url
					}
				}
			},
			{
				"第2行第5个URL",
				new SeniorEditModel
				{
					Content = "第2行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_5Url
					}
				}
			},
			{
				"第2行第6个URL",
				new SeniorEditModel
				{
					Content = "第2行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_6Url
					}
				}
			},
			{
				"第2行第7个URL",
				new SeniorEditModel
				{
					Content = "第2行第7个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_7Url
					}
				}
			},
			{
				"第2行第8个URL",
				new SeniorEditModel
				{
					Content = "第2行第8个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_8Url
					}
				}
			},
			{
				"第2个通用菜单",
				new SeniorEditModel
				{
					Content = "第2个通用菜单",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row2_1Url,
						CrownCommonKeyEditor.Row2_2Url,
						CrownCommonKeyEditor.Row2_3Url,
						CrownCommonKeyEditor.Row2_4Url,
						CrownCommonKeyEditor.Row2_5Url,
						CrownCommonKeyEditor.Row2_6Url,
						CrownCommonKeyEditor.Row2_7Url,
						CrownCommonKeyEditor.Row2_8Url
					}
				}
			},
			{
				"第3行第1个URL",
				new SeniorEditModel
				{
					Content = "第3行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_1Url
					}
				}
			},
			{
				"第3行第2个URL",
				new SeniorEditModel
				{
					Content = "第3行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_2Url
					}
				}
			},
			{
				"第3行第3个URL",
				new SeniorEditModel
				{
					Content = "第3行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_3Url
					}
				}
			},
			{
				"第3行第4个URL",
				new SeniorEditModel
				{
					Content = "第3行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_4Url
					}
				}
			},
			{
				"第3行第5个URL",
				new SeniorEditModel
				{
					Content = "第3行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_5Url
					}
				}
			},
			{
				"第3行第6个URL",
				new SeniorEditModel
				{
					Content = "第3行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_6Url
					}
				}
			},
			{
				"第3行第7个URL",
				new SeniorEditModel
				{
					Content = "第3行第7个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_7Url
					}
				}
			},
			{
				"第3行第8个URL",
				new SeniorEditModel
				{
					Content = "第3行第8个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_8Url
					}
				}
			},
			{
				"第3个通用菜单",
				new SeniorEditModel
				{
					Content = "第3个通用菜单",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row3_1Url,
						CrownCommonKeyEditor.Row3_2Url,
						CrownCommonKeyEditor.Row3_3Url,
						CrownCommonKeyEditor.Row3_4Url,
						CrownCommonKeyEditor.Row3_5Url,
						CrownCommonKeyEditor.Row3_6Url,
						CrownCommonKeyEditor.Row3_7Url,
						CrownCommonKeyEditor.Row3_8Url
					}
				}
			},
			{
				"第4行第1个URL",
				new SeniorEditModel
				{
					Content = "第4行第1个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_1Url
					}
				}
			},
			{
				"第4行第2个URL",
				new SeniorEditModel
				{
					Content = "第4行第2个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_2Url
					}
				}
			},
			{
				"第4行第3个URL",
				new SeniorEditModel
				{
					Content = "第4行第3个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_3Url
					}
				}
			},
			{
				"第4行第4个URL",
				new SeniorEditModel
				{
					Content = "第4行第4个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_4Url
					}
				}
			},
			{
				"第4行第5个URL",
				new SeniorEditModel
				{
					Content = "第4行第5个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_5Url
					}
				}
			},
			{
				"第4行第6个URL",
				new SeniorEditModel
				{
					Content = "第4行第6个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_6Url
					}
				}
			},
			{
				"第4行第7个URL",
				new SeniorEditModel
				{
					Content = "第4行第7个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_7Url
					}
				}
			},
			{
				"第4行第8个URL",
				new SeniorEditModel
				{
					Content = "第4行第8个URL",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_8Url
					}
				}
			},
			{
				"第4个通用菜单",
				new SeniorEditModel
				{
					Content = "第4个通用菜单",
					Column = new List<SqlColumn>
					{
						CrownCommonKeyEditor.Row4_1Url,
						CrownCommonKeyEditor.Row4_2Url,
						CrownCommonKeyEditor.Row4_3Url,
						CrownCommonKeyEditor.Row4_4Url,
						CrownCommonKeyEditor.Row4_5Url,
						CrownCommonKeyEditor.Row4_6Url,
						CrownCommonKeyEditor.Row4_7Url,
						CrownCommonKeyEditor.Row4_8Url
					}
				}
			}
		};
		/// <summary>
		/// The tracking-URL placeholder table holds ten brace-wrapped tokens, each mapped to an
		/// MConditionType whose ColumnName repeats the key. The first nine form three families,
		/// "{关键词}", "{关键词含最大拼写}" and "{关键词含最大拼写优化QY}", and within each family the suffix sets
		/// SpellType. No suffix gives NoSpell, an "ESC" suffix gives AllSpell and a "首字母大写" suffix
		/// gives FirstSpell, so "{关键词含最大拼写ESC}" maps to AllSpell. "{创意标题}" is the only Custom
		/// token. The dictionary uses the default case-sensitive string comparer, so lookups need
		/// the exact token including braces and the uppercase "ESC".
		/// </summary>
		public static Dictionary<string, MConditionType> TrackURLKeyWordSource = new Dictionary<string, MConditionType>
		{
			{
				"{关键词}",
				new MConditionType
				{
					ColumnName = "{关键词}",
					SpellType = ETrackSpellType.NoSpell
				}
			},
			{
				"{关键词ESC}",
				new MConditionType
				{
					ColumnName = "{关键词ESC}",
					SpellType = ETrackSpellType.AllSpell
				}
			},
			{
				"{关键词首字母大写}",
				new MConditionType
				{
					ColumnName = "{关键词首字母大写}",
					SpellType = ETrackSpellType.FirstSpell
				}
			},
			{
				"{关键词含最大拼写}",
				new MConditionType
				{
					ColumnName = "{关键词含最大拼写}",
					SpellType = ETrackSpellType.NoSpell
				}
			},
			{
				"{关键词含最大拼写ESC}",
				new MConditionType
				{
					ColumnName = "{关键词含最大拼写ESC}",
					SpellType = ETrackSpellType.AllSpell
				}
			},
			{
				"{关键词含最大拼写首字母大写}",
				new MConditionType
				{
					ColumnName = "{关键词含最大拼写首字母大写}",
					SpellType = ETrackSpellType.FirstSpell
				}
			},
			{
				"{关键词含最大拼写优化QY}",
				new MConditionType
				{
					ColumnName = "{关键词含最大拼写优化QY}",
					SpellType = ETrackSpellType.NoSpell
				}
			},
			{
				"{关键词含最大拼写优化QYESC}",
				new MConditionType
				{
					ColumnName = "{关键词含最大拼写优化QYESC}",
					SpellType = ETrackSpellType.AllSpell
				}
			},
			{
				"{关键词含最大拼写优化QY首字母大写}",
				new MConditionType
				{
					ColumnName = "{关键词含最大拼写优化QY首字母大写}",
					SpellType = ETrackSpellType.FirstSpell
				}
			},
			{
				"{创意标题}",
				new MConditionType
				{
					ColumnName = "{创意标题}",
					SpellType = ETrackSpellType.Custom
				}
			}
		};
	}
}
