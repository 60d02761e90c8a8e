/*
 * Lists fund account types, each tagged through AttachBinderData with a Chinese label that repeats
 * the trailing comment beside it. The existing group comments split the members in two: ordinary
 * balance accounts first, then pre-authorization accounts. No member has an explicit value, so the
 * 33 members are numbered 0 to 32 in declaration order.
 */
using Prilarix.Common;

namespace Privonex.TencentAPI
{
    /// <summary>
    /// 资金类型
    /// </summary>
    public enum EFundType
    {
        //余额账户枚举（注：目前仅现金账户、虚拟金账户和分成账户有余额）
        [AttachBinderData("现金账户")]
        FUND_TYPE_CASH,           //现金账户
        /// <summary>
        /// FUND_TYPE_CASH above is 0 and this member is 1. Inserting anything before a member
        /// renumbers it and every member after it.
        /// </summary>
        [AttachBinderData("虚拟金账户")]
        FUND_TYPE_GIFT,           //虚拟金账户
        [AttachBinderData("分成账户")]
        FUND_TYPE_SHARED,         //分成账户
        [AttachBinderData("应用宝记账（应用宝换量专账）")]
        MYAPP_CHARGE,             //应用宝记账（应用宝换量专账）
        [AttachBinderData("应用宝划账（应用宝换量专账）")]
        MYAPP_CONSUME,            //应用宝划账（应用宝换量专账）
        [AttachBinderData("财付通信用")]
        CREDIT,                   //财付通信用
        [AttachBinderData("内部领用账户")]
        PRIVILEGE,                //内部领用账户
        [AttachBinderData("红海帐户")]
        RED,                      //红海帐户
        [AttachBinderData("蓝海帐户")]
        BLUE,                     //蓝海帐户
        [AttachBinderData("无线现金账户")]
        WIRELESS_CASH,            //无线现金账户
        [AttachBinderData("无线领用账户")]
        WIRELESS_PRIVILEGE,       //无线领用账户
        [AttachBinderData("外采专用账户")]
        PROCUREMENT,              //外采专用账户
        [AttachBinderData("银证账户")]
        FUND_TYPE_BANK,           //银证账户
        [AttachBinderData("补贴账户")]
        SUBSIDY,                  //补贴账户
        [AttachBinderData("应用宝 KA CPA 专账-现金")]
        KA_CPA,                   //应用宝 KA CPA 专账-现金
        [AttachBinderData("移动联盟赠送金账户")]
        FUND_TYPE_UNION_GIFT,     //移动联盟赠送金账户
        [AttachBinderData("社平虚拟金账户")]
        APPID_OPERATION_VIRTUAL,  //社平虚拟金账户
        [AttachBinderData("赞助现金帐户")]
        SPONOR_CASH,              //赞助现金帐户
        [AttachBinderData("赞助虚拟帐户")]
        SPONOR_VIRTUAL,           //赞助虚拟帐户
        [AttachBinderData("赞助分成帐户")]
        SPONOR_SHARE,             //赞助分成帐户
        [AttachBinderData("应用宝 KA CPA 专账-赠送金")]
        KA_CPA_GIFT,              //应用宝 KA CPA 专账-赠送金
        /// <summary>
        /// The three MP_ members take 21 to 23 (cash, bank, gift), the same trio as the general
        /// cash, bank and gift types earlier in the list.
        /// </summary>
        [AttachBinderData("微信现金账户")]
        MP_CASH,                  //微信现金账户
        [AttachBinderData("微信银证账户")]
        MP_BANK,                  //微信银证账户
        [AttachBinderData("微信赠送账户")]
        MP_GIFT,                  //微信赠送账户
        [AttachBinderData("信用账户-滚动")]
        FUND_TYPE_CREDIT_ROLL,    //信用账户-滚动
        [AttachBinderData("应用宝游戏广告赠送金帐户")]
        KA_CPA_SUBSIDY,           //应用宝游戏广告赠送金帐户
        [AttachBinderData("PC 补贴金账户")]
        SUBSIDY_PC,               //PC 补贴金账户
        //预授权账户余额枚举（注：目前仅现金、分成、赠送、虚拟、信用和临时有余额）
        [AttachBinderData(" 预授权-现金")]
        PREAUTH_CASH,             //预授权-现金
        /// <summary>
        /// The pre-authorization members start at 27 with PREAUTH_CASH, directly after SUBSIDY_PC
        /// at 26, and run to 32.
        /// </summary>
        [AttachBinderData("预授权-分成")]
        PREAUTH_SHARED,           //预授权-分成
        [AttachBinderData("预授权-赠送")]
        PREAUTH_GIFT,             //预授权-赠送
        [AttachBinderData(" 预授权-虚拟")]
        PREAUTH_VIRTUAL,          //预授权-虚拟
        [AttachBinderData("预授权-信用")]
        PREAUTH_CREDIT,           //预授权-信用
        /// <summary>
        /// This last member, value 32, keeps the FUND_TYPE_ prefix rather than PREAUTH_. Code that
        /// matches on the name prefix therefore would not group it with the other pre-authorization
        /// members.
        /// </summary>
        [AttachBinderData(" 预授权-临时")]
        FUND_TYPE_CREDIT_TEMPORARY, //预授权-临时
    }
}
