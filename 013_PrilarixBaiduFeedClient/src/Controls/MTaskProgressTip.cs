namespace Prilarix.Baidu.Feed.Client.Controls
{
	using Prilarix.Common;

	/// <summary>
	/// Per-task counts of succeeded, failed and ignored items.
	/// </summary>
	public class MTaskProgressTip
	{
		/// <summary>
		/// 成功数
		/// </summary>
		public int Sucessed { get; set; }

		/// <summary>
		/// 失败数
		/// </summary>
		public int Failed { get; set; }

		/// <summary>
		/// 忽略数
		/// </summary>
		public int Ignore { get; set; }
	}
}
