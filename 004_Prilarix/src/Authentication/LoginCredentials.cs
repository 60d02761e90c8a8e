/*
 * Holds a user name, a password and an AuthSession together as one mutable object, and stores
 * whatever is assigned without checks.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Identity;

namespace Authentication
{
  internal class LoginCredentials
  {
    private string userName;
    private string password;
    /// <summary>
    /// Stays null until the Session setter is called.
    /// </summary>
    private AuthSession session;

    internal string UserName
    {
      // NoInlining keeps each accessor a separate method call that the JIT does not merge into its
      // callers, as on every accessor below.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.userName;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.userName = value;
      }
    }

    internal string Password
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.password;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.password = value;
      }
    }

    internal AuthSession Session
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.session;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.session = value;
      }
    }
  }
}
