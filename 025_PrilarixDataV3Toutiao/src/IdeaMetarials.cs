/*
 * Names the columns of an idea-materials table, where each row pairs an idea id and a material
 * index with the image id, video id and title at that index. Columns are exposed as getters over
 * readonly fields.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// IdeaMetarials表对象
	/// </summary>
	public class IdeaMetarials : Table
	{
		private readonly Column _ideaId;
		/// <summary>
		/// ArrIndex is a position in an idea's material list, so it is read together with IdeaId.
		/// </summary>
		private readonly Column _arrIndex;
		private readonly Column _imageId;
		private readonly Column _videoid;
		private readonly Column _title;

		/// <summary>
		///创意Id 
		/// </summary>
		public Column IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ideaId;
			}
		}

		/// <summary>
		///广告创意物料下标 
		/// </summary>
		public Column ArrIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _arrIndex;
			}
		}

		/// <summary>
		///图片id 
		/// </summary>
		public Column ImageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _imageId;
			}
		}

		/// <summary>
		///视频ID 
		/// </summary>
		public Column Videoid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _videoid;
			}
		}

		/// <summary>
		///标题 
		/// </summary>
		public Column Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _title;
			}
		}

	}
}
