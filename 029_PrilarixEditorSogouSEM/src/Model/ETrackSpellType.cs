using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// 追踪URL拼音类型
	/// </summary>
	public enum ETrackSpellType
	{
		/// <summary>
		/// AllSpell is 0, so unset means full spelling. NONE is 4 and is not the default.
		/// </summary>
		[AttachBinderData("全拼")]
		AllSpell,
		[AttachBinderData("首拼")]
		FirstSpell,
		[AttachBinderData("不拼")]
		NoSpell,
		[AttachBinderData("自定义")]
		Custom,
		[AttachBinderData("无")]
		NONE,
		[AttachBinderData("系统参数")]
		System,
		// 030 SetTrackUrl: the system-parameter check boxes (WrapPanel_System) under this name
		EditorSys = System,
		// 030 SetTrackUrl: conditions of this type are not stored with a template
		Index = 6
	}
}
