/*
 * Declares a DigitPercent-type grid filter that, like the Digit filter, passes a null enum source
 * plus the optional custom filter delegate.
 */
using Prilarix.Data;
using Prilarix.Control.Model;
using Prilarix.Control;

namespace Prilarix.ExControl.Controls {
    // 输入5 过滤5% 的数据
    public class ExGridDataFilterDigitPercent : ExGridFilter<ParameterBuilder, Column> {
        public ExGridDataFilterDigitPercent(ExGridFilterCustomDelegate<ParameterBuilder, Column> aCustomFilterFun = null)
            : base(ExGridFilterType.DigitPercent, null, aCustomFilterFun) { }
    }

}
