namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// 结果状态
	/// </summary>
	public enum ResultState
	{
		/// <summary>
		/// 成功
		/// </summary>
		Success,

		/// <summary>
		/// 失败
		/// </summary>
		Fail,

		/// <summary>
		/// 部分失败
		/// </summary>
		PartialFail,

		/// <summary>
		/// 取消
		/// </summary>
		Cancel,

		// The grids' names of success (as EResultState: Successful, FinishSucceed, Ok, 成功).
		Successful = Success,
		FinishSucceed = Success,
		Ok = Success,
		成功 = Success,
		// GroupControl's name of it (as EActionState).
		Succeed = Success,
		// ModuleCustomIdeaContentBatchNew's name of it (as ModelResultStateEnum).
		Valid = Success,
		// The batch-add popups' names of it (as EResult).
		SUCCESS = Success,
		OK = Success,
	}
}
