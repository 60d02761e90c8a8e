/*
 * Work callback that runs a Progress, optionally under a parent IProgress, and returns the
 * resulting ProgressState.
 */
using System;

namespace Prilarix.Common
{
  public delegate ProgressState ProgressRunEventHandler(
    Progress progress,
    IProgress parent = null);
}
