/*
 * Callback type that receives one ProgressNotice; IProgress uses it for its start, progress and
 * complete events.
 */
namespace Prilarix.Common
{
  public delegate void ProgressNoticeEventHandler(ProgressNotice progress);
}
