/*
 * Lays out the columns of the table linking a plan to its creative materials. A row is one element
 * of a plan's image list, placed by PlanId and ArrIndex. Each column is a readonly field returned
 * unchanged by a get-only property.
 */
using Prilarix.Data.V3;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// 程序化创意，关联计划-创意素材
	/// </summary>
	public class PlanIdeaImageList : Table
	{
		#region 表结构定义
		readonly Column _planId;

		/// <summary>
		/// 计划ID
		/// </summary>
		public Column PlanId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _planId; }
		}

		readonly Column _arrIndex;

		/// <summary>
		/// 数组索引
		/// </summary>
		public Column ArrIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _arrIndex; }
		}

		/// <summary>
		/// Holds a single image ID; ImageIds below holds several IDs in one string.
		/// </summary>
		readonly Column _imageId;

		/// <summary>
		/// 图片ID
		/// </summary>
		public Column ImageId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _imageId; }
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

		/// <summary>
		/// The property is spelled Videoid, matching PlanIdeaCreatives and PlanIdea.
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

		readonly Column _imageIds;

		/// <summary>
		/// 图片ID组，由“、”和创意素材ID组成，如：1604622253765643、1604622253765644、1604622253765645
		/// </summary>
		public Column ImageIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _imageIds; }
		}

		/// <summary>
		/// Separated by a full-width "，", not the "、" used by ImageIds, so each column needs its
		/// own delimiter when split.
		/// </summary>
		readonly Column _templateIds;

		/// <summary>
		/// DPA代码段ID组，间隔“，“
		/// </summary>
		public Column TemplateIds
		{
			// Like every getter here, marked NoInlining so it stays a separate call.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _templateIds; }
		}
		#endregion

	}
}
