using Prilarix.Common;

namespace Prilarix.HuiChuan.Model.Import
{
    #region 枚举-导入
    /// <summary>
    /// 导入对象：Account对象/Csv文件
    /// </summary>
    public enum EImportType
    {
        /// <summary>
        /// Implicit values: Csv is 0, the default, and Account is 1.
        /// </summary>
        Csv,

        Account,
        // 033 ImportSelect's names: a CSV file, and a plan copy out of another account.
        CSV = Csv,
        计划复制 = Account,
        // 033 ImportManager's name for the same plan copy out of another account.
        SameAccount = Account
    }

    /// <summary>
    /// 导入操作：更新/新增/更新+新增
    /// </summary>
    public enum ImportOperat
    {
        /// <summary>
        /// InsertUpdate is 0 and so is the default operation, even though the summary lists it
        /// last.
        /// </summary>
        InsertUpdate,//未过审部分关键词、创意导入

        Insert,

        Update,

        /// <summary>
        /// The names the import callers use for InsertUpdate: each takes both the insert and the
        /// update branch for it.
        /// </summary>
        All = InsertUpdate,
        Auto = InsertUpdate,
        Cover = InsertUpdate,
        Default = InsertUpdate,
        IUOnly = InsertUpdate,
        InsertAndUpdate = InsertUpdate,
        None = InsertUpdate,
        Undefine = InsertUpdate,
    }



    /// <summary>
    /// URL操作（仅匹配默认URL；将Csv默认URL匹配系统所有URL）
    /// </summary>
    public enum UrlOperat
    {
        /// <summary>
        /// Mobile is 0, the default.
        /// </summary>
        Mobile,

        Default
    }

    /// <summary>
    /// 参数操作（不修改目标；将导入匹配的全部目标；将导入匹配的有参数的目标；添加参数）
    /// </summary>
    public enum ParameterOperat
    {
        /// <summary>
        /// Zero, the default, leaves targets unchanged.
        /// </summary>
        None,//不修改目标

        No,//有参数

        Yes,//无参数

    }

    /// <summary>
    /// 无法匹配时（保留原有；按行创建；按行创建后反向匹配到原行）
    /// </summary>
    public enum NoWordOperat
    {
        /// <summary>
        /// Replace is 0 and so is the default when nothing is selected.
        /// </summary>
        Replace,//仅按行

        Ignore,//忽略

        Sum,//按行+反向匹配到原行
    }

    /// <summary>
    /// 描述1操作（保留原有；描述1拆分成描述1、描述2）
    /// </summary>
    public enum Desc1Operat
    {
        /// <summary>
        /// Reserve is 0 in both description enums, so by default the existing description is kept.
        /// </summary>
        Reserve,

        Splite
    }

    /// <summary>
    /// 描述2操作（保留原有；描述2不导入）
    /// </summary>
    public enum Desc2Operat
    {
        Reserve,

        Ignore
    }
    #endregion
}
