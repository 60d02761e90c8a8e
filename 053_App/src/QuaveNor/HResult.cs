using System.Runtime.InteropServices;

namespace QuaveNor
{
    /// <summary>
    /// HRESULT values.
    /// </summary>
    public enum HResult
    {
        /// <summary>
        /// Success.
        /// </summary>
        Ok = 0x00000000,

        /// <summary>
        /// False.
        /// </summary>
        False = 0x00000001,

        /// <summary>
        /// Invalid arguments.
        /// </summary>
        InvalidArguments = unchecked((int)0x80070057),

        /// <summary>
        /// Out of memory.
        /// </summary>
        OutOfMemory = unchecked((int)0x8007000E),

        /// <summary>
        /// No interface.
        /// </summary>
        NoInterface = unchecked((int)0x80004002),

        /// <summary>
        /// Fail.
        /// </summary>
        Fail = unchecked((int)0x80004005),

        /// <summary>
        /// Element not found.
        /// </summary>
        ElementNotFound = unchecked((int)0x80070490),

        /// <summary>
        /// Type element not found.
        /// </summary>
        TypeElementNotFound = unchecked((int)0x8002802B),

        /// <summary>
        /// No object.
        /// </summary>
        NoObject = unchecked((int)0x800401E5),

        /// <summary>
        /// Win32 Error code: ERROR_CANCELLED.
        /// </summary>
        Win32ErrorCanceled = 1223, // 0x800704C7

        /// <summary>
        /// The operation was canceled by the user.
        /// </summary>
        Canceled = unchecked((int)0x800704C7),

        /// <summary>
        /// Resource in use.
        /// </summary>
        ResourceInUse = unchecked((int)0x800700AA),

        /// <summary>
        /// Access denied.
        /// </summary>
        AccessDenied = unchecked((int)0x80030005)
    }

}
