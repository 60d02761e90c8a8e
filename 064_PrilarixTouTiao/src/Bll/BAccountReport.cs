/*
 * Holds six shared lookup tables that map string keys to SqlColumn definitions, in day and static
 * pairs for base display, region and region-province reports. Each table is built once by its Init
 * method as the type is initialized, so every caller reads the same dictionaries.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Common;
using log4net;
using QuaveNor.Model;

namespace Prilarix.TouTiao.Bll {
    public partial class BAccountReport {
        /// <summary>
        /// 展示基础数据
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = InitDisplayBaseDayColumn();
        /// <summary>
        /// 展示基础数据
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = InitDisplayBaseStaticColumn();

        /// <summary>
        /// 地域展示字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> RegionDisplayDayColumn = InitRegionDisplayDayColumn();
        /// <summary>
        /// 地域展示字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> RegionDisplayStaticColumn = InitRegionDisplayStaticColumn();

        /// <summary>
        /// 地域_省份展示字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> RegionProvDisplayDayColumn = InitRegionProvDisplayDayColumn();
        /// <summary>
        /// 地域_省份展示字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> RegionProvDisplayStaticColumn = InitRegionProvDisplayStaticColumn();

        /// <summary>
        /// The constructor does no work; the tables above are static, so creating an instance
        /// neither builds nor changes them.
        /// </summary>
        public BAccountReport() {
        }
    }
}
