namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// URL处理
	/// </summary>
	public enum UrlOperat
	{
		/// <summary>
		/// Mobile is 0, so it is the default, not Default.
		/// </summary>
		Mobile,
		Default
	}
}
