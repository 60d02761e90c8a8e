namespace Prilarix.Data.V3
{
    public static class ParametersRowAddExtensions
    {
        /// <summary>
        /// command.Parameters.Add(column, value, igronNull) (027 BIdea.Add's tab edit, on an Update()
        /// made with no values): the value joins the command's first row, as ParameterArray.Add writes it.
        /// </summary>
        public static void Add(this Parameters[] rows, SqlColumn column, object value, bool igronNull = false)
        {
            var values = new ParameterArray();
            values.Add(column.Column, value, igronNull);
            rows.AddRange(values);
        }
    }
}
