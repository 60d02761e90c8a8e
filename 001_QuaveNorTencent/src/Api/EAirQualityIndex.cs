/*
 * Grades air quality in six steps from GOOD (0) to SEVERELY_POLLUTED (5), so a larger value means
 * worse air; each step carries its Chinese grade label through AttachBinderData.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EAirQualityIndex
	{
		[AttachBinderData("优")]
		GOOD,
		[AttachBinderData("良")]
		MODERATE,
		[AttachBinderData("轻度污染")]
		LIGHTLY_POLLUTED,
		[AttachBinderData("中度污染")]
		MODERATELY_POLLUTED,
		[AttachBinderData("重度污染")]
		HEAVILY_POLLUTED,
		[AttachBinderData("严重污染")]
		SEVERELY_POLLUTED
	}
}
