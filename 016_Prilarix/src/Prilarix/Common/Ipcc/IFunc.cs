/*
 * Handles one IPC call: it takes the calling IpcEndpoint and a JSON string and returns a string.
 */
namespace Prilarix.Common.Ipcc
{
  public interface IFunc
  {
    string Invoke(IpcEndpoint source, string json);
  }
}
