/*
 * Holds up to two pipe endpoints, a PipeClient2 and a PipeServerChannel, so callers can close them
 * together and ask whether the pair is usable.
 */
using System;
using System.IO.Pipes;

namespace Ipc.Mixed
{
	class MixedPipeClient
	{
		Ipc.Pipes.PipeClient2 _primary = null;
		internal Ipc.Pipes.PipeClient2 GetPrimary()
		{
			return _primary;
		}

		internal void SetPrimary(Ipc.Pipes.PipeClient2 value)
		{
			_primary = value;
		}

		Channels.PipeServerChannel _secondary = null;
		internal Channels.PipeServerChannel GetSecondary()
		{
			return _secondary;
		}

		internal void SetSecondary(Channels.PipeServerChannel value)
		{
			_secondary = value;
		}

		/// <summary>
		/// 关闭连接
		/// </summary>
		internal void Close()
		{
			try
			{
				// Each endpoint is skipped when unset; the primary is closed first.
				if (GetPrimary() != null) GetPrimary().Close();
				if (GetSecondary() != null) GetSecondary().Close();
			}
			catch (Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("关闭管道", ex);
			}
		}

		internal bool IsReady()
		{
			try
			{
				// Ready needs at least one endpoint set and every set one live: a connected
				// primary with no secondary gives true.
				if (GetPrimary() == null && GetSecondary() == null) return false;
				if (GetPrimary() != null && !GetPrimary().IsConnected()) return false;
				if (GetSecondary() != null && !GetSecondary().IsAlive()) return false;

				return true;
			}
			catch (Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("", ex);
				return false;
			}
		}
	}
}
