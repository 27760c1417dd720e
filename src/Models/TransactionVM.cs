/*
 * Holds one transaction's name, address and amount; Index assigns Id and DateTime when saving.
 */
using System;

namespace Coins.Web.Models
{
    public class TransactionVM
    {
        public long Id { get; set; }
        public string BtcAddress { get; set; }

        public decimal BtcAmount { get; set; }
        public string Name { get; set; }
        public DateTime DateTime { get; set; }
    }
}
