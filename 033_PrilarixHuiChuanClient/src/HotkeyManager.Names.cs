namespace Prilarix.HuiChuan.Client
{
    // HotkeyManager.<name>Key (Idea_VerVideoControl): the same names as SelectAll, Add, DeleReAdd, Delete, Restore, Copy,
    // Paste and Cut.
    public partial class HotkeyManager
    {
        public const string SelectAllKey = SelectAll, AddKey = Add, DeleteReAddKey = DeleReAdd, DeleteKey = Delete, RestoreKey = Restore,
            CopyKey = Copy, PasteKey = Paste, CutKey = Cut;
    }
}
