/*
 * Carries the four values a caller gets back from an editor: a changed flag, a value, error text
 * and a tag. Each is a plain read-write property over its own field, without checks.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl.Models
{
    /// <summary>
    /// 返回参数通用类
    /// </summary>
    public class JwReturnData
    {
        /// <summary>
        /// A new instance reports false and nulls until the caller sets them.
        /// </summary>
        private bool isChanged;
        private string value;
        private string errorInfo;
        private string tag;

        /// <summary>
        /// 编辑器内容是否进行过修改
        /// </summary>
        public bool IsChanged { [MethodImpl(MethodImplOptions.NoInlining)]get => isChanged; [MethodImpl(MethodImplOptions.NoInlining)]set => isChanged = value; }

        /// <summary>
        /// 返回值
        /// </summary>
        public string Value { [MethodImpl(MethodImplOptions.NoInlining)]get => this.value; [MethodImpl(MethodImplOptions.NoInlining)]set => this.value = value; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { [MethodImpl(MethodImplOptions.NoInlining)]get => errorInfo; [MethodImpl(MethodImplOptions.NoInlining)]set => errorInfo = value; }

        /// <summary>
        /// 返回Tag值
        /// </summary>
        public string Tag { [MethodImpl(MethodImplOptions.NoInlining)]get => tag; [MethodImpl(MethodImplOptions.NoInlining)]set => tag = value; }
    }
}
