using Prilarix.Common;
using log4net;
using System;

namespace QuaveNor.Ellanix
{
	public class SdkInitialize
	{
		static System.Threading.Timer _Timer;

		public SdkInitialize()
		{
		}

		static Action<Result> _PulseCallback; //心跳回调

		/// <summary>
		/// 心跳回调
		/// </summary>
		public static Action<Result> PulseCallback { get { return _PulseCallback; } set { _PulseCallback = value; } }

		/// <summary>
		/// 服务器查询软件心跳时间
		/// </summary>
		/// <param name="vProduct">产品ID</param>
		/// <param name="vVersion">软件版本</param>
		internal static bool StartSdk(int vProduct, string vVersion)
		{
			try
			{
				// Any int is cast to EProduct without a range check, so an undefined value is
				// stored as is.
				EllanixConfig.SdkProduct = (EProduct)vProduct;
				ConfigEvents.GetSdkProduct = delegate () { return EllanixConfig.SdkProduct; };

				// The first heartbeat fires after vProduct milliseconds, not after the 15-minute
				// period; the timer is created only once, so later calls keep the existing
				// schedule.
				if (_Timer == null) _Timer = new System.Threading.Timer(HeartbeatCallback, null, vProduct, System.Threading.Timeout.Infinite);

				var _Actionw = new System.Threading.WaitCallback(ReportSoftware);

				var _Request = new InitRequest();
				_Request.SetProductId(vProduct);
				_Request.Version = vVersion;

				// Reporting runs on the thread pool so StartSdk returns at once; failures there
				// are only logged and never reach the caller's return value.
				System.Threading.ThreadPool.QueueUserWorkItem(_Actionw, _Request);

				return true;
			}
			catch (Exception ex)
			{
				Secure.Logging.LogHost.Logger.Error("SDK.Ellanix", ex);

				return false;
			}
		}

		static void ReportSoftware(object w)
		{
			var _Stopwatch = new System.Diagnostics.Stopwatch();
			_Stopwatch.Start();

			try
			{
				var _Request = (InitRequest)w;
				var _Software = new Track.Software();
				_Software.proid = _Request.GetProductId().ToString(); //产品ID

				_Software.computer.c = SystemInfo.SystemInfoProbe.GetRegistryValue();
				_Software.computer.cc = Environment.ProcessorCount;
				_Software.computer.m = SystemInfo.SystemInfoProbe.SumPropertyValues();
				_Software.computer.mac = SystemInfo.SystemInfoProbe.GetEnabledProperty();

				_Software.osystem.f = SystemInfo.SystemInfoProbe.CollectRegistryValues();
				_Software.osystem.bit = SystemInfo.SystemInfoProbe.GetWmiFlag();
				_Software.osystem.p = Environment.OSVersion.Platform;
				_Software.osystem.sn = Environment.MachineName;
				_Software.osystem.sp = Environment.OSVersion.ServicePack;
				_Software.osystem.v = Environment.OSVersion.Version.ToString();
				_Software.osystem.vf = Environment.OSVersion.VersionString;

				_Software.sv = _Request.Version;

				// Elapsed time is read before and after Track.Soft but is not stored or logged.
				var _Millisecond = _Stopwatch.Elapsed.TotalMilliseconds;

				Track.Soft(_Software);

				_Millisecond = _Stopwatch.Elapsed.TotalMilliseconds;

				_Stopwatch.Stop();
			}
			catch (Exception ex)
			{
				Secure.Logging.LogHost.Logger.Error("SDK.Ellanix", ex);
			}
		}

		static void HeartbeatCallback(object state)
		{
			try
			{
				var _Result = Track.Pulse();
				// A null callback is skipped, but Pulse still runs every tick.
				PulseCallback?.Invoke(_Result);
			}
			catch (Exception ex)
			{
				Secure.Logging.LogHost.Logger.Error("SDK.Ellanix", ex);
			}
			finally
			{
				// Rearming in finally keeps the heartbeat going even when Pulse or the callback
				// throws; the timer is one-shot, so skipping this would stop all later pulses.
				ResetPulseTimer();
			}
		}

		/// <summary>
		/// Schedules the next pulse 900000 ms (15 minutes) ahead with no period, so each tick must
		/// call this again.
		/// </summary>
		static internal void ResetPulseTimer()
		{
			if (_Timer != null)
				_Timer.Change(900000, -1);
			else
				_Timer = new System.Threading.Timer(HeartbeatCallback, null, 900000, System.Threading.Timeout.Infinite);
		}

		/// <summary>
		/// Carries the product ID and version across the thread-pool boundary as the work item
		/// state.
		/// </summary>
		private class InitRequest
		{
			int _ProductId;

			internal int GetProductId()
			{
				return _ProductId;
			}

			internal void SetProductId(int vProductId)
			{
				_ProductId = vProductId;
			}

			string _Version;
			/// <summary>
			/// 软件版本
			/// </summary>
			internal string Version { get { return _Version; } set { _Version = value; } }
		}
	}
}
