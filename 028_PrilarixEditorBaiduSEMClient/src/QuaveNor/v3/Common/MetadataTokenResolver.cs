/*
 * Turns integer metadata tokens into runtime type and field handles. Both are resolved against the
 * first module of the assembly that declares this class, whose handle is read once into a static
 * field.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace QuaveNor.v3.Common
{
    internal class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return MainModule.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return MainModule.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
        }

        /// <summary>
        /// The type initializer sets this field, so it is in place before either static method
        /// reads it.
        /// </summary>
        internal static ModuleHandle MainModule = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
}
