/*
 * Describes how a grid column sorts: an ExGridSortType together with an optional
 * ExGridSortCustomDelegate. ExGridSortDigit fixes the type to Digit and ExGridSortText fixes it to
 * Text; both take only the delegate, which defaults to null. Both properties have public setters,
 * so the type and the delegate can still be changed after construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridSort
    {
        #region Private

        /// <summary>
        /// 自定义排序
        /// </summary>
        private ExGridSortCustomDelegate mCustomSortFun;

        /// <summary>
        /// 排序类型
        /// </summary>
        private ExGridSortType mSortType;
        #endregion
        #region Property

        /// <summary>
        /// 自定义排序
        /// </summary>
        public ExGridSortCustomDelegate CustomSortFun
        {
            // Null whenever the caller passed no delegate, which is the default in both
            // subclasses.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mCustomSortFun;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mCustomSortFun = value;
            }
        }

        /// <summary>
        /// 排序类型
        /// </summary>
        public ExGridSortType SortType
        {
            // Each subclass sets this once through the base constructor, but the public setter can
            // change it later, so an ExGridSortDigit can end up holding a different SortType.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mSortType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mSortType = value;
            }
        }
        #endregion

        #region Method
        #region Construct

        /// <summary>
        /// 新建排序
        /// </summary>
        /// <param name="aSortType">排序类型</param>
        /// <param name="aCustomSortFun">自定义排序方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridSort(ExGridSortType aSortType,
                          ExGridSortCustomDelegate aCustomSortFun)
        {
            // Both values are stored without checks; a null aCustomSortFun stays null.
            this.SortType = aSortType;
            this.CustomSortFun = aCustomSortFun;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridSortDigit : ExGridSort
    {
        #region Method
        #region Construct

        /// <summary>
        /// 新建数据排序
        /// </summary>
        /// <param name="aCustomSortFun">自定义排序方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridSortDigit(ExGridSortCustomDelegate aCustomSortFun = null) :
            base(ExGridSortType.Digit,
                aCustomSortFun)
        {
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridSortText : ExGridSort
    {
        #region Method
        #region Construct

        /// <summary>
        /// 新建数据排序
        /// </summary>
        /// <param name="aCustomSortFun">自定义排序方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridSortText(ExGridSortCustomDelegate aCustomSortFun = null) :
            base(ExGridSortType.Text,
                aCustomSortFun)
        {
        }
        #endregion
        #endregion
    }
}
