/*
 * Declares a Digit-type grid filter over ParameterBuilder and Column, passing the base no enum
 * source and an optional custom delegate.
 */
using Prilarix.Data;
using Prilarix.Control.Model;
using Prilarix.Control;

namespace Prilarix.ExControl.Controls {
    // 需要过滤
    public class ExGridDataFilterDigit : ExGridFilter<ParameterBuilder, Column> {
        public ExGridDataFilterDigit(ExGridFilterCustomDelegate<ParameterBuilder, Column> aCustomFilterFun = null)
            : base(ExGridFilterType.Digit, null, aCustomFilterFun) { }
    }

}
