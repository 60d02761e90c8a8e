/*
 * Exposes the static ColumnArray through a property and adds an empty constructor.
 */
namespace Prilarix.HuiChuan.Bll
{
    public partial class BKeyword
    {

        public static Data.V3.SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            // Affects every caller, since the field is static.
            set { ColumnArray = value; }
        }

        public BKeyword()
        {
        }

    }
}
