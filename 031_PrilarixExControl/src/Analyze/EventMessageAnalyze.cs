/*
 * Queues event messages from any thread and hands them one at a time to a single background
 * thread, which calls the configured action for each. AddMessage feeds the BlockingCollection and
 * CreateMessage drains it in arrival order. StopTask ends the consumer by enqueuing a null, which
 * the loop treats as its stop signal.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Prilarix.Data;
using Prilarix.ExControl.Messages;
using log4net;

namespace Prilarix.ExControl.Analyze
{
    class EventMessageAnalyze
    {
        /// <summary>
        /// Shared between producers calling AddMessage and the consumer thread; Take blocks while
        /// it is empty.
        /// </summary>
        private BlockingCollection<EventMessage> _context;
        /// <summary>
        /// Read on the consumer thread for each message, so a message taken while this is null is
        /// dropped; the parameterless constructor leaves it null.
        /// </summary>
        internal Action<EventMessage> action;
        private Thread thread;
        private EventMessage analyze;
        private ILog log;

        internal EventMessageAnalyze(Action<EventMessage> action)
        {
            _context = new BlockingCollection<EventMessage>();
            try
            {
                log = LogManager.GetLogger(GetType());
                this.action = action;
                if (thread == null)
                {
                    thread = new Thread(CreateMessage);
                    // Background thread so a consumer blocked in Take does not keep the process
                    // alive.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        internal EventMessageAnalyze()
        {
            _context = new BlockingCollection<EventMessage>();
            try
            {
                log = LogManager.GetLogger(GetType());
                if (thread == null)
                {
                    thread = new Thread(CreateMessage);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        internal void StopTask()
        {
            try
            {
                if (analyze != null)
                    analyze.Stop = true;

                // The null is the stop marker: CreateMessage breaks when it takes it, after
                // handling every message queued before it, and messages added later are never
                // processed.
                _context.Add(null);

                GC.Collect();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        internal void AddMessage(EventMessage a)
        {
            try
            {
                _context.Add(a);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        private void CreateMessage(object o)
        {
            while (true)
            {
                try
                {
                    var eMessage = _context.Take();
                    if (eMessage == null)
                        break;

                    if (action != null)
                        action(eMessage);

                }
                catch (Exception ex)
                {
                    // An exception from the action is logged and the loop goes on with the next
                    // message.
                    log.Error(ex);
                }
            }
        }
    }
    
}
