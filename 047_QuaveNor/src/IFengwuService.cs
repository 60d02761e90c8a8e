/*
 * Service contract whose four calls all take an Auth first: Add sends one Add model, Edit an array
 * of Update models, List a FengwuwindowsType, Delete one Update model.
 */
using QuaveNor;
using QuaveNor.Qh360.Fengwu.Update;
using QuaveNor.Model;
using QuaveNor.SEM.Qh360;

internal interface IFengwuService
{
	ReturnArray<QuaveNor.Qh360.Fengwu.Add.Model> Add(Auth p0, QuaveNor.Qh360.Fengwu.Add.Model p1);

	ReturnArray<QuaveNor.Qh360.Fengwu.Update.Model> Edit(Auth p0, QuaveNor.Qh360.Fengwu.Update.Model[] p1);

	ReturnArray<FengwuwindowsType> List(Auth p0, FengwuwindowsType p1);

	ReturnArray<DeleteReturnItem> Delete(Auth p0, QuaveNor.Qh360.Fengwu.Update.Model p1);
}
