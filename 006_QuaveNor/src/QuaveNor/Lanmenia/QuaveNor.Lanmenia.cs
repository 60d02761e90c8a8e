/*
 * Declares int-backed enums for audit, campaign, charge, creative, style, finance and group
 * values, each member with an explicit number.
 */
namespace QuaveNor.Lanmenia
{
    public enum AuditStates: int
    {
        审核通过 = 0,
        审核中 = 1,
        其他 = 3,
        资质未通过 = 5,
    }
    public enum CampaignStates: int
    {
        推广中 = 0,
        推广暂停 = 1,
        推广计划预算不足 = 2,
        不在推广周期 = 3,
        审核拒绝 = 5,
        预算即将不足 = 7,
    }
    public enum ChargeType: int
    {
        /// <summary>
        /// Numbering starts at 1, so a default ChargeType (0) matches no member.
        /// </summary>
        CPC = 1,
        CPM = 2,
    }
    public enum CreativeStates: int
    {
        推广中 = 0,
        暂停推广 = 1,
        预算不足 = 2,
        不在推广周期中 = 3,
        审核中 = 4,
        审核拒绝 = 5,
        样式下线 = 6,
        预算即将不足 = 7,
    }
    public enum CreativeStyle: int
    {
        /// <summary>
        /// Values are distinct powers of two, so styles can be OR-combined, e.g. 大图 | 三图 = 5.
        /// </summary>
        大图 = 1,
        小图 = 2,
        三图 = 4,
        GIF = 8,
        横版视频 = 16,
        竖屏视频 = 32,
    }
    public enum FinanceStates: int
    {
        正常 = 0,
        预算撞线 = 1,
        余额为0 = 2,
        /// <summary>
        /// Equals 预算撞线 | 余额为0 (1 | 2 = 3).
        /// </summary>
        余额为0且预算撞线 = 3,
    }
    public enum GroupType: int
    {
        /// <summary>
        /// Also powers of two, so group types can be combined bitwise.
        /// </summary>
        落地页 = 1,
        iOSApp = 2,
        安卓App = 4,
        商品 = 8,
    }
}
