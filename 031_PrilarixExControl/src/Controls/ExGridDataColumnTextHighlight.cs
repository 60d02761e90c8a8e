/*
 * Defines a grid data column whose cell type is always ExGridColumnType.TextBoxHighlight. Each
 * constructor forwards its arguments unchanged to the matching ExGridDataColumn base constructor,
 * adding only that fixed type.
 */
using System;
using Prilarix.Data;
using System.Windows.Data;
using Prilarix.Control;

namespace Prilarix.ExControl.Controls {
    public class ExGridDataColumnTextHighlight : ExGridDataColumn {
        /// <summary>
        /// This overload takes no title. Searching and sorting default to false, and the filter,
        /// converter and all three width limits default to null.
        /// </summary>
        public ExGridDataColumnTextHighlight(Column aColumn, bool aCanSearch = false, bool aCanSort = false, ExGridFilter<ParameterBuilder, Column> aFilter = null,
            IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumn, ExGridColumnType.TextBoxHighlight, aCanSearch, aCanSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth) { }

        /// <summary>
        /// Same as the first overload, but an explicit title is forwarded ahead of the column type.
        /// </summary>
        public ExGridDataColumnTextHighlight(Column aColumn, string aColumnTitle, bool aCanSearch = false, bool aCanSort = false,
        ExGridFilter<ParameterBuilder, Column> aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumn, aColumnTitle, ExGridColumnType.TextBoxHighlight, aCanSearch, aCanSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth) { }

        /// <summary>
        /// Identifies the column by title and name strings instead of a Column, and takes no
        /// search, sort or filter arguments.
        /// </summary>
        public ExGridDataColumnTextHighlight(String aColumnTitle, string aColumnName, IValueConverter aValueConverter = null, 
            double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumnTitle, aColumnName, ExGridColumnType.TextBoxHighlight, aValueConverter, aWidth, aMinWidth, aMaxWidth) { }

    }

}
