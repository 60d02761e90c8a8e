/*
 * Contract for plan operations, each taking the caller's Auth first. Add and Edit accept arrays of
 * PlanEdit, List and SimpleList share the PlanList filter but return different row types, and
 * Delete takes a single PlanDelete.
 */
using System.Collections.Generic;

namespace QuaveNor.Baidu.Dt.Model
{
    interface IPlanInterface
    {
        QuaveNor.ReturnArray<QuaveNor.Model.PlanInfo> Add(QuaveNor.Auth auth, QuaveNor.Model.PlanEdit[] plan);
        QuaveNor.ReturnArray<QuaveNor.Model.PlanInfo> Edit(QuaveNor.Auth auth, QuaveNor.Model.PlanEdit[] plan);
        QuaveNor.ReturnArray<QuaveNor.Model.PlanInfo> List(QuaveNor.Auth auth, QuaveNor.Model.PlanList filter);
        QuaveNor.ReturnArray<QuaveNor.Model.PlanSimpleInfo> SimpleList(QuaveNor.Auth auth, QuaveNor.Model.PlanList filter);
        QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(QuaveNor.Auth auth, QuaveNor.Model.PlanDelete delete);
    }
}
