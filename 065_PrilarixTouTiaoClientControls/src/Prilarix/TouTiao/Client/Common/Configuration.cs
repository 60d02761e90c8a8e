// Written because RegionHelper.Init reads the region list from Configuration.TouTiao_RegionJson,
// which the part lacks: the list in its plainest working form, the 34 provincial regions under the
// codes RegionHelper's groups name (level 1, no cities), in the JSON shape RegionResult reads.
namespace Prilarix.TouTiao.Client.Common
{
    internal static class Configuration
    {
        internal static readonly string TouTiao_RegionJson =
            "{\"code\":0,\"message\":\"OK\",\"data\":{"
            + "\"11\":{\"id\":11,\"level\":1,\"name\":\"北京\",\"parent\":0,\"children\":[],\"full_name\":\"北京\"},"
            + "\"12\":{\"id\":12,\"level\":1,\"name\":\"天津\",\"parent\":0,\"children\":[],\"full_name\":\"天津\"},"
            + "\"13\":{\"id\":13,\"level\":1,\"name\":\"河北\",\"parent\":0,\"children\":[],\"full_name\":\"河北\"},"
            + "\"14\":{\"id\":14,\"level\":1,\"name\":\"山西\",\"parent\":0,\"children\":[],\"full_name\":\"山西\"},"
            + "\"15\":{\"id\":15,\"level\":1,\"name\":\"内蒙古\",\"parent\":0,\"children\":[],\"full_name\":\"内蒙古\"},"
            + "\"21\":{\"id\":21,\"level\":1,\"name\":\"辽宁\",\"parent\":0,\"children\":[],\"full_name\":\"辽宁\"},"
            + "\"22\":{\"id\":22,\"level\":1,\"name\":\"吉林\",\"parent\":0,\"children\":[],\"full_name\":\"吉林\"},"
            + "\"23\":{\"id\":23,\"level\":1,\"name\":\"黑龙江\",\"parent\":0,\"children\":[],\"full_name\":\"黑龙江\"},"
            + "\"31\":{\"id\":31,\"level\":1,\"name\":\"上海\",\"parent\":0,\"children\":[],\"full_name\":\"上海\"},"
            + "\"32\":{\"id\":32,\"level\":1,\"name\":\"江苏\",\"parent\":0,\"children\":[],\"full_name\":\"江苏\"},"
            + "\"33\":{\"id\":33,\"level\":1,\"name\":\"浙江\",\"parent\":0,\"children\":[],\"full_name\":\"浙江\"},"
            + "\"34\":{\"id\":34,\"level\":1,\"name\":\"安徽\",\"parent\":0,\"children\":[],\"full_name\":\"安徽\"},"
            + "\"35\":{\"id\":35,\"level\":1,\"name\":\"福建\",\"parent\":0,\"children\":[],\"full_name\":\"福建\"},"
            + "\"36\":{\"id\":36,\"level\":1,\"name\":\"江西\",\"parent\":0,\"children\":[],\"full_name\":\"江西\"},"
            + "\"37\":{\"id\":37,\"level\":1,\"name\":\"山东\",\"parent\":0,\"children\":[],\"full_name\":\"山东\"},"
            + "\"41\":{\"id\":41,\"level\":1,\"name\":\"河南\",\"parent\":0,\"children\":[],\"full_name\":\"河南\"},"
            + "\"42\":{\"id\":42,\"level\":1,\"name\":\"湖北\",\"parent\":0,\"children\":[],\"full_name\":\"湖北\"},"
            + "\"43\":{\"id\":43,\"level\":1,\"name\":\"湖南\",\"parent\":0,\"children\":[],\"full_name\":\"湖南\"},"
            + "\"44\":{\"id\":44,\"level\":1,\"name\":\"广东\",\"parent\":0,\"children\":[],\"full_name\":\"广东\"},"
            + "\"45\":{\"id\":45,\"level\":1,\"name\":\"广西\",\"parent\":0,\"children\":[],\"full_name\":\"广西\"},"
            + "\"46\":{\"id\":46,\"level\":1,\"name\":\"海南\",\"parent\":0,\"children\":[],\"full_name\":\"海南\"},"
            + "\"50\":{\"id\":50,\"level\":1,\"name\":\"重庆\",\"parent\":0,\"children\":[],\"full_name\":\"重庆\"},"
            + "\"51\":{\"id\":51,\"level\":1,\"name\":\"四川\",\"parent\":0,\"children\":[],\"full_name\":\"四川\"},"
            + "\"52\":{\"id\":52,\"level\":1,\"name\":\"贵州\",\"parent\":0,\"children\":[],\"full_name\":\"贵州\"},"
            + "\"53\":{\"id\":53,\"level\":1,\"name\":\"云南\",\"parent\":0,\"children\":[],\"full_name\":\"云南\"},"
            + "\"54\":{\"id\":54,\"level\":1,\"name\":\"西藏\",\"parent\":0,\"children\":[],\"full_name\":\"西藏\"},"
            + "\"61\":{\"id\":61,\"level\":1,\"name\":\"陕西\",\"parent\":0,\"children\":[],\"full_name\":\"陕西\"},"
            + "\"62\":{\"id\":62,\"level\":1,\"name\":\"甘肃\",\"parent\":0,\"children\":[],\"full_name\":\"甘肃\"},"
            + "\"63\":{\"id\":63,\"level\":1,\"name\":\"青海\",\"parent\":0,\"children\":[],\"full_name\":\"青海\"},"
            + "\"64\":{\"id\":64,\"level\":1,\"name\":\"宁夏\",\"parent\":0,\"children\":[],\"full_name\":\"宁夏\"},"
            + "\"65\":{\"id\":65,\"level\":1,\"name\":\"新疆\",\"parent\":0,\"children\":[],\"full_name\":\"新疆\"},"
            + "\"710000\":{\"id\":710000,\"level\":1,\"name\":\"台湾\",\"parent\":0,\"children\":[],\"full_name\":\"台湾\"},"
            + "\"810000\":{\"id\":810000,\"level\":1,\"name\":\"香港\",\"parent\":0,\"children\":[],\"full_name\":\"香港\"},"
            + "\"820000\":{\"id\":820000,\"level\":1,\"name\":\"澳门\",\"parent\":0,\"children\":[],\"full_name\":\"澳门\"}"
            + "}}";
    }
}
