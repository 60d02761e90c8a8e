/*
 * Declares three marker attributes with no data, each allowed only on a parameter, at most once
 * per parameter, and not inherited.
 */
using System;

namespace Prilarix.Common
{
    // 프로퍼티나 메서드의 이름을 알려줌.
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class CallerMemberNameAttribute : Attribute

    {
        /// <summary>
        /// The constructor takes no arguments and does nothing, and NoInlining stops the JIT from
        /// inlining it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CallerMemberNameAttribute()
        {
        }
    }

    // 현재파일명과 경로를 알려줌
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class CallerFilePathAttribute : Attribute

    {
        /// <summary>
        /// Same empty, non-inlined constructor as above, so applying this attribute records only
        /// that it is present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CallerFilePathAttribute()
        {
        }
    }

    // 현재 코드의 라인번호를 알려줌.
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class CallerLineNumberAttribute : Attribute

    {
        /// <summary>
        /// Also empty and non-inlined, and the attribute holds no line value of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CallerLineNumberAttribute()
        {
        }
    }
}
