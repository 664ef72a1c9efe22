/*
 * Fetches the items of one corporation contract, chosen by ContractID. That ID is sent as the
 * contractID field and is part of the cache file name together with the key ID.
 * ResolveLiveReferences links every loaded item to that contract, which it looks up in a
 * CorporationContractApi.
 */
using System;
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Corporation
{
	public class CorporationContractItemsApi : ContractItemsApi
	{
		public long ContractID
		{
			get; set;
		}

		protected override void ProcessAdditionalNodes(ContractItem entry, XmlNode node)
		{

		}

        public CorporationContractItemsApi() { }

        public CorporationContractItemsApi(long _contractID)
        {
            ContractID = _contractID;
        }

        protected override string RelativePath
        {
            get { return "/corp/ContractItems.xml.aspx"; }
        }

		public override void ResolveLiveReferences(EveApiBase[] resolveApis)
		{
			base.ResolveLiveReferences(resolveApis);
			// The API passed first must be a CorporationContractApi. The as cast gives null for
			// any other type, and that null is turned into an ArgumentException. An empty array
			// throws an index error before that check is reached.
			CorporationContractApi contractApi = resolveApis[0] as CorporationContractApi;
			if (contractApi == null)
			{
				throw new ArgumentException("First parameter needs to be a CorporationContractApi.");
			}

			foreach (ContractItem contractItem in Data)
			{
				// Every item gets the same contract. That contract is null when the contract API
				// has no entry for ContractID.
				contractItem.Contract = contractApi.FindEntry(ContractID);
			}
		}

		protected override string DefaultPersistFileName
		{
			get { return GetType().Name + "." + AuthenticationData.KeyID + "." + ContractID + Configuration.CacheFileExtension; }
		}

		protected override string UploadData
		{
			get { return base.UploadData + "&contractID=" + Uri.EscapeDataString(ContractID.ToString()); }
		}
	}
}
