/*
 * Maps the Target group status codes 200 to 202 into Status slots 0 to 2 in Init, so the code
 * minus 200 gives the slot.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class GroupStatusTarget : GroupBasicStatus, IStatus
    {
        public GroupStatusTarget()
        {
            Init();
        }

        public void Init()
        {
            Status[00] = new StatusItem(200, "正常");
            Status[01] = new StatusItem(201, "超预算");
            Status[02] = new StatusItem(202, "待投放");
            InitDic();
        }
    }
}
