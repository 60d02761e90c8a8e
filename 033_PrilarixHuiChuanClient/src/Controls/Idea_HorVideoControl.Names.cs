// The names Idea_HorVideoControl gives its tracking path, its advanced-search filter key and its tree-filter label,
// joined with what Idea_BigPicControl passes at the same calls.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class Idea_HorVideoControl
    {
        // TrackingManager.ClickAsync(..., _TrackingPath): the page its button clicks are tracked under; value chosen (the code
        // shows none): the screen's own name.
        private const string _TrackingPath = nameof(Idea_HorVideoControl);

        // SetFilterCustomWhere(TAdvSearch, ...) and SetFilterAttach(..., AttachCondition, ...): Idea_BigPicControl's keys.
        private const string TAdvSearch = "Cus";
        private const string AttachCondition = "AttachPlanFilter";
    }

    // ElementTagManager.ElementColumn (AddColumn): the element column, under its view template key "gridData_element".
    internal static class ElementTagManager
    {
        internal const string ElementColumn = "element";
    }
}

namespace Prilarix.HuiChuan.Client
{
    // ConfigType (Idea_HorVideoControl): its advanced-search and grid-search keys and the names of its hotkeys. Values
    // chosen (the code shows none): the keys' own names; the hotkeys are the names HotkeyManager keeps them under (the
    // editor save has no key there: its own name, so none is bound).
    internal static class ConfigType
    {
        internal const string UniqueLabel_Case = nameof(UniqueLabel_Case), UniqueLabel_CasbrilaVia = nameof(UniqueLabel_CasbrilaVia);

        internal const string ShortKey_IdeaHorVideoEditorSave = nameof(ShortKey_IdeaHorVideoEditorSave), ShortKey_IdeaHorVideoAdd = HotkeyManager.Add,
            ShortKey_IdeaHorVideoDeleReAdd = HotkeyManager.DeleReAdd, ShortKey_IdeaHorVideoDele = HotkeyManager.Delete,
            ShortKey_IdeaHorVideoRestore = HotkeyManager.Restore, ShortKey_IdeaHorVideoCopy = HotkeyManager.Copy,
            ShortKey_IdeaHorVideoPaste = HotkeyManager.Paste, ShortKey_IdeaHorVideoCut = HotkeyManager.Cut;
    }
}
