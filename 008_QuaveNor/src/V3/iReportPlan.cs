/*
 * Holds one aid with its pids list and an int type code for a monthly-report pull.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.V3
{

    #region 月报form表拉取SDK
    [Serializable]
    public partial class iReportPlan
    {
        public long aid { get; set; }

        public List<long> pids { get; set; }

        public int type { get; set; }

    }
    #endregion
}
