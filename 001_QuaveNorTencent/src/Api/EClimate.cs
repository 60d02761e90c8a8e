/*
 * Weather conditions, sunny, cloudy, rainy, foggy, snowy and sandy, each tagged with its Chinese
 * label through AttachBinderData.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EClimate
	{
		[AttachBinderData("晴天")]
		SHINE,
		[AttachBinderData("阴天")]
		CLOUDY,
		[AttachBinderData("雨天")]
		RAINY,
		[AttachBinderData("雾")]
		FOGGY,
		[AttachBinderData("雪")]
		SNOWY,
		[AttachBinderData("沙尘")]
		SANDY
	}
}
