namespace Prilarix.Data.V3
{
    // The join pair in the form BSEMSeniorSupreme's plan copy names it (IdeaList.IdeaId.EqualTo(editor.IdeaId)),
    // handing on to ColumnPair.
    internal static class ColumnJoinExtensions
    {
        internal static ColumnPair EqualTo(this Column aColumn, Column aOther) => new ColumnPair(aColumn, aOther);
    }
}
