/*
 * Account-level report row that keeps its figures in a separate BasicTenReport object rather than
 * inheriting them, alongside a platform code, account id and account name.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class AccountTenReport
  {
    private int plat;
    public int Plat
    {
      get
      {
        return plat;
      }
      set
      {
        plat = value;
      }
    }

    private long accountId;
    public long AccountId
    {
      get
      {
        return accountId;
      }
      set
      {
        accountId = value;
      }
    }

    private string accountName;
    public string AccountName
    {
      get
      {
        return accountName;
      }
      set
      {
        accountName = value;
      }
    }

    private BasicTenReport basicInfo;
    public BasicTenReport BasicInfo
    {
      get
      {
        return basicInfo;
      }
      set
      {
        basicInfo = value;
      }
    }

    /// <summary>
    /// Sets Plat to 4 and creates an empty BasicInfo, so its members can be read or set right away
    /// without a null check.
    /// </summary>
    public AccountTenReport()
    {
      plat = 4;
      basicInfo = new BasicTenReport();
    }

  }
}
