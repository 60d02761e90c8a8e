using Prilarix.Data.V3;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// 商品卡片类型列表
	/// </summary>
	public class PlanIdeaCommerceCards : Table
	{
		#region 表结构定义
		/// <summary>
		/// PlanId together with ArrIndex identifies one card; the card order in the source array is
		/// kept only through ArrIndex.
		/// </summary>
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

		readonly Column _title;

		/// <summary>
		/// 标题
		/// </summary>
		public Column Title
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _title; }
		}

		readonly Column _imageInfo;

		/// <summary>
		/// 图片信息
		/// </summary>
		public Column ImageInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _imageInfo; }
		}

		readonly Column _source;

		/// <summary>
		/// 图片来源
		/// </summary>
		public Column Source
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _source; }
		}
		#endregion

		// The card image's id and its ImageInfo's width, height and web URI, as 008 DataMethods writes them (created under these names).
		public Column ImageId { get; }
		public Column Width { get; }
		public Column Height { get; }
		public Column WebUri { get; }
	}
}
