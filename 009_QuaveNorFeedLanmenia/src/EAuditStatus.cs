using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EAuditStatus
	{
		Audited,
		Auditing,
		AuditReject,
		Other,
		/// <summary>
		/// Value 4 is unused; DisAudit is explicitly 5 while the others run 0 to 3.
		/// </summary>
		DisAudit = 5,
		// 021 DataMethods.GetVideoMd5DetailEvent leaves out videos in this state.
		Delete = 6,
		// 032 EnumFilterManager's audit filter names these: NotPassed the rejected state (alias); Normal, UnAudited and HasRefused
		// show no value, numbered after the largest (6).
		NotPassed = AuditReject,
		// 033 ModuleFastIdeaLogo leaves out the rejected logos (alias).
		Refuse = AuditReject,
		Normal = 7,
		UnAudited = 8,
		HasRefused = 9,
		// 033 BaseReport_KeywordDay's names: passed (审核通过) and in audit (审核中).
		Pass = Audited,
		Audit = Auditing,
		// 032 BSEMSeniorIosApp.AddNew: a new creative not yet audited, the 8 the sibling families' AddNew write (alias).
		NotAudited = UnAudited
	}
}
