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
		Edit = Update,

		/// <summary>The other spellings the Bll, the editors and the importers use (BKeywordEditor, BPlanEditor, the CSV
		/// importers): 新增 as Insert/New/增加, 修改 as 修改, 删除 as ToDelete, 无修改 as NONE/Normal/NoChanged/Original.</summary>
		[AttachBinderData("新增")]
		Insert = Add,
		[AttachBinderData("新增")]
		New = Add,
		[AttachBinderData("新增")]
		增加 = Add,
		[AttachBinderData("修改")]
		修改 = Update,
		[AttachBinderData("删除")]
		ToDelete = Delete,
		// 030 UploadManager.UploadEntity's spellings.
		[AttachBinderData("删除")]
		DEL = Delete,
		[AttachBinderData("新增")]
		NEW = Add,
		[AttachBinderData("修改")]
		UPDATE = Update,
		// 030 UploadManager.KeywordIdeaTasks's keyword/idea task (Do).
		[AttachBinderData("删除")]
		DeleteKeywordEditorUpload = Delete,
		[AttachBinderData("新增")]
		AddKeywordEditorUpload = Add,
		[AttachBinderData("修改")]
		UpdateKeywordEditorUpload = Update,
		[AttachBinderData("无修改")]
		NONE = Default,
		[AttachBinderData("无修改")]
		NULL = Default,
		[AttachBinderData("无修改")]
		Normal = Default,
		[AttachBinderData("无修改")]
		NoChanged = Default,
		[AttachBinderData("无修改")]
		Original = Default,
		/// <summary>Get: a row as downloaded, not changed since (BaiduCsvImport tags such a row Update when it is
		/// changed); Copy: a row copied in, to be uploaded as new.</summary>
		[AttachBinderData("无修改")]
		Get = Default,
		[AttachBinderData("新增")]
		Copy = Add,
		/// <summary>恢复: a row put back, which the batch update switches to Edit (BBatchWorkData).</summary>
		[AttachBinderData("恢复")]
		RecoveryStatus = 220,
		/// <summary>同步: a local change taken as synced without a request (BCrownCommonKey delete of an item with no
		/// online id).</summary>
		[AttachBinderData("同步")]
		Sync = 221,
		/// <summary>The row marks the 030 CommonFilterHelper.TagFilter lists (重点, 完成, 不重要 beside 无修改/Normal).</summary>
		[AttachBinderData("重点")]
		Focus = 222,
		[AttachBinderData("完成")]
		Finish = 223,
		[AttachBinderData("不重要")]
		Unimportant = 224
	}

	/// <summary>
	/// The form the crown Bll pieces call (ETagType.Edit.Int32()): the tag's number, as the (int) casts beside it.
	/// </summary>
	public static class ETagTypeExtensions
	{
		public static int Int32(this ETagType aTag) => (int)aTag;
	}
}
