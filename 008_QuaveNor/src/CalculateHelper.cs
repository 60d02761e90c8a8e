namespace QuaveNor
{
    /// <summary>
    /// 公共计算方法
    /// </summary>
    internal class CalculateHelper
    {
        /// <summary>
        /// 除法定义(除数是0的时候，商返回0)
        /// </summary>
        /// <param name="SourceNumber">数值</param>
        /// <param name="TargetNumber">转化数值</param>
        /// <param name="num">保留位数</param>
        /// <returns>结果</returns>
        internal static double GetResult(double SourceNumber, double TargetNumber, int num)
        {

            // A zero divisor yields 0 instead of Infinity or NaN. For example, GetResult(5, 0, 2)
            // returns 0, and GetResult(1, 3, 2) returns 0.33.
            if (TargetNumber == 0)
            {
                return 0;
            }
            return System.Math.Round(SourceNumber / TargetNumber, num);
        }


        /// <summary>
        /// 百分比(除数是0的时候，商返回0)
        /// </summary>
        /// <param name="SourceNumber">数值</param>
        /// <param name="TargetNumber">转化数值</param>
        /// <param name="num">保留位数</param>
        /// <returns>结果</returns>
        internal static double GetResultPercent(double SourceNumber, double TargetNumber, int num)
        {
            if (TargetNumber == 0)
            {
                return 0;
            }
            // Scales the ratio to a percentage before rounding, so num counts decimals of the
            // percent. For example, (1, 3, 2) gives 33.33.
            return System.Math.Round(SourceNumber * 1.0000 * 100 / TargetNumber, num);
        }
    }
}
