namespace Prilarix.Data.V3
{
    // Table.NameEquals(name, column) (032 BSEMSeniorSupreme.RowEdits's GetXlParam): whether a parameter's column name is the
    // column's name, compared as the family's other column lookups compare names (string Equals).
    public partial class Table
    {
        public static bool NameEquals(string aName, Column aColumn) => (object)aColumn != null && string.Equals(aName, aColumn.Name);
    }
}
