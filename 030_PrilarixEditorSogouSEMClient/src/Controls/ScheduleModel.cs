// The schedule that PlanAdd and PlanEdit hand to and take from ModuleSchedule (Schedules is saved as the
// plan's Schedule JSON); no file of this part held it: written from those callers.
using QuaveNor.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class ScheduleModel
    {
        public PlanSchedule[] Schedules { get; set; }
    }
}
