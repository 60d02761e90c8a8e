/*
 * Callback type that takes an IProgress; callers may omit it, and it then receives null.
 */
using System;

namespace Prilarix.Common
{
  public delegate void IProgressEventHandler(IProgress iprogress = null);
}
