namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
{
	/// <summary>
	/// The targeting mode of the batch-add targeting popups, as their JwGroupBox_TargetMode keys it
	/// (key "0" the detailed groups, key "1" automatic): written from its callers.
	/// </summary>
	public enum EBatchAddTargetMode
	{
		AdvancedTargeting = 0,
		AutoTargeting = 1,
	}

	/// <summary>
	/// The platform of the batch-add targeting popups, as ModulePlatform keys it (0 no limit, 1 Android, 2 iOS).
	/// </summary>
	public enum EBatchAddPlatformType
	{
		Unlimit = 0,
		Android = 1,
		IOS = 2,
	}
}
