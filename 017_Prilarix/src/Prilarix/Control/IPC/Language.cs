namespace Prilarix.Control.IPC
{
    /// <summary>
    /// Log texts and pipe names of PipeServerCombo. The pipe names pair with those of LogLang:
    /// the server opens "{0}_in" for what a client sends and writes to the client's "{0}_out".
    /// </summary>
    internal static class Language
    {
        internal const string _localhost = ".";
        internal const string _server0_in = "{0}_in";
        internal const string _server0_out = "{0}_out";

        internal const string AcceptWorkerOperation_serverPipe_is_null = "AcceptWorkerOperation: server pipe is null";
        internal const string Broadcast_to__failed_pipename = "Broadcast to {0} failed, pipe name";
        internal const string Not__serverPipeName__definition = "No server pipe name defined";
        internal const string Open_pipe_failed = "Open pipe failed";
        internal const string Pipe_service_start_failed = "Pipe service start failed";
        internal const string _call__SendMsg__error = "Call SendMsg error";
        internal const string _call_receivePipMsgEvent_error = "Call receive pipe message event error";
        internal const string _close__failed = "Close failed";
        internal const string _close_serverpipe_failed_when_stopServer = "Close server pipe failed when stopping the server";
        internal const string _create_pipe_failed = "Create pipe failed";
        internal const string _pipe_must_stop_before_start = "The pipe must stop before it starts";
        internal const string _pipe_not_connect = "Pipe not connected";
        internal const string _server_remove__worker_error = "Server remove worker error";
        internal const string _stop_pipe_service_failed = "Stop pipe service failed";
        internal const string accept_client_pipe_failed = "Accept client pipe failed";
        internal const string connect_pipe_failed = "Connect pipe failed";
        internal const string open_read_pipe_failed = "Open read pipe failed";
        internal const string open_write_pipe_failed = "Open write pipe failed";
        internal const string pipe_service_occur_error = "Pipe service error";
        internal const string prepare_to_broadcast_to__server_failed__noControlOrAction = "Prepare to broadcast to server failed: no control or action";
        internal const string prepare_to_write_to_server_failed__noControlOrActio = "Prepare to write to server failed: no control or action";
    }
}
