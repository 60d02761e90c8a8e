/*
 * Lays out the columns of the programmatic-creative table. Each column is held in a private
 * readonly field and exposed through a get-only property that returns that field unchanged, with
 * no other logic or shared state. PlanId and ArrIndex place a row within a plan's creatives list.
 * The other columns carry that element's title words, image, video and DPA identifiers. Several
 * property names repeat PlanIdea's plan-level creative columns and PlanIdeaImageList's columns, so
 * code matching columns across these tables by name finds them here.
 */
using Prilarix.Data.V3;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// 程序化创意
	/// </summary>
	public class PlanIdeaCreatives : Table
	{
		#region 表结构定义
		/// <summary>
		/// Readonly means the field can only be set in its declaration or a constructor, so PlanId
		/// returns the same Column instance for the life of the table object.
		/// </summary>
		readonly Column _planId;

		/// <summary>
		/// 计划ID
		/// </summary>
		public Column PlanId
		{
			// NoInlining keeps this getter a real method call instead of letting the JIT inline
			// the field read into callers. Every getter in this class carries the same attribute.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _planId; }
		}

		/// <summary>
		/// Paired with PlanId; one plan can own several rows, told apart only by this column.
		/// </summary>
		readonly Column _arrIndex;

		/// <summary>
		/// 数组索引
		/// </summary>
		public Column ArrIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _arrIndex; }
		}

		readonly Column _imageMode;

		/// <summary>
		/// 图片生成方式
		/// </summary>
		public Column ImageMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _imageMode; }
		}

		readonly Column _title;

		/// <summary>
		/// 标题
		/// </summary>
		public Column Title
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _title; }
		}

		/// <summary>
		/// Per its doc comment this holds JSON array text, while ImageIds holds a "、"-separated
		/// string, so the two columns need different parsing.
		/// </summary>
		readonly Column _creativeWordIds;

		/// <summary>
		/// 多标题文案词集合，类型为JSON array列表，粒度最小值是子创意，迭代中
		/// </summary>
		public Column CreativeWordIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creativeWordIds; }
		}

		readonly Column _imageIds;

		/// <summary>
		/// 图片ID组，由“、”和创意素材ID组成，如：1604622253765643、1604622253765644、1604622253765645
		/// </summary>
		public Column ImageIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _imageIds; }
		}

		readonly Column _imageId;

		/// <summary>
		/// 图片ID
		/// </summary>
		public Column ImageId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _imageId; }
		}

		/// <summary>
		/// The property below is spelled Videoid, not VideoId. Callers and name-based matching must
		/// use that spelling, which PlanIdea and PlanIdeaImageList share.
		/// </summary>
		readonly Column _videoId;

		/// <summary>
		/// 视频ID
		/// </summary>
		public Column Videoid
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _videoId; }
		}

		/// <summary>
		/// DerivePosterCid has no doc comment; nothing here describes its values.
		/// </summary>
		readonly Column _derivePosterCid;

		public Column DerivePosterCid
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _derivePosterCid; }
		}

		readonly Column _thirdPartyId;

		/// <summary>
		/// 第三方生成创意的图片、视频素材ID（注：创意生成方式=CREATIVE_MATERIAL_MODE_THIRD_PARTY第三方时使用）
		/// </summary>
		public Column ThirdPartyId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _thirdPartyId; }
		}

		readonly Column _dpaDictIds;

		/// <summary>
		/// DPA素材ids
		/// </summary>
		public Column DpaDictIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaDictIds; }
		}

		/// <summary>
		/// Holds a single code-segment id per row, whereas PlanIdeaImageList keeps a "，"-separated
		/// TemplateIds group.
		/// </summary>
		readonly Column _templateId;

		/// <summary>
		/// DPA代码段id
		/// </summary>
		public Column TemplateId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _templateId; }
		}

		/// <summary>
		/// The DPA columns from here down repeat PlanIdea's, with the same documented value codes
		/// for DpaTemplate and DpaVideoTemplateType.
		/// </summary>
		readonly Column _templateImageId;

		/// <summary>
		/// DPA模板图片id
		/// </summary>
		public Column TemplateImageId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _templateImageId; }
		}

		readonly Column _dpaTemplate;

		/// <summary>
		/// DPA类型
		/// 0-线索通
		/// 1-品牌通
		/// 3-商品目录
		/// 4-小店直播间
		/// 10-沉浸式短视频Pro
		/// </summary>
		public Column DpaTemplate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaTemplate; }
		}

		readonly Column _dpaVideoTemplateType;

		/// <summary>
		/// DPA视频模板类型
		/// 1-视频流
		/// 2-视频流+主副标题
		/// 4-沉浸式
		/// </summary>
		public Column DpaVideoTemplateType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaVideoTemplateType; }
		}

		readonly Column _dpaVideoTaskIds;

		/// <summary>
		/// DPA视频任务ids
		/// </summary>
		public Column DpaVideoTaskIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaVideoTaskIds; }
		}
		#endregion

	}
}
