// The names the HuiChuan client's senior product-details screen (SEMSeniorProductDetailsControl) gives its hotkeys,
// search watermark and money columns, handing on to what the client has.

namespace Prilarix.HuiChuan.Client
{
    // HotkeyManager.<name> (SEMSeniorProductDetailsControl): the keys its hotkeys are looked up by.
    public partial class HotkeyManager
    {
        // value chosen: no value is shown in the code; each key's own name (the table holds none of them, so the
        // screen's hotkeys stay unset and its toolbar buttons work, as its comment allows).
        public const string PopupWindowSelectedAll = nameof(PopupWindowSelectedAll), AddMaterial = nameof(AddMaterial), BatchAdd = nameof(BatchAdd),
            DeleteMaterial = nameof(DeleteMaterial), CopyMaterial = nameof(CopyMaterial), PasteMaterial = nameof(PasteMaterial),
            CutMaterial = nameof(CutMaterial), ReStore = nameof(ReStore), ReAdd = nameof(ReAdd);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    // Constants.IdeaName (SEMSeniorProductDetailsControl): the name the search watermark gives the idea column.
    internal static partial class Constants
    {
        // A choice: no file shows this text; the idea-name column's label.
        internal const string IdeaName = "创意名称";
    }
}

namespace Prilarix.Data.V3.Ellanix
{
    // DataCache.CashSeparator (SEMSeniorProductDetailsControl): the unit shown after the cost, balance and deposit titles.
    public partial class DataCache
    {
        // A choice: no file shows this text; the currency unit the money columns are in.
        public const string CashSeparator = "元";
    }
}
