using System;

namespace Prilarix.Common
{
    /// <summary>
    /// Marker on methods and accessors (033's grid rows put it on every column getter). It carries
    /// nothing and nothing reads it at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
    public sealed class AObfAttribute : Attribute
    {
    }
}
