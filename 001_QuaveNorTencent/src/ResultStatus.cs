namespace QuaveNor.Tencent
{
	/// <summary>
	/// Result codes; UnKnow is -1, so default(ResultStatus) is Success (0), and DataIsEmpty starts
	/// a second block at 100, making WebException 101 and LocalFail 102.
	/// </summary>
	public enum ResultStatus
	{
		UnKnow = -1,
		Success,
		PartialSuccess,
		Fail,
		SystemFail,
		DataIsEmpty = 100,
		WebException,
		LocalFail
	}
}
