/*
 * Pairs a search filter model with a data value of any type T, so both can be passed around this
 * assembly as one object. The constructor stores both values as given, and the internal setters
 * let code in the same assembly replace either one later.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control.Model;

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 搜索内容与数据
    /// </summary>
    internal class ExGridSearchItem<T>
    {
        #region Private

        /// <summary>
        /// 搜索内容
        /// </summary>
        private MSearchFilter mSearchFilter;

        /// <summary>
        /// 数据
        /// </summary>
        private T mData;
        #endregion

        #region Method
        #region Construct

        /// <summary>
        /// 新建搜索内容与数据
        /// </summary>
        /// <param name="aSearchFilter">搜索内容</param>
        /// <param name="aData">数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ExGridSearchItem(MSearchFilter aSearchFilter, T aData)
        {
            // Neither argument is null-checked. For a reference type T, aData is kept as the same
            // instance and is not copied.
            this.SearchFilter = aSearchFilter;
            this.Data = aData;
        }
        #endregion
        #endregion

        #region Property

        /// <summary>
        /// 搜索内容
        /// </summary>
        internal MSearchFilter SearchFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mSearchFilter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mSearchFilter = value;
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        internal T Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mData;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mData = value;
            }
        }
        #endregion
    }
}
