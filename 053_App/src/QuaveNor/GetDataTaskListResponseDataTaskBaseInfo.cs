using System;
using Prilarix.Common;

namespace QuaveNor
{
	/// <summary>
	/// 数据任务列表基础数据
	/// </summary>
	public class DataTaskBaseInfo
	{
		/// <summary>
		/// 媒体平台
		/// </summary>
		public EPlatform Plat { get; set; }

		/// <summary>
		/// 媒介账户 (媒体广告主账户ID)
		/// </summary>
		public string UnionId { get; set; }
		
		/// <summary>
		/// 任务数据类型
		/// </summary>
		public string DataTaskType { get; set; }
		
		/// <summary>
		/// 下载日期
		/// </summary>
		public System.DateTime DataTaskDownloadDate { get; set; }

		/// <summary>
		/// 数据任务创建日期
		/// </summary>
		public DateTime DataTaskCreateDate { get; set; }
		
		/// <summary>
		/// 数据任务ID
		/// </summary>
		public string DataTaskId { get; set; }
		
		/// <summary>
		/// 数据任务ID状态
		/// </summary>
		public EDataTaskState DataTaskState { get; set; }
	}

	/// <summary>
	/// 数据任务列表完成报告完成的任务数据(包含文件)
	/// </summary>
	public class DataTaskBaseInfoExFilePath : DataTaskBaseInfo
	{
		/// <summary>
		/// 自定义文件保存名称关键词
		/// </summary>
		public string CustomFileNameKey { get; set; }

		/// <summary>
		/// 如果是 EFileType.Both 是返回两个文件 文本和ZIP 文件的合集
		/// 文件的后缀类型 .txt .zip
		/// </summary>
		public EFileType FileType { get; set; }

		public DataTaskBaseInfoExFilePath() { }

		/// <summary>
		/// 从基类获取自定义转的到这个类中
		/// </summary>
		/// <param name="data">基类对象</param>
		/// <param name="customFileNameKey">自定义文件保存名称关键词</param>
		/// <param name="fileType"> 如果是 EFileType.Both 是返回两个文件 文本和ZIP 文件的合集</param>
		public DataTaskBaseInfoExFilePath(DataTaskBaseInfo data, string customFileNameKey = null, EFileType fileType = EFileType.Text)
		{
			// The file name key and file type are set before the null check, so a null source
			// still yields an object carrying them, with every copied field left at its default.
			this.CustomFileNameKey = customFileNameKey;
			this.FileType = fileType;
			// With null data the platform, identifiers, dates and state stay at their type
			// defaults, such as DateTime.MinValue for both dates.
			if (data == null) return;
			// Every base property is copied one by one; a property added to the base class is not
			// carried over unless it is added here too.
			this.Plat = data.Plat;
			this.UnionId = data.UnionId;
			this.DataTaskId = data.DataTaskId;
			this.DataTaskType = data.DataTaskType;
			this.DataTaskCreateDate = data.DataTaskCreateDate;
			this.DataTaskDownloadDate = data.DataTaskDownloadDate;
			this.DataTaskState = data.DataTaskState;
		}
	}
}
