using System;
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	///     图片MD5信息对象
	/// </summary>
	[Serializable]
	public class ImageMd5Info
	{
		/// <summary>
		///     获取或设置 图片MD5信息
		/// </summary>
		/// <value>  MD5信息. </value>
		public string Md5 { get; set; }

		/// <summary>
		///     获取或设置 图片格式(后缀名)
		/// </summary>
		/// <value>  图片格式. </value>
		public string Extension { get; set; }

		/// <summary>
		///     获取或设置 图片ID
		/// </summary>
		/// <value>  图片ID. </value>
		public long Id { get; set; }
	}
}
