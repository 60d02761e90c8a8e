using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM
{
	/// <summary>
	/// Default is 0, so an uninitialised tag field reads as unmodified.
	/// </summary>
	public enum ETagType
	{
		[AttachBinderData("无修改")]
		Default,
		[AttachBinderData("新增")]
		Add,
		[AttachBinderData("修改")]
		Update,
		[AttachBinderData("删除")]
		Delete,

		/// <summary>The spellings the callers use for 无修改 (Default) and 修改 (Update), labelled as those are,
		/// whichever name an alias value prints under.</summary>
		[AttachBinderData("无修改")]
		None = Default,
		[AttachBinderData("修改")]
		Modify = Update,
		[AttachBinderData("修改")]
		Edit = Update
	}
}
