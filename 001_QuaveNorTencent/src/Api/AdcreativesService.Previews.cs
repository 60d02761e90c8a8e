using System.Collections.Generic;
using Newtonsoft.Json;
using QuaveNor.Tencent.Api;
using log4net;

namespace QuaveNor.Tencent.Api
{
    //创意管理服务
    public partial class AdcreativesService : serviceBaisc
	{
        public partial class Url_RestrictionType
        {

			/// <summary>
			/// 指定url匹配规则的单个问号（?）和两个连续星号（**）表示通配符：（1）表示仅匹配1个字符的通配符 ? （2）表示匹配长度为0个或多个字符的通配符 **
			/// </summary>
			public string url_pattern
			{
				// The pattern is matched as a whole. A "?" matches exactly one character and "**"
				// matches any run, including none.
				get;
				set;
			}
		}
	
		/// <summary>
		/// Every numeric limit is a plain long, so a limit that is not given reads as 0. Treating 0
		/// as "no limit" is the caller's choice.
		/// </summary>
		public class Video_RestrictionType
        {

			/// <summary>
			/// 素材宽度，单位像素
			/// </summary>
			public long width
			{
				get;
				set;
			}
	
			/// <summary>
			/// 素材高度，单位像素
			/// </summary>
			public long height
			{
				get;
				set;
			}
	
			/// <summary>
			/// 素材最小宽度，单位像素
			/// </summary>
			public long min_width
			{
				get;
				set;
			}
	
			/// <summary>
			/// 素材最小高度，单位像素
			/// </summary>
			public long min_height
			{
				get;
				set;
			}
	
			/// <summary>
			/// 视频宽度方向比例，需与视频高度比例配合使用
			/// </summary>
			public long ratio_width
			{
				// Only meaningful together with ratio_height. A pair such as 16 and 9 describes
				// the aspect, not pixel sizes.
				get;
				set;
			}
	
			/// <summary>
			/// 视频高度方向比例，需与视频宽度比例配合使用
			/// </summary>
			public long ratio_height
			{
				get;
				set;
			}
	
			/// <summary>
			/// 素材文件大小，单位字节
			/// </summary>
			public long file_size
			{
				get;
				set;
			}
	
			/// <summary>
			/// 视频文件格式
			/// </summary>
			public List<string> file_format
			{
				// May be null when no formats are given. Check it before iterating.
				get;
				set;
			}
	
			/// <summary>
			/// 最小播放时长
			/// </summary>
			public long min_duration
			{
				get;
				set;
			}
	
			/// <summary>
			/// 最大播放时长
			/// </summary>
			public long max_duration
			{
				get;
				set;
			}
		}
	
		public class EnumerationType
        {

			/// <summary>
			/// 枚举值
			/// </summary>
			public string value
			{
				get;
				set;
			}
	
			/// <summary>
			/// 枚举值描述
			/// </summary>
			public string description
			{
				get;
				set;
			}
		}
	
		public class Adcreative_Sample_ImageType
        {

			/// <summary>
			/// 图片名称
			/// </summary>
			public string name
			{
				get;
				set;
			}
	
			/// <summary>
			/// 缩略图地址
			/// </summary>
			public string thumb
			{
				get;
				set;
			}
	
			/// <summary>
			/// 大图地址
			/// </summary>
			public string image
			{
				get;
				set;
			}
		}
		/// <summary>
		/// Same properties as linkPageSpec. A change to one of them usually needs the same change
		/// in the other, or the two landing page shapes drift apart.
		/// </summary>
		public class PageSpecType
        {

			/// <summary>
			/// 落地页ID
			/// </summary>
			public long? page_id
			{
				// Nullable so a missing page ID stays null rather than reading as 0, which a plain
				// long would do when the field is absent.
				get;
				set;
			}
	
			/// <summary>
			/// 落地页URL
			/// </summary>
			public string page_url
			{
				get;
				set;
			}
	
			/// <summary>
			/// 小程序落地页规格
			/// </summary>
			public miniProgramSpec mini_program_spec
			{
				get;
				set;
			}
	
			/// <summary>
			/// 小游戏落地页规格
			/// </summary>
			public miniGameSpec mini_game_spec
			{
				get;
				set;
			}
		}
		public class miniProgramSpec
        {

			/// <summary>
			/// 小程序app ID
			/// </summary>
			public string mini_program_id
			{
				get;
				set;
			}
	
			/// <summary>
			/// 小程序访问路径
			/// </summary>
			public string mini_program_path
			{
				get;
				set;
			}
		}
		//动态创意落地页规格
		public class linkPageSpec
        {

			/// <summary>
			/// 落地页ID
			/// </summary>
			public long? page_id
			{
				// Kept nullable for the same reason as in PageSpecType: null means no page ID, not
				// page 0.
				get;
				set;
			}
	
			/// <summary>
			/// 落地页URL
			/// </summary>
			public string page_url
			{
				get;
				set;
			}
	
			/// <summary>
			/// 小程序落地页规格
			/// </summary>
			public miniProgramSpec mini_program_spec
			{
				get;
				set;
			}
	
			/// <summary>
			/// 小游戏落地页规格
			/// </summary>
			public miniGameSpec mini_game_spec
			{
				get;
				set;
			}
		}
		public class miniGameSpec
        {

			/// <summary>
			/// 跳转至小游戏后上报的附加字段
			/// </summary>
			public string mini_game_tracking_parameter
			{
				get;
				set;
			}
		}
		public class Dynamic_Adcreative_SpecType
        {

			/// <summary>
			/// 商品目录id
			/// </summary>
			public long? product_catalog_id
			{
				// Nullable, so an absent catalog ID is told apart from a catalog ID of 0.
				get;
				set;
			}
	
			/// <summary>
			/// 商品投放数量模式
			/// </summary>
			public string product_items_quantity_mode
			{
				get;
				set;
			}
	
			/// <summary>
			/// 商品库类型
			/// </summary>
			public string product_source
			{
				get;
				set;
			}
		}
		//创意预览请求
		public class Adcreative_PreviewsType_add
        {

			/// <summary>
			/// 广告账号id
			/// </summary>
			public long account_id
			{
				// Plain long, so an unset account ID becomes 0 instead of null.
				get;
				set;
			}
	
			/// <summary>
			/// 推广计划id
			/// </summary>
			public long campaign_id
			{
				get;
				set;
			}
	
			/// <summary>
			/// 用户id类型
			/// </summary>
			public string user_id_type
			{
				get;
				set;
			}
	
			/// <summary>
			/// 用户id列表
			/// </summary>
			public List<string> user_id_list
			{
				// May be null. Each entry is read according to user_id_type.
				get;
				set;
			}
		}
	
		public class Adcreative_PreviewsType_getRsp
        {

			/// <summary>
			/// 创意预览列表
			/// </summary>
			public List<Adcreative_PreviewsType> list
			{
				// May be null or empty when there are no previews.
				get;
				set;
			}
		}
	
		public class Adcreative_PreviewsType
        {

			/// <summary>
			/// 用户id
			/// </summary>
			public string user_id
			{
				get;
				set;
			}
	
			/// <summary>
			/// 时长
			/// </summary>
			public long duration
			{
				get;
				set;
			}
		}
		/// <summary>
		/// Holds only the image signature, unlike CreativeImage, which also carries a title,
		/// description and corporate info.
		/// </summary>
		public class CreativeFormsImage
        {

			/// <summary>
			/// 图片签名
			/// </summary>
			public string image
			{
				get;
				set;
			}
		}
		public partial class CreativeImage
        {

			/// <summary>
			/// 图片签名
			/// </summary>
			public string image
			{
				get;
				set;
			}
	
			/// <summary>
			/// 图片标题
			/// </summary>
			public string title
			{
				get;
				set;
			}
	
			/// <summary>
			/// 企业信息
			/// </summary>
			public corporate corporate
			{
				get;
				set;
			}
	
			/// <summary>
			/// 图片描述
			/// </summary>
			public string description
			{
				get;
				set;
			}
		}
	}
}
