// QianChuan SDK models (QuaveNor.Feed.Qianchuan), which no part holds: written from the client's
// callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Qianchuan
{
    public class PlanEdit
    {
    }

    public class DeliverySetting
    {
    }

    public class PlanBidEdit
    {
    }

    public class KeywordEdit
    {
    }

    public class GroupEdit
    {
    }
}
