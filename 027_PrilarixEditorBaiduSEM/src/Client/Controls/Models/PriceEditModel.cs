/*
 * Holds the inputs of a price edit as plain settable properties: limit, mode, direction, value and
 * a list of SqlColumn entries.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Models
{
    public class PriceEditModel
    {
        public double LimtValue { get; set; }

        public Model.EPriceMode EPriceMode { get; set; }

        public Model.EPriceDirection EPriceDirection { get; set; }

        public double Value { get; set; }

        public List<SqlColumn> Columns { get; set; }
    }
}
