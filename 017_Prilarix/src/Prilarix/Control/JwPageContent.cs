/*
 * Serializable holder for a page's list of module configurations, exposed through one property
 * over a single backing list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Control {

    [System.Serializable]
    public class JwPageContent {

        /// <summary>
        /// Hands out the stored list reference itself, which is null until assigned.
        /// </summary>
        public List<JwModuleConfig> Modules {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return mcs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                mcs = value;
            }
        }

        private List<JwModuleConfig> mcs;

    }

}
