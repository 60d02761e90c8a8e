namespace Prilarix.ExControl.Models
{
	/// <summary>
	/// Names the shared layout properties that can be set on generated controls.
	/// </summary>
	public enum ECommonProperty
	{
		Height,// 高度
		Width,// 宽度
		Margin,
		Tag // 自定义标识
	}
}
