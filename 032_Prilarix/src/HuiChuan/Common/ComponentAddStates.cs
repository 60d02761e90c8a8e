namespace Prilarix.HuiChuan.Common
{
    // The values a component family's AddNew writes for a new row, under the names each family's add uses
    // (no file declares them). Each value is a choice: the one the sibling families write at the same step
    // (EditorTag 1 = ETagType.Add, Status 5 = EComponentStatus.Enable, BComponentList's template type as the
    // family's other inserts pass it, 105053 GoodsCard, 105008 GoodsWindow, 102001 LongChain).
    public enum EditorType { BaiduManager = 1 }

    public enum ProcessStatus { LocalDraft = 5 }

    public enum EEditorWordState { 已编辑 = 1 }

    public enum EEditorNetStatus { 不提交 = 5 }

    public enum EGoodsCardLocalStatus { 编辑中 = 105053 }

    public enum EditorTagStatus { 新增 = 1 }

    public enum ComponentStatus { 无法推广 = 5, Sended = 5 }

    public enum RbrilaviaObjectStatus { PENDING_SUBMIT = 5 }

    public enum MaterialType { Component = 102001 }

    // BComponentGoodsWindow.AddNew passes it without a cast, so it is a constant.
    public static class NowAdd
    {
        public const int StatusCreate = 105008;
    }

    // BComponentServiceBooking.AddNew's log code for an unknown failure: 0, a choice.
    public enum ErrCodeDesc { UnKnown = 0 }

    // BComponentIosApp's constants: the column holding the media id its add links to the library (a choice:
    // MaterialLibRelations, the column BComponentAndroidApp.AddNew reads at the same step), and its add's
    // log caption (a choice: its own name, as no text is shown).
    public static class Constan
    {
        public const string MaterialMediaIdDisplay = "MaterialLibRelations";
        public const string OperateAddNewError = nameof(OperateAddNewError);
    }
}
