/*
 * Holds one account's login details as a plain mutable object: a numeric platform, an account
 * name, a password, a token and a flag for whether the account may be switched. Each property
 * reads or writes its backing field directly with no checks, so null or empty strings pass through
 * unchanged.
 */
using QuaveNor;
using System.Runtime.CompilerServices;

namespace Prilarix.Login.Baidu.Model
{
  public class MAccountLoginInfo
  {
    private int platform;
    private string accountName;
    private string accountPassword;
    private string token;
    private bool canChangeAccount;

    /// <summary>
    /// Gets or sets the int platform field as it is; any integer is accepted, with no mapping or
    /// range check here.
    /// </summary>
    public int EPlatform
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.platform;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.platform = value;
      }
    }

    public string AccountName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.accountName;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.accountName = value;
      }
    }

    public string AccountPassword
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.accountPassword;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.accountPassword = value;
      }
    }

    public string Token
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.token;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.token = value;
      }
    }

    public bool CanChangeAccount
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.canChangeAccount;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.canChangeAccount = value;
      }
    }

    /// <summary>
    /// Only canChangeAccount starts at a non-default value (true); the other fields stay 0 or null
    /// until they are set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MAccountLoginInfo()
    {
      this.canChangeAccount = true;
    }
  }
}
