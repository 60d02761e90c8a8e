namespace Prilarix.Common
{
    /// <summary>
    /// Int64 类型限制器。
    /// </summary>
    public class LimitLong : ILimit
    {
        /// <summary>
        /// 最小允许值。
        /// </summary>
        private long? min;

        /// <summary>
        /// 最大允许值。
        /// </summary>
        private long? max;

        /// <summary>
        /// 是否可为空。
        /// </summary>
        private bool isNull;

        /// <summary>
        /// 初始化 LimitLong 类的新实例。
        /// </summary>
        /// <param name="min">最小允许值。</param>
        /// <param name="max">最大允许值。</param>
        /// <param name="isNull">是否可为空。</param>
        public LimitLong(long? min = null, long? max = null, bool isNull = false)
        {
            this.Min = min;
            this.Max = max;
            this.IsNull = isNull;
        }

        /// <summary>
        /// 获取限制类型。
        /// </summary>
        public LimitType Type
        {
            get
            {
                return LimitType.Int64;
            }
        }

        /// <summary>
        /// 获取或设置最小允许值。
        /// </summary>
        public long? Min { get => this.min; set => this.min = value; }

        /// <summary>
        /// 获取或设置最大允许值。
        /// </summary>
        public long? Max { get => this.max; set => this.max = value; }

        /// <summary>
        /// 获取或设置是否可以为空。
        /// </summary>
        public bool IsNull { get => this.isNull; set => this.isNull = value; }

        /// <summary>
        /// 检查对象是否符合限制。
        /// </summary>
        /// <param name="value">要检查的对象。</param>
        /// <returns>状态。</returns>
        public LimitState Check(object value)
        {
            // Null always gives NullValue. IsNull is stored but not consulted here.
            if (value == null)
            {
                return LimitState.NullValue;
            }

            // Int64
            if (value is long)
            {
                long v = (long)value;
                return this.Check(v);
            }

            // Int32
            if (value is int)
            {
                int v = (int)value;
                return this.Check(v);
            }

            // Int16
            if (value is short)
            {
                // A boxed double or decimal is not matched by any branch and falls through to
                // TypeError.
                short v = (short)value;
                return this.Check(v);
            }

            // 类型不支持
            return LimitState.TypeError;
        }

        /// <summary>
        /// 检查 short 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(short value)
        {
            // Widening to long is exact, so short and int inputs share the long bounds unchanged.
            return this.Check((long)value);
        }

        /// <summary>
        /// 检查 int 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(int value)
        {
            return this.Check((long)value);
        }

        /// <summary>
        /// 检查 long 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(long value)
        {
            // 最小值检查
            if (this.Min != null)
            {
                // Bounds are inclusive. With Min 0 and Max 100, both 0 and 100 pass, and -1
                // reports NumberMin.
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
        /// 检查 double 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(double value)
        {
            // Only values above long.MaxValue get a range answer. Every other double, whole or
            // fractional, returns TypeError, so the Min and Max bounds are never applied to
            // doubles.
            if (value > long.MaxValue)
            {
                return LimitState.NumberMax;
            }

            return LimitState.TypeError;
        }

        /// <summary>
        /// 检查字符串是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(string value)
        {
            // Parsing follows long.TryParse with the current culture. Null, empty, fractional or
            // out-of-range text gives TypeError.
            if (long.TryParse(value, out long number))
            {
                return this.Check(number);
            }

            return LimitState.TypeError;
        }
    }
}
