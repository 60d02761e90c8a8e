using System;
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	///     视频MD5信息对象
	/// </summary>
	[Serializable]
	public class VideoMd5Info
	{
		/// <summary>
		///     获取或设置 视频MD5信息
		/// </summary>
		/// <value>MD5信息.</value>
		public string Md5 { get; set; }

		/// <summary>
		///     获取或设置 视频格式(后缀名)
		/// </summary>
		/// <value>视频格式.</value>
		public string Extension { get; set; }

		/// <summary>
		///     获取或设置 封面创意格式(后缀名)
		/// </summary>
		/// <value>封面创意格式</value>
		public string CoverExtension { get; set; }

		/// <summary>
		///     获取或设置 视频视频ID
		/// </summary>
		/// <value>视频ID.</value>
		public long Id { get; set; }
	}
}
