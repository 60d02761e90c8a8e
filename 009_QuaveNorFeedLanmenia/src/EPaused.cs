using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Enabled is 0, so a default value means enabled.
	/// </summary>
	public enum EPaused
	{
		[AttachBinderData("启用")]
		Enabled,
		[AttachBinderData("暂停")]
		Paused,
		// 033 ModuleTree's plan filters: running is enabled, paused is paused.
		[AttachBinderData("启用")] 投放中 = Enabled,
		[AttachBinderData("暂停")] 暂停中 = Paused
	}
}
