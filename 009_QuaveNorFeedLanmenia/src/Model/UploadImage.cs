namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	///     上传图片对象
	/// </summary>
	public class UploadImage
	{
		/// <summary>
		///     图片的ID
		/// </summary>
		public long? Id { get; set; }

		/// <summary>
		///     获取或设置 源图URL
		/// </summary>
		public string SrcImageUrl { get; set; }

		/// <summary>
		///     获取或设置 图片名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     获取或设置 图片宽度
		/// </summary>
		public int? Width { get; set; }

		/// <summary>
		///     获取或设置 图片高度
		/// </summary>
		public int? Height { get; set; }

		/// <summary>
		///     获取或设置 图片大小
		/// </summary>
		public int? Size { get; set; }

		/// <summary>
		///     获取或设置 图片访问地址
		/// </summary>
		public string HcImageUrl { get; set; }
	}
}
