/*
 * Holds a schedule type, an optional end date and a check flag that starts as false.
 */
using QuaveNor.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelDate
    {
        public EGroupPutInTimeType scheduletype { get; set; }

        public DateTime? EndDate { get; set; }

        public bool Check { get; set; } = false;
    }
}
