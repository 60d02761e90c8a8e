namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// The page ids BatchAddCategoryLabel sends with its template-tag clicks (TrackingManager.ClickAsync);
    /// no file shows their numbers, so they are numbered in order (a choice).
    /// </summary>
    internal enum EPageId
    {
        批量添加直投计划_点击模板标签保存 = 0,
        编辑批量添加直投计划_编辑模板标签 = 1,
    }
}
