/*
 * Maps Baidu plan status codes 21 to 25 into Status slots 0 to 4 in Init, which the constructor
 * calls, and calls InitDic once they are set.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class PlanStatusBaidu : PlanBasicStatus, IStatus
    {
        public PlanStatusBaidu()
        {
            Init();
        }
        public void Init()
        {
            Status[0] = new StatusItem(21, "有效");
            Status[1] = new StatusItem(22, "暂停");
            Status[2] = new StatusItem(23, "已删除");
            Status[3] = new StatusItem(24, "推广组暂停");
            Status[4] = new StatusItem(25, "超预算");
            InitDic();
        }
    }
}
