/*
 * Serializable record that pairs a ModuleBatchAdd payload with a timestamp and a draft name.
 */
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    #region 实体类

    [Serializable]
    public class BatchAddTemp
    {
        public DateTime Time { get; set; }
        public ModuleBatchAdd Data { get; set; }
        public string draftName { get; set; }
    }

    #endregion
}
