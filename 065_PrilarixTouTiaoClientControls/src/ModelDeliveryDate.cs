/*
 * Holds a schedule type and optional start and end dates, and can copy all three into a new
 * instance.
 */
using QuaveNor.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelDeliveryDate
    {
        public EGroupPutInTimeType scheduletype { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? StartDate { get; set; }

        public ModelDeliveryDate GetCopy()
        {
            return new ModelDeliveryDate()
            {
                scheduletype = scheduletype,
                EndDate = EndDate,
                StartDate = StartDate,
            };
        }
    }
}
