/*
 * Fills the inherited Status slots 0 to 6 with the Baidu account status codes and their Chinese
 * labels, then calls InitDic once all seven are set. The codes are not consecutive: 5, 8, 9 and 10
 * have no entry.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    /// <summary>
    /// 百度账户状态
    /// </summary>
    public class AccountStatusBaidu : AccountBasicStatus, IStatus
    {
        /// <summary>
        /// 百度账户状态
        /// </summary>
        public AccountStatusBaidu()
        {
            Status[0] = new StatusItem(1, "正处于推广期");
            Status[1] = new StatusItem(2, "预算不足");
            Status[2] = new StatusItem(3, "服务暂停");
            Status[3] = new StatusItem(4, "核算过期");
            Status[4] = new StatusItem(6, "账户待激活");
            Status[5] = new StatusItem(7, "账户审核中");
            Status[6] = new StatusItem(11, "可用 ");
            InitDic();
        }
    }
}
