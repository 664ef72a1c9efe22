using System;
using System.ComponentModel;
using SelraZo.SpaceStation;

namespace SelraZo.Live
{
    /// <summary>
    /// One contract as the contract list gives it; the type, status and availability are kept as
    /// the service names them.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Contract
    {
        public long ContractID { get; set; }
        public long IssuerID { get; set; }
        public long IssuerCorpID { get; set; }
        public long AssigneeID { get; set; }
        public long AcceptorID { get; set; }
        public long StartStationID { get; set; }
        public long EndStationID { get; set; }
        /// <summary>
        /// Filled by ResolveCoreReferences from StartStationID; null until then.
        /// </summary>
        public Station StartStation { get; set; }
        /// <summary>
        /// Filled by ResolveCoreReferences from EndStationID; null until then.
        /// </summary>
        public Station EndStation { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
        public bool ForCorp { get; set; }
        public string Availability { get; set; }
        public DateTime DateIssued { get; set; }
        public DateTime DateExpired { get; set; }
        public DateTime DateAccepted { get; set; }
        public int NumDays { get; set; }
        public DateTime DateCompleted { get; set; }
        public decimal Price { get; set; }
        public decimal Reward { get; set; }
        public decimal Collateral { get; set; }
        public decimal Buyout { get; set; }
        public double Volume { get; set; }

        public override string ToString()
        {
            return ContractID + ": " + Title;
        }
    }
}
