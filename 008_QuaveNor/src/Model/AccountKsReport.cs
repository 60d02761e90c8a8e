/*
 * Account-level report row built on BasicKsReport and exposed through IReport, carrying a platform
 * code, account id and account name.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class AccountKsReport : BasicKsReport, QuaveNor.Model.IReport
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
    /// Starts Plat at 7, which tells these rows apart from the other account report types; the
    /// setter can still replace it afterwards.
    /// </summary>
    public AccountKsReport()
    {
      plat = 7;
    }

  }
}
