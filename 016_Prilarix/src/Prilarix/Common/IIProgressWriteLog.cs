/*
 * Log-writing callback that takes any number of strings and returns a string array.
 */
namespace Prilarix.Common
{
  public delegate string[] IProgressWriteLogEventHandler(params string[] values);
}
