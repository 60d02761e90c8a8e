using Prilarix.Control;
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Prilarix.Control.IPC {
	/// <summary>
	/// These numbers cross the process boundary, so both ends must share them; the ACK types are
	/// negative, apart from the message kinds 0 to 3.
	/// </summary>
	[Serializable]
	public enum EIpcMsgType {
		Pulse = 0,
		Request = 1,
		RequestNoResponse = 2,
		Response = 3,
		ACK_Request = -1,
		ACK_Response = -2,
	}

	[Serializable]
	public enum EIpcStatus {
		Success = 0,
		Failure = 1,
		// 036 ClientInit: a failed start-parameter request.
		Fail = Failure,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		OK = Success,
		// 013 CommonUi.ApiStart/ClientBootstrap: a timed-out request (numbered after the largest, a
		// choice) and the failure under its lower-case name.
		ErrorOutTime = 2,
		fail = Failure,
		// 033 ShellActiveMessage (the shell's busy check) answers Ok and Error: the same members.
		Ok = Success,
		Error = Failure,
	}

	public enum EPipeProtocol {
		Pipe = 0,
		Memory = 1
	}

	public interface IPipeClient {
		String ClientPipeName { get; set; }
		String ServerPipeName { get; set; }
		event Action DisconnectEvent;
		event Action<IpcMsgPackage> ReceiveMsgEvent;
		event Action<String> HandshakeSuccessEvent;
		void Close();
		/// <summary>
		/// The default of -1 equals Timeout.Infinite in .NET.
		/// </summary>
		bool Connect(int aTimeout = -1);
		bool IsConnected();
		bool SendMsg(IpcMsgPackage aMsg);
	}

	public interface IPipeServer {
		event Action<String> ConnectedEvent;
		event Action<String> DisconnectEvent;
		event Action<String, IpcMsgPackage> ReceiveMsgEvent;
		bool Broadcast(IpcMsgPackage aMsg);
		bool Close(String aConnPipeName);
		bool IsStarted();
		bool SendMsg(String aConnPipeName, IpcMsgPackage aMsg);
		bool Start();
		bool Stop();
	}
}
