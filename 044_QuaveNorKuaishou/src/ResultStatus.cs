namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 操作结果枚举
	/// </summary>
	public enum ResultStatus
	{
		/// <summary>
		/// No explicit values, so Fail is 0 and any undefined default reads as Fail.
		/// </summary>
		Fail,
		Success,
		PartFail,
		DataIsEmpty,
		SysFail,
		WebFail,
		/// <summary>
		/// The web (APIWeb) calls report a reply with result 1 as Finish; numbered after WebFail.
		/// </summary>
		Finish
	}
}
