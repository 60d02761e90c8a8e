namespace Prilarix.ExControl.Models
{
	/// <summary>
	/// Lists every kind of control the dynamic form can build, from text boxes to group containers.
	/// </summary>
	public enum EContentType
	{
		TextBox,// 文本输入框
		UrlTextBox,// 文本输入框-链接
		Button,// 按钮
		ComboBox,// 选择框
		Grid, // 大表格
		Label, // 文本
		Image, // 图片
		App, // 应用推广文本框
		IosApp,// IOS应用跳转文本框
		GroupBox, // GroupBox容器
		// 030 ControlHelper (the Sogou senior-edit models): a text field, a status field, the pause choice, the sync state.
		String = TextBox,
		Status = 10,
		Pause = 11,
		PlanSync = 12,
	}

}
