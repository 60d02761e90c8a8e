/*
 * Turns metadata tokens into runtime type and field handles by resolving them in the first module
 * of the assembly that holds this class.
 */
namespace MetadataTokens
{
    using System;
    using System.Runtime.CompilerServices;

    internal class TokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return PrimaryModule.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return PrimaryModule.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TokenResolver()
        {
        }

        /// <summary>
        /// Set once when the class is first initialized; both resolvers look tokens up only in this
        /// module.
        /// </summary>
        internal static ModuleHandle PrimaryModule = typeof(TokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
}
