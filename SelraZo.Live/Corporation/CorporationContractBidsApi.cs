/*
 * Points the contract bids API at the corporation endpoint. The per-bid hook reads no extra nodes.
 */
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Corporation
{
	public class CorporationContractBidsApi : ContractBidsApi
	{
		protected override void ProcessAdditionalNodes(ContractBid entry, XmlNode node)
		{

		}

        protected override string RelativePath
        {
            get { return "/corp/ContractBids.xml.aspx"; }
        }
	}
}
