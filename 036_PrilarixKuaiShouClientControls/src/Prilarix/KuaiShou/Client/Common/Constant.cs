namespace Prilarix.KuaiShou.Client.Common
{
    /// <summary>
    /// Texts of the client's tips. Written from its caller (ExportHelper.Export).
    /// </summary>
    public static class Constant
    {
        // No part shows this tip's text: a choice, as the other clients word it.
        public const string tipSelectRow = "请选择要导出的数据";
    }
}
