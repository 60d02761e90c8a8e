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

    public class AudienceItem
    {
    }

    public class ActionItem
    {
    }

    public class TitleMaterial
    {
    }

    public class DynamicWords
    {
    }

    public class KeywordsItem
    {
    }

    public class PlanSchedule
    {
    }

    public class CreativeList
    {
    }

    public class ProgrammaticCreativeCard
    {
    }

    public class ProgrammaticCreativeMediaList
    {
    }

    public class ProgrammaticCreativeTitleList
    {
    }

    /// <summary>
    /// 抖音类目 (a category tree node; children nest as an array)
    /// </summary>
    public class Categories
    {
        public long Id { get; set; }
        public string Value { get; set; }
        public Categories[] Children { get; set; }
    }
}
