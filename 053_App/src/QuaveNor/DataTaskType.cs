namespace QuaveNor
{
	/// <summary>
	/// 数据任务类型
	/// </summary>
	public class DataTaskType
	{
		/// <summary>
		/// 完整账户
		/// </summary>
		public const string account_full_file = "account_full_file";
	}
}
