namespace Prilarix.Baidu.Feed.Model
{
	/// <summary>
	/// None is 0, so an unset value grants no operation.
	/// </summary>
	public enum EPermissionOper
	{
		None,
		Copy,
		Editor,
		AddIntelligence,
		// 013 ClientHelper.CheckPermission: the names it tests the PerDetail flags under.
		copy = Copy,
		editor = Editor,
		adds = AddIntelligence,
		// 013 AccountControl's budget edit: an edit, tested under the Editor flag.
		開放_賬戶下_源生_修改預算 = Editor,
		// 013 PlanControl: its edits under the Editor flag, and a view permission numbered after the last (RULINGS 4).
		编辑 = Editor,
		查看 = 4,
		// 013 ReportMaterialControl's view check.
		Look = 查看
	}
}
