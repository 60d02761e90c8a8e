/*
 * Selects files, directories or both; File is 0, so an unset value means files.
 */
namespace Prilarix.Common
{
  public enum FileType
  {
    File = 0,
    Directory = 1,
    Both = 2,
  }
}
