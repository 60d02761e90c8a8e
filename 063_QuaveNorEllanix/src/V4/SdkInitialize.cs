/*
 * Runs a background pulse. Initialize starts a one-shot timer that, after 15 minutes, calls
 * Logon.RefreshState.Get and passes the result to PulseCallback, and each run re-arms the timer
 * for another 15 minutes. The timer is a single static instance, so later Initialize calls reuse
 * it rather than starting another.
 */
using System;
using System.Threading;
using Prilarix.Common;
using log4net;

namespace QuaveNor.Ellanix.V4
{
	/// <summary>
	/// 初始化Sdk实例
	/// </summary>
	public class SdkInitialize
	{
        private static Timer _task;
        public static Action<Result<Logon.RefreshState.Data>> PulseCallback { get; set; }
		/// <summary>
		/// 初试化SDK实例
		/// </summary>
		/// <param name="_proid">产品代码</param>
		/// <param name="_version">版本号</param>
		/// <returns></returns>
		public static bool Initialize(Prilarix.Common.EProduct _proid, string _version)
		{
            try
            {
                if (_task == null)
                {
                    // 900000 ms is 15 minutes; a period of -1 disables repeats, so rescheduling
                    // depends entirely on AfterTrigger.
                    _task = new Timer(OnSdkCallback, null, 900000, -1);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(int)).Error("SdkInitialize.Initialize:", ex);
                return false;
            }
		}
        /// <summary>已停止使用，预留兼容</summary>
        /// <param name="c">预留</param>
        private static void OnRefreshTokenCallback(object c) { }

        private static void OnSdkCallback(object c)
        {
            try
            {
                Result<Logon.RefreshState.Data> rs = Logon.RefreshState.Get();
                // A null PulseCallback just skips delivery; the refresh call itself has still run.
                PulseCallback?.Invoke(rs);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(int)).Error("SdkInitialize.OnSdkCallback:", ex);
            }
            finally
            {
                // Runs even when Get or the callback throws, so one failed pulse does not stop
                // later ones; the next pulse comes 15 minutes after this one ends.
                AfterTrigger();
            }
        }
        internal static void AfterTrigger()
        {
            if (_task != null)
            {
                _task.Change(900000, -1);
            }
            else
            {
                _task = new Timer(OnSdkCallback, null, 900000, -1);
            }
        }
	}
}
