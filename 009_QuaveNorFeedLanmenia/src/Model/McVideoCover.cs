using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	///     开放平台视频封面对象
	/// </summary>
	[Serializable]
	public class McVideoCover
	{
		/// <summary>
		///     获取或设置 视频封面Id
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		///     获取或设置 视频封面UserId
		/// </summary>
		/// <value>The user identifier.</value>
		public long UserId { get; set; }

		/// <summary>
		///     获取或设置 视频封面Key
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		///     获取或设置 视频封面名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     获取或设置 视频封面Format
		/// </summary>
		public int Format { get; set; }

		/// <summary>
		///     获取或设置 视频封面Extension
		/// </summary>
		public string Extension { get; set; }

		/// <summary>
		///     获取或设置 视频封面Length
		/// </summary>
		public long Length { get; set; }

		/// <summary>
		///     获取或设置 视频封面SourceType
		/// </summary>
		public int SourceType { get; set; }

		/// <summary>
		///     获取或设置 视频封面Fingerprint
		/// </summary>
		public string Fingerprint { get; set; }

		/// <summary>
		///     获取或设置 视频封面CreateTime
		/// </summary>
		public string CreateTime { get; set; }

		/// <summary>
		///     获取或设置 视频封面Url
		/// </summary>
		public string Url { get; set; }

		/// <summary>
		///     获取或设置 视频封面InnerUrl
		/// </summary>
		public string InnerUrl { get; set; }

		/// <summary>
		///     获取或设置 视频封面VideoId
		/// </summary>
		public long VideoId { get; set; }

		/// <summary>
		///     获取或设置 视频封面Width
		/// </summary>
		public int Width { get; set; }

		/// <summary>
		///     获取或设置 视频封面Height
		/// </summary>
		public int Height { get; set; }
	}
}
