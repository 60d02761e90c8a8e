namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    public enum EImportType
    {
        /// <summary>
        /// No explicit values, so these are 0, 1 and 2 by position. Reordering changes any stored
        /// number.
        /// </summary>
        Csv, Account, Jbk,
        // 028 Controls/CommandManager/ImportManager: the plan import from another account (Copy) and the backup import (All).
        Copy = Account,
        All = Jbk,
        // 028 Controls/ImportSelect: the source types as its option group names them (0 CSV, 1 plan, 2 backup).
        Csv导入 = Csv,
        计划导入 = Account,
        火星卷轴导入 = Jbk
    }
}
