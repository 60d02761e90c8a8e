/*
 * Sends a one-off software and machine report and a repeating heartbeat through
 * QuaveNor.Ellanix.Track. StartReporting creates the shared timer for the first heartbeat and
 * queues ReportSoftware on the thread pool, passing its inputs in a ReportState. The finally block
 * in SendPulse calls ScheduleNextReport to re-arm the one-shot timer, so heartbeats continue
 * whether or not Pulse throws. Failures are logged and swallowed.
 */
using System;
using QuaveNor.Ellanix;
using log4net;
using log4net.Plugin;
using System.Threading;
using System.Runtime.Remoting.Messaging;
namespace App.Telemetry
{
    /// <summary>
    /// 统计
    /// </summary>
    internal class TelemetryReporter
    {
        /// <summary>
        /// The timer is created with an infinite period, so it fires once per arming and must be
        /// re-armed with Change.
        /// </summary>
        private static System.Threading.Timer reportTimer = null;
        
        /// <summary>
        /// Starts the reporting.
        /// </summary>
        /// <param name="timerPeriod">The timer period.</param>
        internal static bool StartReporting(int timerPeriod,string Version)
        {
            try
            {
                // Only the first call creates the timer. Later calls leave its schedule alone but
                // still queue another software report.
                if (reportTimer == null)
                {
                    // The due time is timerPeriod milliseconds with no repeat, so 5000 fires
                    // SendPulse once after five seconds; later beats come from ScheduleNextReport.
                    reportTimer = new Timer(SendPulse, null, timerPeriod, Timeout.Infinite);
                }
                WaitCallback callback = new WaitCallback(ReportSoftware);
                ReportState context = new ReportState();
                // The product id carried to ReportSoftware is the timerPeriod value.
                context.SetProductId(timerPeriod);
                context.Version = Version;
                // A pool thread runs ReportSoftware, so true means the work was queued, not that
                // the report was sent.
                ThreadPool.QueueUserWorkItem(callback, context);
                return true;
            }
            catch (Exception ex)
            {
                fyuxvAneOOdmscIrKu.Logger.ellanix.Error(bYPFSn9EkArpAG1vQE6.Strings.GFqdHXqN5i(15206), ex);
                return false;
            }
            
        }
        
        /// <summary>
        /// Reports the software and machine details.
        /// </summary>
        /// <param name="state">The report state.</param>
        private static void ReportSoftware(object state)
        {
            try
            {
                // The cast relies on StartReporting, its only caller, passing a ReportState;
                // anything else would throw and be logged below.
                ReportState context = (ReportState)state;
                QuaveNor.Ellanix.Track.Software track = new QuaveNor.Ellanix.Track.Software();
                track.proid = context.GetProductId().ToString();

                //计算机
                track.computer.c = eMe1Pqlpv1onBGO0601.SystemInfo.g2KtO1rrHE();
                track.computer.cc = Environment.ProcessorCount;
                track.computer.m = eMe1Pqlpv1onBGO0601.SystemInfo.ktQtulL6tq();
                track.computer.mac = eMe1Pqlpv1onBGO0601.SystemInfo.XDAtIgnQ2r();
                track.osystem.f = eMe1Pqlpv1onBGO0601.SystemInfo.nuJtne3Q7Y();
                track.osystem.bit = eMe1Pqlpv1onBGO0601.SystemInfo.uPst32bfNw();
                track.osystem.p = Environment.OSVersion.Platform;
                track.osystem.sn = Environment.MachineName;
                track.osystem.sp = Environment.OSVersion.ServicePack;
                track.osystem.v = Environment.OSVersion.Version.ToString();
                track.osystem.vf = Environment.OSVersion.VersionString;


                track.sv = context.Version;
                QuaveNor.Ellanix.Track.Soft(track);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, since an unhandled exception on a
                // thread-pool thread would end the process.
                fyuxvAneOOdmscIrKu.Logger.ellanix.Error(bYPFSn9EkArpAG1vQE6.Strings.GFqdHXqN5i(15292), ex);
            }
        }
        
        /// <summary>
        /// Sends the heartbeat.
        /// </summary>
        /// <param name="state">The timer state.</param>
        private static void SendPulse(object state)
        {
            // The finally block runs after either return, so the timer is re-armed after a
            // successful pulse and after a logged failure alike.
            try
            {
                QuaveNor.Ellanix.Track.Pulse();
                return;
            }
            catch (Exception ex)
            {
                fyuxvAneOOdmscIrKu.Logger.ellanix.Error(bYPFSn9EkArpAG1vQE6.Strings.GFqdHXqN5i(15346),ex);
                return;
            }
            finally
            {
                //重新调用
                ScheduleNextReport();
            }
            
            
        }
        
        /// <summary>
        /// Schedules the next heartbeat.
        /// </summary>
        internal static void ScheduleNextReport()
        {
            // The existing timer is reused when there is one; otherwise a new one is created,
            // which covers a call made before StartReporting.
            if (reportTimer != null)
            {
                // 900000 ms is 15 minutes, and the infinite period again makes this a single
                // firing, which the next SendPulse re-arms.
                reportTimer.Change(900000, Timeout.Infinite);
            }
            else
            {
                reportTimer = new Timer(SendPulse, null, 900000, Timeout.Infinite);
            }
        }

            /// <summary>
            /// Carries the product id and version from StartReporting to ReportSoftware, because a
            /// WaitCallback accepts a single state object.
            /// </summary>
            private class ReportState
            {
        private int productId;
        
        private string version;
        
        /// <summary>
        /// Gets the product id.
        /// </summary>
        /// <returns>System.Int32.</returns>
        internal int GetProductId()
        {
            return this.productId;
        }
        
        /// <summary>
        /// Sets the product id.
        /// </summary>
        /// <param name="productId">The product id.</param>
        internal void SetProductId(int productId)
        {
            this.productId = productId;
        }
        
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        internal string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }
    }
    }
}
