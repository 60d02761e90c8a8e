using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Education levels from doctorate down to primary school, each labelled in Chinese;
	/// JUNIOR_COLLEGE comes last, so numeric values do not rank by level.
	/// </summary>
	public enum EEducationType
	{
		[AttachBinderData("博士")]
		DOCTOR,
		[AttachBinderData("硕士")]
		MASTER,
		[AttachBinderData("本科")]
		BACHELOR,
		[AttachBinderData("高中")]
		SENIOR,
		[AttachBinderData("初中")]
		JUNIOR,
		[AttachBinderData("小学")]
		PRIMARY,
		[AttachBinderData("专科")]
		JUNIOR_COLLEGE
	}
}
