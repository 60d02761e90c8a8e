
namespace Prilarix.Data.V3.Toutiao
{
    ///<table name = "PlanGeolocation" >定向条件地理位置定向(自定义商圈)数据表</table>
    public class PlanGeolocation : Table
    {
        #region 列定义

        /// <summary>
        /// Custom areas are grouped under the same targeting md5 that PlanAudience uses, so one
        /// targeting set can own several areas.
        /// </summary>
        public Column TargetMd5 { get; private set; }

        ///<column name="Radius" value="字段">半径</column>
        public Column Radius { get; private set; }

        ///<column name="Name" value="字段">名称</column>
        public Column Name { get; private set; }

        ///<column name="Long" value="字段">经度</column>
        public Column Long { get; private set; }

        ///<column name="Lat" value="字段">纬度</column>
        public Column Lat { get; private set; }

        ///<column name="City" value="字段">市</column>
        public Column City { get; private set; }

        ///<column name="StreetNumber" value="字段">街道编号</column>
        public Column StreetNumber { get; private set; }

        ///<column name="Street" value="字段">街道</column>
        public Column Street { get; private set; }

        ///<column name="District" value="字段">区</column>
        public Column District { get; private set; }

        ///<column name="Province" value="字段">省</column>
        public Column Province { get; private set; }
        #endregion
    }
}
