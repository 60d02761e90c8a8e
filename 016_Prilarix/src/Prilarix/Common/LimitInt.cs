namespace Prilarix.Common
{
    /// <summary>
    /// Int32 类型限制器。
    /// </summary>
    public class LimitInt : ILimit
    {
        /// <summary>
        /// 最小允许值。
        /// </summary>
        private int? min;

        /// <summary>
        /// 最大允许值。
        /// </summary>
        private int? max;

        /// <summary>
        /// 是否可为空。
        /// </summary>
        private bool isNull;

        /// <summary>
        /// 初始化 LimitInt 类的新实例。
        /// </summary>
        /// <param name="min">最小允许值。</param>
        /// <param name="max">最大允许值。</param>
        /// <param name="isNull">是否可为空。</param>
        public LimitInt(int? min = null, int? max = null, bool isNull = false)
        {
            this.Min = min;
            this.Max = max;
            this.IsNull = isNull;
        }

        /// <summary>
        /// 获取或设置最小允许值。
        /// </summary>
        public int? Min { get => this.min; set => this.min = value; }

        /// <summary>
        /// 获取或设置最大允许值。
        /// </summary>
        public int? Max { get => this.max; set => this.max = value; }

        /// <summary>
        /// 获取或设置是否可以为空。
        /// </summary>
        public bool IsNull { get => this.isNull; set => this.isNull = value; }

        /// <summary>
        /// 获取限制类型。
        /// </summary>
        public LimitType Type
        {
            get
            {
                return LimitType.Int32;
            }
        }

        /// <summary>
        /// 检查对象是否符合限制。
        /// </summary>
        /// <param name="value">要检查的对象。</param>
        /// <returns>状态。</returns>
        public LimitState Check(object value)
        {
            // A null object is reported as NullValue whatever IsNull holds. IsNull is stored but
            // never read by the checks.
            if (value == null)
            {
                return LimitState.NullValue;
            }

            // Only a boxed int is accepted. A boxed short, long or double gets TypeError here even
            // though typed overloads exist for them.
            if (value is int)
            {
                int v = (int)value;
                return this.Check(v);
            }

            return LimitState.TypeError;
        }

        /// <summary>
        /// 检查 short 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(short value)
        {
            // Widening short to int is exact, so the same Min and Max rules apply unchanged.
            return this.Check((int)value);
        }

        /// <summary>
        /// 检查 int 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(int value)
        {
            // 最小值检查
            if (this.Min != null)
            {
                // Comparison against a null int? is false, but the null test above already
                // guarantees Min has a value. Min and Max are inclusive: with Min 1 and Max 10,
                // both 1 and 10 pass.
                if (value < this.Min)
                {
                    return LimitState.NumberMin;
                }
            }

            // 最大值检查
            if (this.Max != null)
            {
                if (value > this.Max)
                {
                    return LimitState.NumberMax;
                }
            }

            // 检查通过
            return LimitState.Succcess;
        }

        /// <summary>
        /// 检查 long 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(long value)
        {
            // Values above int.MaxValue are rejected before the cast, so they report NumberMax
            // rather than wrapping to a negative number in the cast below.
            if (value > int.MaxValue)
            {
                return LimitState.NumberMax;
            }

            if (value < int.MinValue)
            {
                return LimitState.NumberMin;
            }

            return this.Check((int)value);
        }

        /// <summary>
        /// 检查 double 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(double value)
        {
            // The cast below drops the fraction toward zero, so with Min 3 the value 2.9 becomes 2
            // and fails, while with Max 5 the value 5.9 becomes 5 and passes.
            if (value > int.MaxValue)
            {
                return LimitState.NumberMax;
            }

            return this.Check((int)value);
        }

        /// <summary>
        /// 检查字符串是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(string value)
        {
            // Parsing follows int.TryParse with the current culture. Null, empty, fractional or
            // out-of-range text gives TypeError, not NullValue or NumberMax.
            if (int.TryParse(value, out int number))
            {
                return this.Check(number);
            }

            return LimitState.TypeError;
        }
    }
}
