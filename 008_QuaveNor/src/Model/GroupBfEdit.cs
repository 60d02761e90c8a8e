using System;




namespace QuaveNor.Model
{
    /// <summary>
    /// Every member is nullable or a reference type, so a field left null carries no value of its
    /// own; the edit model holds only the fields being set.
    /// </summary>
    public class GroupBfEdit
    {
        public long? GroupId { get; set; }

        public long? PlanId { get; set; }

        public string GroupName { get; set; }

        public int[] Ftypes { get; set; }

        public int[] Producttypes { get; set; }

        public bool? Pause { get; set; }

        public QuaveNor.Baidu.Feed.Model.AudienceType Audience { get; set; }

        public int? Bidtype { get; set; }

        public double? Bid { get; set; }

        public QuaveNor.Baidu.Feed.Model.OCPCType Ocpc { get; set; }

        public QuaveNor.Baidu.Feed.Model.AutoOptType AutoOpt { get; set; }

        public long? AtpFeedId { get; set; }

        public string OptOcpcUrl { get; set; }

        public int? Type { get; set; }

        /// <summary>The group's stored status, which 013's group reader (BaiduFeedClientQueries) carries over.</summary>
        public int? Status { get; set; }

        /// <summary>The delivery (device) types 013's smart create sets on the group it builds.</summary>
        public int[] DeliveryType { get; set; }

        /// <summary>A shallow copy, as 013 MFastAdd.Copy takes one of its group.</summary>
        public GroupBfEdit Copy() => (GroupBfEdit)MemberwiseClone();
    }





   

}
