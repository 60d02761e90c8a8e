/*
 * Holds one account's figures for a single date and hour on one device: displays, clicks and cost,
 * plus a platform code. It has no base report class and no account name, unlike the other account
 * report types. An implicit conversion turns a row into a BasicReport so it can be used wherever
 * one is expected.
 */
using System;
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class AccountHourReport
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

    private DateTime date;
    public DateTime Date
    {
      get
      {
        return date;
      }
      set
      {
        date = value;
      }
    }

    /// <summary>
    /// Kept apart from Date, and the conversion below does not carry Hour across.
    /// </summary>
    private int hour;
    public int Hour
    {
      get
      {
        return hour;
      }
      set
      {
        hour = value;
      }
    }

    private int device;
    public int Device
    {
      get
      {
        return device;
      }
      set
      {
        device = value;
      }
    }

    private int display;
    public int Display
    {
      get
      {
        return display;
      }
      set
      {
        display = value;
      }
    }

    private int click;
    public int Click
    {
      get
      {
        return click;
      }
      set
      {
        click = value;
      }
    }

    private double cost;
    public double Cost
    {
      get
      {
        return cost;
      }
      set
      {
        cost = value;
      }
    }

    /// <summary>
    /// The row's date, device and figures as a BasicReport, the form the report-table writers
    /// (Prilarix.BllSEM DataMethods.tableReportEventParamters) read.
    /// </summary>
    public static implicit operator BasicReport(AccountHourReport r)
    {
      // A null row converts to null instead of throwing. The result is a new object: a row with
      // Hour 14 and Click 3 becomes a BasicReport with Click 3 and no Plat, AccountId or Hour, and
      // later edits to one do not touch the other.
      return r == null ? null : new BasicReport { Date = r.Date, Device = r.Device, Display = r.Display, Click = r.Click, Cost = r.Cost };
    }

    /// <summary>
    /// Leaves Plat at 0, unlike the account report types that set a default code.
    /// </summary>
    public AccountHourReport()
    {
    }

  }
}
