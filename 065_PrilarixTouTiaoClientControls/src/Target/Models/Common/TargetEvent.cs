/*
 * Relays targeting-condition changes through a static event, so every subscriber receives each
 * TargetEventArg passed to ConditionChanged.
 */
using System;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.Common
{
    public class TargetEvent
    {
        /// <summary>
        /// 定向条件改变
        /// </summary>
        public static event Action<TargetEventArg> ConditionChangedEvent;

        /// <summary>
        /// 定向条件改变
        /// </summary>
        /// <param name="arg"></param>
        public static void ConditionChanged(TargetEventArg arg)
        {
            // The null-conditional call makes raising with no subscribers a no-op.
            ConditionChangedEvent?.Invoke(arg);
        }
    }
}
