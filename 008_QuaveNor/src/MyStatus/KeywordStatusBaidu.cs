/*
 * Loads Baidu keyword status codes into Status in Init, which the constructor calls, and then
 * calls InitDic. Slots 0 to 10 hold codes 40 to 50, so each code is its slot plus 40.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class KeywordStatusBaidu : KeywordBasicStatus, IStatus
    {
        public KeywordStatusBaidu()
        {
            Init();
        }

        public void Init()
        {
            Status[0] = new StatusItem(40, "搜索引擎暂停");
            Status[1] = new StatusItem(41, "有效");
            Status[2] = new StatusItem(42, "暂停");
            Status[3] = new StatusItem(43, "已删除");
            Status[4] = new StatusItem(44, "待激活");
            Status[5] = new StatusItem(45, "审核中");
            Status[6] = new StatusItem(46, "暂停");
            Status[7] = new StatusItem(47, "审核未通过");
            Status[8] = new StatusItem(48, "审核中");
            Status[9] = new StatusItem(49, "暂停");
            Status[10] = new StatusItem(50, "推广暂停(超预算)");
            // This entry sits at slot 18 with code 58, which keeps the slot-plus-40 pattern; slots
            // 11 to 17 are left unassigned here.
            Status[18] = new StatusItem(58, "账户暂停");
            InitDic();
        }
    }
}
