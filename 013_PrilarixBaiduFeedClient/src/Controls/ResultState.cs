namespace Prilarix.Baidu.Feed.Client.Controls;

/// <summary>
/// Success is 0. PartialFail means some items failed and needs the failure details.
/// </summary>
public enum ResultState
{
	Success,
	Fail,
	PartialFail,
	Cancel,
	// ModuleSetTags' name for a finished edit: the same state as Success.
	完成 = Success,
	// PlanCreatecontrol's name for a popup's good result: the same state as Success.
	Ok = Success,
	// UploadMaterialToLibrary's name for a good upload: the same state as Success.
	Succeed = Success,
	// GroupControl.GridHandlers's name for a good edit (as EState): the same state as Success.
	Successful = Success,
	// ImageControl's name for a popup's good result: the same state as Success.
	成功 = Success,
	// ConvControl's name for a good result (as EExecState.OK): the same state as Success.
	OK = Success,
	// BatchAddTarget's name for a good result: the same state as Success.
	SUCCESS = Success
}
