// Request models of the 360 Fengwu (凤舞) calls named by IFengwuService and GarroNorUnitService:
// Add takes one model, Edit and Delete take update models. Written from those callers; the models
// carry the creative fields of FengwuwindowsType, which List returns.
namespace QuaveNor.Qh360.Fengwu.Add
{
    [System.Serializable]
    public class Model : QuaveNor.SEM.Qh360.FengwuwindowsType
    {
    }
}

namespace QuaveNor.Qh360.Fengwu.Update
{
    [System.Serializable]
    public class Model : QuaveNor.SEM.Qh360.FengwuwindowsType
    {
    }
}
