using System;

namespace QuaveNor
{
	/// <summary>
	/// 媒介账户初步解析数据
	/// </summary>
	public class DataAnalyzeInfo
	{
		/// <summary>
		/// 媒体平台ID
		/// </summary>
		public int PlatformId { get; set; }

		/// <summary>
		/// 媒介账户 (媒体广告主账户ID)
		/// </summary>
		public long AccountId { get; set; }

		/// <summary>
		/// 任务ID
		/// </summary>
		public string TaskId { get; set; }
		
		/// <summary>
		/// 解析类型 account为账户解析
		/// </summary>
		public string AnalyzeType { get; set; }
		
		/// <summary>
		/// 下载日期
		/// </summary>
		public System.DateTime DownloadDate { get; set; }

		/// <summary>
		/// 解析日期 
		/// </summary>
		public System.DateTime AnalyzeDate { get; set; }
		
		/// <summary>
		/// 解析状态
		/// </summary>
		public short AnalyzeState { get; set; }
	}
}
