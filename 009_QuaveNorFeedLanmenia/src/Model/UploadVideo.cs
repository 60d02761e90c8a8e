namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	///     上传视频对象
	/// </summary>
	public class UploadVideo
	{
		/// <summary>
		///     获取或设置 视频名称
		/// </summary>
		public string VideoName { get; set; }

		/// <summary>
		///     视频路径
		/// </summary>
		public string VideoPath { get; set; }
	}
}
