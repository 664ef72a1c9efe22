/*
 * Points the contract API at the corporation contracts endpoint. Its per-contract hook,
 * ProcessAdditionalNodes, reads no extra nodes.
 */
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Corporation
{
	public class CorporationContractApi : ContractApi
	{
        public CorporationContractApi() { }
	    public CorporationContractApi(long _contractID) : base(_contractID) { }

        protected override void ProcessAdditionalNodes(Contract entry, XmlNode node)
		{

		}

        protected override string RelativePath
        {
            get { return "/corp/Contracts.xml.aspx"; }
        }
	}
}
