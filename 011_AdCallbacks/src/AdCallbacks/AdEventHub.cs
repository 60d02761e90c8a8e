/*
 * Holds what one ad needs while it is on screen: its configuration, the response returned for it,
 * and four delegates that other code installs and later fetches. Every member is a plain get or
 * set of a private field, with no checks or notifications. A setter replaces whatever was stored,
 * and a getter returns null for a delegate that was never set.
 */
using System;
using System.Windows;
using System.Timers;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Prilarix.Ad.Model.Response;
using Prilarix.Ad.MyEnum;
using Prilarix.Ad.Model;
namespace AdCallbacks
{
    class AdEventHub
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Res_Ad_Conf GetAdConfig()
        {
            return adConfig;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAdConfig(Res_Ad_Conf a)
        {
            adConfig = a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Res_Ad_Get GetAdResponse()
        {
            return adResponse;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAdResponse(Res_Ad_Get a)
        {
            adResponse = a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Func<Res_Ad_Conf, Res_Ad_Get, AdActionResult> GetAdAction()
        {
            return adAction;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAdAction(Func<Res_Ad_Conf, Res_Ad_Get, AdActionResult> a)
        {
            adAction = a;
        }
        public Action<EActionResult> AdActionResult { [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return adActionResult;
            }
        [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                adActionResult = value;
            }
        }
    
        public Action<double, double> AdUpdateSize { [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return adUpdateSize;
            }
        [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                adUpdateSize = value;
            }
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Action<bool> GetVisibilityCallback()
        {
            return visibilityCallback;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVisibilityCallback(Action<bool> a)
        {
            visibilityCallback = a;
        }
        private Res_Ad_Conf adConfig;
        private Res_Ad_Get adResponse;
        /// <summary>
        /// Takes the configuration and the response together and returns an AdActionResult. Because
        /// it starts null, the value returned by GetAdAction() needs a null check before it is
        /// invoked.
        /// </summary>
        private Func<Res_Ad_Conf, Res_Ad_Get, AdActionResult> adAction = null;
        private Action<EActionResult> adActionResult = null;
        private Action<double, double> adUpdateSize = null;
        /// <summary>
        /// Receives a bool each time it is invoked, and starts null like the other delegates.
        /// </summary>
        private Action<bool> visibilityCallback = null;
    }
}
