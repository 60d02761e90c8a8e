/*
 * Converts a Parameter, which applies an operator to a column with values, into a form that holds
 * the column by name and the values as strings, and back again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterParameter
    {
        public Operator Comparison { get; set; }

        public AdapterColumn Target { get; set; }

        public string[] Values { get; set; }

        public static implicit operator AdapterParameter(Parameter parameter)
        {
            if (parameter == null)
            {
                return null;
            }

            var vs = new List<string>();
            foreach (var item in parameter.Values)
            {
                // Values travel as text: each is reduced with GetText2 here and rebuilt with
                // Value.Original in ToParameter.
                vs.Add(item.GetText2());
            }

            string[] v2 = vs.ToArray();
            return new AdapterParameter()
            {
                Comparison = parameter.Oper,
                Target = (AdapterColumn)parameter.Column,
                Values = v2
            };
        }

        public Parameter ToParameter(Database db)
        {
            var p = Target.ToColumn(db);
            // If the column is not found in the Database, the whole parameter becomes null.
            if (ReferenceEquals(p, null))
            {
                return null;
            }
            var vs = new List<Value>();
            foreach (var item in Values)
            {
                vs.Add(Value.Original(item));
            }
            return new Parameter(p, Comparison, vs.ToArray());
        }
    }
}
