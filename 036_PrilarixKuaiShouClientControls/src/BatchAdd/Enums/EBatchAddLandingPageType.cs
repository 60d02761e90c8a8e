namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
{
	/// <summary>
	/// EBatchAddLandingPageType
	/// </summary>
	public enum EBatchAddLandingPageType
	{
		/// <summary>
		/// Url
		/// </summary>
		Url,

		///<summary>
		///落地页
		///</summary>
		LandingPage,
	}
}
