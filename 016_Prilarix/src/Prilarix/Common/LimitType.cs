/*
 * Kinds of value an ILimit checks; Int32 is 0, the default.
 */
using System;

namespace Prilarix.Common
{
  public enum LimitType
  {
    Int32,
    Int64,
    Double,
    Text,
    Url,
    Image,
  }
}
