/*
 * Declares a contract for adding, editing, listing and deleting units, with every call taking an
 * Auth and answering with a ReturnArray.
 */
using System.Collections.Generic;

namespace AdUnitManagement
{
    interface GarroNorUnitService
    {
        QuaveNor.ReturnArray<QuaveNor.Qh360.Fengwu.Add.Model> Add
        (
            QuaveNor.Auth auth
            , QuaveNor.Qh360.Fengwu.Add.Model model
        );

        /// <summary>
        /// Unlike Add and Delete, Edit takes an array of models in one call.
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Qh360.Fengwu.Update.Model> Edit
        (
            QuaveNor.Auth auth
            , QuaveNor.Qh360.Fengwu.Update.Model[] models
        );

        /// <summary>
        /// The filter has the same type as the listed items.
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.SEM.Qh360.FengwuwindowsType> List
        (
            QuaveNor.Auth auth
            , QuaveNor.SEM.Qh360.FengwuwindowsType filter
        );

        /// <summary>
        /// Delete identifies its target with an Update model.
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete
        (
            QuaveNor.Auth auth
            , QuaveNor.Qh360.Fengwu.Update.Model model
        );
    }
}
