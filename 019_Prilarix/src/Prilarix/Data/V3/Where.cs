namespace Prilarix.Data.V3
{
    /// <summary>
    /// The one-column condition that the HuiChuan senior creative pieces write as
    /// <c>new Where(column) == value</c>: it hands on to <see cref="Column"/>'s own == and !=.
    /// </summary>
    public sealed class Where
    {
        private readonly Column column;

        public Where(Column aColumn)
        {
            column = aColumn;
        }

        public static Parameter operator ==(Where where, Value value) => where.column == value;

        public static Parameter operator !=(Where where, Value value) => where.column != value;

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => column.GetHashCode();
    }
}
