/*
 * Maps the three Baidu group status codes, 31 to 33, to labels in Init. The constructor calls
 * Init, and Init calls InitDic after the slots are set.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class GroupStatusBaidu : GroupBasicStatus, IStatus
    {
        public GroupStatusBaidu()
        {
            Init();
        }

        public void Init()
        {
            Status[0] = new StatusItem(31, "有效");
            Status[1] = new StatusItem(32, "暂停");
            Status[2] = new StatusItem(33, "已删除");
            InitDic();
        }
    }
}
