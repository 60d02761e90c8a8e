namespace Prilarix.Control
{
    /// <summary>
    /// Shared texts of the controls; written from its caller (036 ColumnSet/ColumnConfig: the
    /// failure text of a save).
    /// </summary>
    public static class Language
    {
        // A choice: no file shows the text; the plain tip caption.
        public static string Tip { get; set; } = "提示";
    }
}
