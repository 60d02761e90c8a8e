using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Kinds of creative element, from text, image and video to references, phone, form, consult
	/// and number components, each tagged with a Chinese label through AttachBinderData. TEXT is 0
	/// and so the default.
	/// </summary>
	public enum EElementType
	{
		[AttachBinderData("文本")]
		ELEMENT_TYPE_TEXT,
		[AttachBinderData("图片")]
		ELEMENT_TYPE_IMAGE,
		[AttachBinderData("视频")]
		ELEMENT_TYPE_VIDEO,
		[AttachBinderData("URL")]
		ELEMENT_TYPE_URL,
		[AttachBinderData("枚举类型")]
		ELEMENT_TYPE_ENUM,
		[AttachBinderData("Canvas")]
		ELEMENT_TYPE_CANVAS,
		[AttachBinderData("结构体类型")]
		ELEMENT_TYPE_STRUCT,
		/// <summary>
		/// The label describes external resource references, such as landing page, video post or
		/// WeChat mini program ids.
		/// </summary>
		[AttachBinderData("TSA 外部资源引用类型，例如应用宝落地页 id、视频说说 id、微信小程序 id")]
		ELEMENT_TYPE_REFERENCE,
		[AttachBinderData("布尔值")]
		ELEMENT_TYPE_BOOLEAN,
		[AttachBinderData("电话组件")]
		ELEMENT_TYPE_PHONE,
		[AttachBinderData("表单组件")]
		ELEMENT_TYPE_FORM,
		[AttachBinderData("咨询组件")]
		ELEMENT_TYPE_CONSULT,
		[AttachBinderData("数值型")]
		ELEMENT_TYPE_NUMBER
	}
}
