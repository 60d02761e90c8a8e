/*
 * Declares a read-only report row that exposes device, numeric ids, names, ad text, date, click
 * and impression counts, and cost.
 */
using System;

namespace AdReporting
{
  internal interface GarroNorRecord
  {
    int Device { get; }

    long PlanId { get; }

    long GroupId { get; }

    long IdeaId { get; }

    string CampaignName();

    string AdGroupName();

    string AdText();

    DateTime ReportDate();

    int ClickCount();

    int ImpressionCount();

    double Cost { get; }
  }
}
