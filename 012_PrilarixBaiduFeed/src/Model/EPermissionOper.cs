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
		// 013 PlanControl: its edits under the Editor flag, and a view permission numbered after the last (a choice).
		编辑 = Editor,
		查看 = 4,
		// 013 ReportMaterialControl's view check.
		Look = 查看,
		// 013 GroupControl's pieces: their edits (save, batch edit, operate) under the Editor flag;
		// L2 and Add (a create) no file shows, numbered after the last (a choice).
		Save = Editor,
		SaveInfo = Editor,
		Edit = Editor,
		GroupEdit = Editor,
		操作 = Editor,
		批量操作 = Editor,
		L2 = 5,
		Add = 6,
		创建推广 = Add,
		// 013 ConvControl's conversion-link edit: an edit, tested under the Editor flag.
		EditMaterials = Editor
	}
}
