namespace QuaveNor
{
    /// <summary>
    /// 地域层级
    /// </summary>
    public enum ERegionLevel
    {
        /// <summary>
        /// 省
        /// </summary>
        Province,
        /// <summary>
        /// 地市
        /// </summary>
        City,
        /// <summary>
        /// 区县
        /// </summary>
        County,
        /// <summary>
        /// 区域 (the SEM editors' imports try it before the province); no value shown: after County
        /// </summary>
        Quyu,
        /// <summary>
        /// 国家 (029's Sogou import); no value shown: after Quyu
        /// </summary>
        country,
        // The spellings the SEM editors' imports use for the levels above: Level0/Level1 are the
        // first two levels of the region tree (province, city), Region is 区域.
        province = Province,
        city = City,
        Level0 = Province,
        Level1 = City,
        Region = Quyu,
        // 032 CsvImportHelperHuiChuan region cells "X-Y": X at the first level, Y at the second
        HuiChuanStart = Province,
        HuiChuanEnd = City
    }
}
