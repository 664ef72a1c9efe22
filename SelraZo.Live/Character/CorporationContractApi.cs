/*
 * Reuses the shared contract reader for corporation contracts, changing only the request path and
 * the cache file name. It reads no per-entry XML beyond what the base class reads.
 */
using System.Xml;

namespace SelraZo.Live.Character
{
    public class CorporationContractApi : SelraZo.Live.Utility.ContractApi
    {
        /// <summary>
        /// Empty override, so extra nodes in each contract entry are ignored here.
        /// </summary>
        protected override void ProcessAdditionalNodes(Contract entry, XmlNode node)
        {
        } 

        #region Protected Properties
        /// <summary>
        /// Relative path
        /// </summary>
        protected override string RelativePath
        {
            get
            {
                return "/corp/Contracts.xml.aspx";
            }
        }

        /// <summary>
        /// Returns the default file name used to persist data on the disk
        /// </summary>
        protected override string DefaultPersistFileName
        {
            get
            {
                // A ContractID of 0 leaves out the contract part; for example key 5, character 9
                // and contract 42 give "CorporationContractApi.5.9.42" plus the cache extension,
                // keeping each contract's cache apart.
                if (this.ContractID == 0)
                    return this.GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.CharacterID + this.Configuration.CacheFileExtension;
                else
                    return this.GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.CharacterID + "." + this.ContractID.ToString() + this.Configuration.CacheFileExtension;

            }
        }
        #endregion
    }
}
