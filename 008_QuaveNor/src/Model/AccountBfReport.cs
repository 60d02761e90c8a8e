/*
 * Account-level report row that adds a platform code, account id and account name to the figures
 * inherited from BasicBfReport.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class AccountBfReport : BasicBfReport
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

    /// <summary>
    /// Defaults Plat to 9; each account report type that sets a default here uses a different code
    /// (9, 8, 7, 6, 4).
    /// </summary>
    public AccountBfReport()
    {
      plat = 9;
    }

  }
}
