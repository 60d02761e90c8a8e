// The shared texts that 033 CommandManager/DeleteManager shows as its progress tips
// (Prilarix.Common.Properties.Resources.MKT_Share_Tips_Operation_*), which no part holds: written from
// their names, the texts chosen (to review).
namespace Prilarix.Common.Properties
{
    public static partial class Resources
    {
        public static string MKT_Share_Tips_Operation_Deleting => "正在删除，请稍候……";

        public static string MKT_Share_Tips_Operation_ReAdding => "正在重新添加，请稍候……";
    }
}
