namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    // The kinds the day reports name in their display switches, which no file holds: BaseReport_GroupDay's
    // account kinds (搜索/资讯, numbered from 0: a choice) and BaseReport_PlanDay's devices, which are the
    // report rows' Device values (QuaveNor.EDevice).
    internal enum AccountType
    {
        SearchType = 0,
        InformationType = 1,
    }

    internal enum BaiduDevTypeEnum
    {
        PC = (int)QuaveNor.EDevice.PC,
        Mobile = (int)QuaveNor.EDevice.Mobile,
    }
}
