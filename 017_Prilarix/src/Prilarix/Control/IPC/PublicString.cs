namespace Prilarix.Control.IPC
{
    /// <summary>
    /// Log texts of IpcServer: starting the server, reading a request body and writing a reply.
    /// </summary>
    internal static class PublicString
    {
        internal static class Init
        {
            internal const string Server = "IpcServer.Init: the pipe server did not start";
        }

        internal static class String
        {
            internal const string XsNah = "IpcServer: reading the request body failed";
            internal const string LAeml = "IpcServer: writing the reply body failed";
        }
    }
}
