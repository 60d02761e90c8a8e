namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Business type: online with or without third-party merchants, or offline; UNKNOWN is 0.
	/// </summary>
	public enum EBusinessType
	{
		UNKNOWN,
		ONLINE_INCLUDE_THIRD_PARTY_MERCHANTS,
		ONLINE_EXCLUDE_THIRD_PARTY_MERCHANTS,
		OFFLINE
	}
}
