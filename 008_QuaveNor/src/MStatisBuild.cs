using System;
using System.Collections.Generic;

namespace QuaveNor
{
    /// <summary>
    /// 报表统计构造器
    /// </summary>
    public class MStatisBuild
    {
        private Dictionary<int, List<DeviceRecord>> recordsByDevice;

        /// <summary>
        /// 统计百分比
        /// </summary>
        public bool isMomRatio { get; set; }

        public int device { get; set; }

        public DateTime startTime { get; set; }

        public DateTime endTime { get; set; }

        public Dictionary<int, List<long>> Accounts { get; set; }


        public bool isFlashBack { get; set; }

        /// <summary>
        /// 显示报表类型
        /// </summary>
        public List<EReportType> rType { get; set; }

        /// <summary>
        /// Set by the Baidu SEM editor's report screens (028); the download reads no other field for it.
        /// </summary>
        public bool isSM { get; set; }

        /// <summary>
        /// 复制: a shallow copy (Accounts and rType are shared); 039's ReportControl changes the
        /// copy's dates per batch.
        /// </summary>
        public MStatisBuild Copy()
        {
            return (MStatisBuild)MemberwiseClone();
        }

        /// <summary>
        /// Returns the stored dictionary itself, not a copy, so changes made by the caller show up
        /// here; it is null until SetRecordsByDevice is called.
        /// </summary>
        internal Dictionary<int, List<DeviceRecord>> GetRecordsByDevice()
        {
            return recordsByDevice;
        }

        /// <summary>
        /// Keeps the reference as given; null is accepted and clears it.
        /// </summary>
        internal void SetRecordsByDevice(Dictionary<int, List<DeviceRecord>> value)
        {
            recordsByDevice = value;
        }
    }
}
