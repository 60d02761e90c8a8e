/*
 * Wraps the list of strategy grid rows as one serializable batch-add section.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class BatchAddStrategyData
    {
        public List<BatchAddStrategyGridData> StrategyList { get; set; }
    }
}
