/*
 * Wraps one row of a Sogou search-promotion idea report, held as a string array, together with an
 * IdeaReportIndex that gives each column's position. Each property reads its cell through the base
 * class's conversion helpers at the moment it is read. ToModel gathers these properties into an
 * IdeaReport. Device is never read from the row and must be assigned by the caller.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// 搜狗搜索推广后台报表创意表格对象
    /// 接口文档：https://developer.sogou.com/v1/sscapi/report/reportservice/getReportData
    /// </summary>
    public class AdapterIdeaReportFile : BasicAdapterFileSogou<IdeaReportIndex>, IDownloadFile, global::QuaveNor.Interface.ISDKModel<IdeaReport>
    {
        /// <summary>
        /// Only hands the raw values and the column index to the base class. No cell is parsed
        /// here, so a malformed cell shows up only when its property is read.
        /// </summary>
        public AdapterIdeaReportFile(string[] values, IdeaReportIndex index) : base(values, index)
        {
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long PlanId
        { 
            get { return ToLong(Index.PlanId); } 
        }

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long GroupId
        { 
            get { return ToLong(Index.GroupId); } 
        }

        /// <summary>
        /// 推广创意ID
        /// </summary>
        public long IdeaId
        {
            get { return ToLong(Index.ideaid); }
        }

        /// <summary>
        /// 推广创意标题
        /// </summary>
        public string IdeaTitle
        {
            // The title and both descriptions use ToValueOriginal instead of a numeric or date
            // conversion.
            get { return ToValueOriginal(Index.title); }
        }

        /// <summary>
        /// 描述1
        /// </summary>
        public string IdeaDesc1
        {
            get { return ToValueOriginal(Index.description1); }
        }

        /// <summary>
        /// 描述2
        /// </summary>
        public string IdeaDesc2
        {
            get { return ToValueOriginal(Index.description2); }
        }

        /// <summary>
        /// 报表时间
        /// </summary>
        public DateTime Date
        {
            get { return ToDateTime(Index.Date); }
        }

        /// <summary>
        /// 展现量
        /// </summary>
        public int Display
        { 
            get { return ToInt(Index.impression); } 
        }

        /// <summary>
        /// 点击量
        /// </summary>
        public int Click
        { 
            get { return ToInt(Index.click); } 
        }

        /// <summary>
        /// 花费
        /// </summary>
        public double Cost
        { 
            get { return ToDouble(Index.cost);} 
        }

        /// <summary>
        /// This value comes from no column in the row. It stays 0 unless a caller assigns Device.
        /// </summary>
        private int _Device; // 搜狗暂未对excel的行的设备类型做标Device模拟
        /// <summary>
        /// 设备类型
        /// </summary>
        public int Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

        /// <summary>
        /// Reads every property again on each call, so every cell is re-parsed each time. Device is
        /// copied as it stands, so assign it before calling.
        /// </summary>
        public IdeaReport ToModel()
        {
            return new IdeaReport
            {
                Device = Device,
                PlanId= PlanId,
                GroupId = GroupId,
                IdeaId = IdeaId,
                IdeaTitle = IdeaTitle,
                IdeaDesc1= IdeaDesc1,
                IdeaDesc2= IdeaDesc2,
                Date= Date,
                Display= Display,
                Click= Click,
                Cost= Cost,
            };
        }
    }
}
