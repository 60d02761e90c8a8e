// The schedule that PlanAdd and PlanEdit hand to and take from ModuleSchedule (Schedules is saved as the
// plan's Schedule JSON); no file of this part held it: written from those callers.
using QuaveNor.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class ScheduleModel
    {
        public PlanSchedule[] Schedules { get; set; }
        // PlanAdd's caption reads it: 0 names the schedule 创意轮巡, any other value 分时折扣.
        public int vType { get; set; }
    }
}
