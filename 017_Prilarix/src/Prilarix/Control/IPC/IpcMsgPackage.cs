/*
 * Pairs a message head with a raw byte payload. The constructor always creates a head, so Head is
 * non-null after construction unless a caller later assigns null. Data stays null until assigned.
 */
using ProtoBuf;

namespace Prilarix.Control.IPC
{
    public class IpcMsgPackage
    {
        private IpcMsgHead head;
        private byte[] data;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcMsgPackage()
        {
            // Assigning through the property gives every new package its own head instance, so
            // callers can fill head fields without creating one first.
            Head = new IpcMsgHead();
        }

        public IpcMsgHead Head
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return head;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                head = value;
            }
        }
        public byte[] Data
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return data;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The array reference itself is stored, so later changes to the caller's array
                // show through Data.
                data = value;
            }
        }
    }
}
