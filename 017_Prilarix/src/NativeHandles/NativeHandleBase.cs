/*
 * A base for native handles that treats 0 and -1 as invalid, adding its kind to
 * Interop2.NativeHandleApi when constructed and removing that kind when disposed.
 */
using System.Collections.Generic;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace NativeHandles
{
    internal abstract class NativeHandleBase : SafeHandleZeroOrMinusOneIsInvalid
    {
        private readonly int handleKind;

        [SecurityCritical]
        protected NativeHandleBase(bool ownsHandle, int kind)
            : base(ownsHandle)
        {
            Interop2.NativeHandleApi.Add(kind);

            // Kept so Dispose removes the same kind the constructor added.
            handleKind = kind;
        }

        [SecuritySafeCritical]
        [SecurityCritical]
        protected override void Dispose(bool disposing)
        {
            Interop2.NativeHandleApi.Remove(handleKind);
            base.Dispose(disposing);
        }
    }
}
