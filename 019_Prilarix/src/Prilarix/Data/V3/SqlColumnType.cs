// Written because 064 BGroupReport's column lists name a cell type of their columns that no part holds:
// the two members they use.
namespace Prilarix.Data.V3
{
    /// <summary>
    /// The kind of value a report column shows (a day, or text).
    /// </summary>
    public enum SqlColumnType
    {
        Day,
        Text
    }
}
