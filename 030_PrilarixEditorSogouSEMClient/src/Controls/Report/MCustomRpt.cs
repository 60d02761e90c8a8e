// One day of the custom account report (CustomReport): the click/cost figures of the account report and the
// conversion figures of the conversion report, with the per-unit costs and rates CustomReport derives from
// them. No file of this part held it; its members are the ones CustomReport reads and writes.
using System;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Report
{
    public class MCustomRpt
    {
        public DateTime ReportDate { get; set; }
        public long Click { get; set; }
        public double Cost { get; set; }
        public long Conv { get; set; }
        public long Conversation { get; set; }
        public long SumConversation { get; set; }
        public long Customer { get; set; }
        public long SumCustomer { get; set; }
        public long Message { get; set; }
        public long SumMessage { get; set; }
        public double ConvCost { get; set; }
        public double ConversationCost { get; set; }
        public double SumConversationCost { get; set; }
        public double CustomerCost { get; set; }
        public double SumCustomerCost { get; set; }
        public double MessageCost { get; set; }
        public double SumMessageCost { get; set; }
        /// <summary>对话率(%): conversations per click.</summary>
        public double Itr { get; set; }
        /// <summary>Customers per conversation (%).</summary>
        public double Car { get; set; }
        /// <summary>Customers per click (%).</summary>
        public double Wsr { get; set; }
    }
}
