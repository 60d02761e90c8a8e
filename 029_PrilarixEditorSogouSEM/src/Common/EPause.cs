using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 暂停状态
	/// </summary>
	public enum EPause
	{
		/// <summary>
		/// enable is 0, so an unset value means enabled.
		/// </summary>
		[AttachBinderData("启用")]
		enable,
		[AttachBinderData("暂停")]
		pause,
		// SogouCsvImport: a new plan/group without a pause cell is enabled.
		[AttachBinderData("启用")]
		Enable = enable,
		// 030 PlanAdd's first choice (the plan's default); no value shown, so the number after pause.
		计划默认 = 2,
		// 030 BatchTreeHelper's spelling of pause, and 029 BPlan.WordEdit's run (as SEMPauseStatus).
		[AttachBinderData("暂停")]
		Pause = pause,
		[AttachBinderData("启用")]
		Run = enable,
		// 030 KeywordAdd's and GroupAdd's first choice: enabled.
		[AttachBinderData("启用")]
		Open = enable,
		[AttachBinderData("启用")]
		Normal = enable,
		// VelsalixCsvImport: a new plan/group without a pause cell runs (enabled).
		[AttachBinderData("启用")]
		run = enable
	}
}
