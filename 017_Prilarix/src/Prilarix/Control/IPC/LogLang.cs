namespace Prilarix.Control.IPC
{
    /// <summary>
    /// Log texts and pipe names of PipeClientCombo. The client listens on "{0}_out" (the signal
    /// pipe the server writes to) and sends on "{0}_in", as PipeServerCombo names them (Language).
    /// </summary>
    internal static class LogLang
    {
        internal const string PipeClientCombo_Connect_Create_Signal_Pipe = Language._server0_out;
        internal const string PipeClientCombo_Connect_Create_Courier_Pipe = Language._server0_in;

        internal const string PipeClientCombo_Close_Excption_Happened = "PipeClientCombo.Close exception";
        internal const string PipeClientCombo_Connect_Connect_Failed = "PipeClientCombo.Connect: connect failed";
        internal const string PipeClientCombo_Connect_Create_Client_Pipe_Failed = "PipeClientCombo.Connect: create client pipe failed";
        internal const string PipeClientCombo_Connect_Excption_Happened = "PipeClientCombo.Connect exception";
        internal const string PipeClientCombo_Connect_Get_Client_Pipe_Name_From_Server_Failed = "PipeClientCombo.Connect: get client pipe name from server failed";
        internal const string PipeClientCombo_Connect_Open_Courier_Pipe_Failed = "PipeClientCombo.Connect: open courier pipe failed";
        internal const string PipeClientCombo_Connect_Start_Result_Channel_Failed = "PipeClientCombo.Connect: start result channel failed";
        internal const string PipeClientCombo_IsConnected_Excption_Happened = "PipeClientCombo.IsConnected exception";
        internal const string PipeClientCombo_OnClientStateChangedEvent_Excption_Happened = "PipeClientCombo.OnClientStateChangedEvent exception";
        internal const string PipeClientCombo_OnRecieveMsgFromClientCallBack_Excption_Happened = "PipeClientCombo.OnRecieveMsgFromClientCallBack exception";
        internal const string PipeClientCombo_SendMsg_Client_Not_Connected = "PipeClientCombo.SendMsg: client not connected";
        internal const string PipeClientCombo_SendMsg_Exception_Happend = "PipeClientCombo.SendMsg exception";
        internal const string PipeClientCombo_SendMsg_Invalid_Pack = "PipeClientCombo.SendMsg: invalid package";
    }
}
