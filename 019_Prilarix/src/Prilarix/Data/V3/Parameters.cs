using System.Collections;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// One row of parameters: the column = value pairs that an Insert or Update command writes
    /// (Command.Parameters holds one Parameters per row). Written from its callers in Table,
    /// Command and ParameterArray.
    /// </summary>
    public class Parameters : IEnumerable<Parameter>
    {
        private Parameter[] items;

        public Parameters(params Parameter[] parameters)
        {
            // A null list (ParameterArray passes one on) is an empty row.
            items = parameters ?? new Parameter[0];
        }

        public int Length => items.Length;

        public int Count => items.Length;

        public Parameter this[int index] => items[index];

        public Parameter[] ToArray() => (Parameter[])items.Clone();

        public IEnumerator<Parameter> GetEnumerator() => ((IEnumerable<Parameter>)items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

        public static implicit operator Parameters(Parameter[] parameters) => new Parameters(parameters);

        // One column = value as a row of its own (027 BGroup: column.Set(value) into a List<Parameters>).
        public static implicit operator Parameters(Parameter parameter) => new Parameters(parameter);

        internal void AddRange(IEnumerable<Parameter> parameters) => items = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(items, parameters));
    }

    public static class ParametersRowsExtensions
    {
        /// <summary>
        /// command.Parameters.AddRange(values) (027 BIdea's restore, on an Update() made with no
        /// values): the values join the command's first row.
        /// </summary>
        public static void AddRange(this Parameters[] rows, IEnumerable<Parameter> parameters) => rows[0].AddRange(parameters);
    }
}
