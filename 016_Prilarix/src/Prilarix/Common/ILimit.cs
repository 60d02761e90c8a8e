/*
 * Checks a value against a typed limit and answers a LimitState, with overloads for object, short,
 * int, long, double and string.
 */
using System;

namespace Prilarix.Common
{
  public interface ILimit
  {
    LimitType Type { get; }

    bool IsNull { get; set; }

    LimitState Check(object value);

    LimitState Check(short value);

    LimitState Check(int value);

    LimitState Check(long value);

    LimitState Check(double value);

    LimitState Check(string value);
  }
}
