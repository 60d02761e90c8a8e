using Prilarix.Common;
namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// 调价模式
    /// </summary>
    public enum EPriceMode
    {
        /// <summary>固定调整</summary>
        Fixed,
        /// <summary>按百分比</summary>
        Proportion,
        /// <summary>定额模式</summary>
        Rated
    }

    /// <summary>
    /// None comes first and has no label, so the default value is None and it does not show as a
    /// choice.
    /// </summary>
    public enum EPriceStepDirection
    {
        /// <summary>
        /// Declared without a label, unlike Up and Down.
        /// </summary>
        None,
        /// <summary>出价上调</summary>
        [AttachBinderData("上调")]
        Up,
        /// <summary>出价下调</summary>
        [AttachBinderData("下调")]
        Down,
    }

    /// <summary>
    /// 出价方向
    /// </summary>
    public enum EPriceDirection
    {
        /// <summary>上调</summary>
        Up,
        /// <summary>下调</summary>
        Down,
        /// <summary>
        /// None is placed last here, so the default of EPriceDirection is Up, unlike
        /// EPriceStepDirection, whose default is None.
        /// </summary>
        None
    }

    /// <summary>
    /// 转化跟踪代码
    /// </summary>
    public enum ETransTypeModel
    {
        /// <summary>不使用 </summary>
        [AttachBinderData("不使用")]
        Unuser = 0,
        /// <summary>优化转化行为</summary>
        [AttachBinderData("优化转化行为")]
        Transformation = 1,
    }
}

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 供CSV导出格式使用
    /// </summary>

    public enum EExportFileType
    {
        /// <summary>
        /// Zero is the default, so an unset choice means CSV.
        /// </summary>
        [AttachBinderData("CSV格式")]
        CSV,
        /// <summary>
        /// Label shown in the editor is JBK格式.
        /// </summary>
        [AttachBinderData("JBK格式")]
        JBK,
        // 028 Controls/CommandManager/ImportExportManager: the account table export (AccountExport writes CSV) and the JW backup file.
        XLSX = CSV,
        JW = JBK,
    }

    /// <summary>
    /// 供CSV导出类型使用
    /// </summary>
    public enum EExportSelectType
    {
        /// <summary>账户结构</summary>
        [AttachBinderData("账户结构")]
        Small,
        /// <summary>基础结构</summary>
        [AttachBinderData("基本结构")]
        Basic,
        /// <summary>全部结构</summary>
        [AttachBinderData("全部结构")]
        All,
        /// <summary>展示结构</summary>
        [AttachBinderData("展示结构")]
        Show,
        // 028 Common/CommonDataSource.GetParseTypeDataSource (the whole-parse choice, listed only on request)
        ParseAll = 4,
        // 028 Controls/ExportWindow (物料类型: the whole structure; 导出类型: the account structure)
        Material = All,
        Account = Small,
    }
}
