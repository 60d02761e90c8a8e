/*
 * Declares a Text-type grid filter, built like the Digit filter with a null enum source.
 */
using Prilarix.Data;
using Prilarix.Control.Model;
using Prilarix.Control;

namespace Prilarix.ExControl.Controls {
    public class ExGridDataFilterText : ExGridFilter<ParameterBuilder, Column> {
        /// <summary>
        /// The custom filter delegate is optional and defaults to null.
        /// </summary>
        public ExGridDataFilterText(ExGridFilterCustomDelegate<ParameterBuilder, Column> aCustomFilterFun = null)
            : base(ExGridFilterType.Text, null, aCustomFilterFun) { }
    }


}
