namespace Prilarix.Data.V3
{
    /// <summary>
    /// Counts the Bll batches write by (029 BPlan's word delete flushes every SameCount rows).
    /// </summary>
    public static class Consts
    {
        // A choice: the 10000-row threshold the sibling batches flush at.
        public const int SameCount = 10000;

        // Consts.WindowsConst (033 ComponentLongText): the titles of the popups the screen opens.
        public static class WindowsConst
        {
            // No values are shown in the code: each popup's action, as the sibling screens title them (a choice).
            public const string AdvSearch = "高级搜索";
            public const string CopyBatch = "批量粘贴";
            public const string ProjectBatchAdd = "批量添加";
            public const string UploadWindow = "上传";
            public const string WordEditWindow = "文字编辑";
        }
    }
}
