/*
 * Outcome of an IPC call; None is 0, so an unset result reads as None.
 */
namespace Prilarix.Common.Ipcc
{
  public enum State
  {
    None,
    Success,
    Fail,
    RemoteFail,
  }
}
