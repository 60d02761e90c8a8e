/*
 * Holds the filter settings for one grid column: a filter type, an optional list of enum filter
 * items, and an optional ExGridFilterCustomDelegate<R,T>. That delegate receives an R search
 * frame, the search filter model, a start and an end time, and the enum items, and returns a T.
 * The constructor only stores the three values, and every property can be read and replaced
 * publicly afterwards.
 */
using Prilarix.Control.Model;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// R and T carry no constraints; they only pass through to the delegate type.
    /// </summary>
    public class ExGridFilter<R,T>
    {
        /// <summary>
        /// 自定义过滤方法
        /// </summary>
        private ExGridFilterCustomDelegate<R,T> mCustomFilterFun;

        /// <summary>
        /// 过滤方法类型
        /// </summary>
        private ExGridFilterType mFilterType;

        /// <summary>
        /// 枚举数据源
        /// </summary>
        private List<MEnumFilterItem> mEnumSource;

        /// <summary>
        /// 新建一个过滤
        /// </summary>
        /// <param name="aFilterType">过滤类型</param>
        /// <param name="aEnumSource">枚举数据源</param>
        /// <param name="aCustomFilterFun">自定义过滤方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridFilter(ExGridFilterType aFilterType,
                            List<MEnumFilterItem> aEnumSource,
                            ExGridFilterCustomDelegate<R,T> aCustomFilterFun)
        {
            // Nothing is validated, so any argument may be null. aEnumSource is kept as the same
            // List instance, so later changes the caller makes to that list are visible through
            // EnumSource.
            this.FilterType = aFilterType;
            this.EnumSource = aEnumSource;
            this.CustomFilterFun = aCustomFilterFun;
        }

        /// <summary>
        /// 自定义过滤方法
        /// </summary>
        public ExGridFilterCustomDelegate<R,T> CustomFilterFun
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mCustomFilterFun;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mCustomFilterFun = value;
            }
        }

        /// <summary>
        /// 过滤方法类型
        /// </summary>
        public ExGridFilterType FilterType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return mFilterType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mFilterType = value;
            }
        }

        /// <summary>
        /// 枚举数据源
        /// </summary>
        public List<MEnumFilterItem> EnumSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mEnumSource;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mEnumSource = value;
            }
        }
    }
}
