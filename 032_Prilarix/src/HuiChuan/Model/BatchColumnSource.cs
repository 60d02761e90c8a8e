/*
 * Holds shared, process-wide lookup data for batch column handling: two parallel sets of per-kind
 * column lists and two column-keyed dictionaries. The lists are public static fields with no
 * initializer, so each reads as null until something assigns it, and once assigned every caller
 * sees that same list instance. The Select_ and Contain_ sets each hold 34 fields with the same
 * suffixes in the same order, so one kind of item has one field in each set. The dictionaries are
 * built once, when the type is first used, and supply per-column defaults and accepted text
 * labels.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model
{
	public partial class BatchColumnSource
	{
		/// <summary>
		/// The Select_ set begins with plan lists split by platform (Web, AndroidLink,
		/// AndroidSelect, IOS), followed by the group, keyword and SEMIdea lists.
		/// </summary>
		public static List<BatchColumnSourceModel> Select_Plan_Web_Source;

		public static List<BatchColumnSourceModel> Select_Plan_AndroidLink_Source;

		public static List<BatchColumnSourceModel> Select_Plan_AndroidSelect_Source;

		public static List<BatchColumnSourceModel> Select_Plan_IOS_Source;

		public static List<BatchColumnSourceModel> Select_Group_Source;

		public static List<BatchColumnSourceModel> Select_Keyword_Source;

		public static List<BatchColumnSourceModel> Select_SEMIdea_Source;

		/// <summary>
		/// From here to Select_SeniorIdea_SEMSeniorHotspot_Source, each list covers one SeniorIdea
		/// subtype. Its suffix after SeniorIdea_ is repeated exactly by a Contain_ field below, so
		/// the two sets stay aligned only if subtypes are added or removed in pairs.
		/// </summary>
		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorImgLink_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorGoldenZone_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorCardSubChain_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorIosApp_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorIosDetail_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorAndroid_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorAndroidDetail_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorPopularBooth_Source;

		/// <summary>
		/// Hunter, TagAbstract and SubChain have no Senior prefix after SEM. Their Contain_ twins
		/// use the same spelling, so any pairing by name must match these exact forms.
		/// </summary>
		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMHunter_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMTagAbstract_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSubChain_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorCss_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorCard_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorNebulaBanner_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorLabeltext_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorWindow_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorIndustrySenior_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorPanorama_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorAtlas_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorTitleAtlas_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorGoodsHologram_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorProductDetails_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorSupreme_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorArticleDetails_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorServerBook_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorNavigationSupreme_Source;

		public static List<BatchColumnSourceModel> Select_SeniorIdea_SEMSeniorHotspot_Source;

		/// <summary>
		/// The Contain_ set mirrors the Select_ fields one to one, with the same suffixes in the
		/// same order. Like them, these lists have no initializer here, so each starts out null.
		/// </summary>
		public static List<BatchColumnSourceModel> Contain_Plan_Web_Source;

		public static List<BatchColumnSourceModel> Contain_Plan_AndroidLink_Source;

		public static List<BatchColumnSourceModel> Contain_Plan_AndroidSelect_Source;

		public static List<BatchColumnSourceModel> Contain_Plan_IOS_Source;

		public static List<BatchColumnSourceModel> Contain_Group_Source;

		public static List<BatchColumnSourceModel> Contain_Keyword_Source;

		public static List<BatchColumnSourceModel> Contain_SEMIdea_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorImgLink_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorGoldenZone_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorCardSubChain_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorIosApp_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorIosDetail_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorAndroid_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorAndroidDetail_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorPopularBooth_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMHunter_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMTagAbstract_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSubChain_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorCss_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorCard_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorNebulaBanner_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorLabeltext_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorWindow_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorIndustrySenior_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorPanorama_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorAtlas_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorTitleAtlas_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorGoodsHologram_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorProductDetails_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorSupreme_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorArticleDetails_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorServerBook_Source;

		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorNavigationSupreme_Source;

		/// <summary>
		/// This is the last of the 34 Contain_ lists. Its Select_ twin is
		/// Select_SeniorIdea_SEMSeniorHotspot_Source.
		/// </summary>
		public static List<BatchColumnSourceModel> Contain_SeniorIdea_SEMSeniorHotspot_Source;

		/// <summary>
		/// Width and Height map to the four-character string "null", not to a null reference, so a
		/// consumer that writes these values out gets that literal text. The readonly modifier
		/// fixes only the field reference: entries can still be added, changed or removed at run
		/// time, and every user sees the change. Indexing with a column that has no entry, such as
		/// ImageUrl, throws KeyNotFoundException, while TryGetValue or ContainsKey avoids that.
		/// </summary>
		public static readonly Dictionary<Prilarix.Data.V3.Column, string> BatchAddDefult = new Dictionary<Prilarix.Data.V3.Column, string>
		{
			{
				Prilarix.Data.V3.Column.Width,
				"null"
			},
			{
				Prilarix.Data.V3.Column.Height,
				"null"
			}
		};

		/// <summary>
		/// Maps a column to the list of text labels accepted for it, with one to three labels per
		/// column. ImageUrl, ImageWidth, ImageHeight and ButtonText each take a Chinese label plus
		/// a lowercase English one, DisplayUrl takes three labels, and Weight, ClickUrl and the MT,
		/// HJName_BG, TitleUnion and LabelText columns take one each. Every English label is
		/// written in lowercase. The field is not readonly, so the whole table can be replaced as
		/// well as edited. Columns with no entry, such as Width, throw KeyNotFoundException on an
		/// indexer lookup.
		/// </summary>
		public static Dictionary<Prilarix.Data.V3.Column, List<string>> ImportCompatibleTable = new Dictionary<Prilarix.Data.V3.Column, List<string>>
		{
			{
				Prilarix.Data.V3.Column.ImageUrl,
				new List<string>
				{
					"图片地址",
					"imageurl"
				}
			},
			{
				Prilarix.Data.V3.Column.ImageWidth,
				new List<string>
				{
					"图片宽度",
					"imagewidth"
				}
			},
			{
				Prilarix.Data.V3.Column.ImageHeight,
				new List<string>
				{
					"图片高度",
					"imageheight"
				}
			},
			{
				Prilarix.Data.V3.Column.Weight,
				new List<string>
				{
					"创意权重"
				}
			},
			{
				Prilarix.Data.V3.Column.DisplayUrl,
				new List<string>
				{
					"PC展现地址",
					"pcdisplayurl",
					"豆子域PC展现地址"
				}
			},
			{
				Prilarix.Data.V3.Column.ClickUrl,
				new List<string>
				{
					"click_url"
				}
			},
			{
				Prilarix.Data.V3.Column.MTTitle,
				new List<string>
				{
					"移动标题"
				}
			},
			{
				Prilarix.Data.V3.Column.MTDescription1,
				new List<string>
				{
					"移动描述1"
				}
			},
			{
				Prilarix.Data.V3.Column.MTDescription2,
				new List<string>
				{
					"移动描述2"
				}
			},
			{
				Prilarix.Data.V3.Column.HJName_BG,
				new List<string>
				{
					"彩虹创意图片风格"
				}
			},
			{
				Prilarix.Data.V3.Column.TitleUnion_H5,
				new List<string>
				{
					"彩虹创意文案联动_h5"
				}
			},
			{
				Prilarix.Data.V3.Column.TitleUnion_WMR,
				new List<string>
				{
					"彩虹创意文案联动_无名人"
				}
			},
			{
				Prilarix.Data.V3.Column.TitleUnion_DouYin,
				new List<string>
				{
					"彩虹创意文案联动_抖音"
				}
			},
			{
				Prilarix.Data.V3.Column.ButtonText,
				new List<string>
				{
					"按钮文案",
					"buttontext"
				}
			},
			{
				Prilarix.Data.V3.Column.LabelText,
				new List<string>
				{
					"标签文案"
				}
			}
		};
	}
}
