/*
 * Lists the states of a request; Ready is 0, so an unset state reads as Ready.
 */
namespace Prilarix.Common.HttpRequest
{
  public enum ERequestState
  {
    Ready,
    Failure,
    Success,
    Active,
    Cancel,
  }
}
