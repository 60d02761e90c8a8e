namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// App conversion steps from download start through download finish and install to activation;
	/// UNKNOWN is 0.
	/// </summary>
	public enum EConversion_Type
	{
		UNKNOWN,
		APP_START_DOWNLOAD,
		APP_FINISH_DOWNLOAD,
		APP_INSTALL,
		APP_ACTIVATE
	}
}
