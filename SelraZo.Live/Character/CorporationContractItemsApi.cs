using System;
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Returns a list of items included in a contract.
    /// </summary>
    /// <remarks>
    /// Check for all fields being 0/false/null before using the data. That is the indication that the
    /// contract was public or the corporation did not have wallet privileges.
    /// </remarks>
    public class CorporationContractItemsApi : ContractItemsApi
    {
        /// <summary>
        /// Processes additional nodes in an API call.
        /// </summary>
        /// <param name="entry">The <see cref="ContractItem"/> that additional values should be set for for.</param>
        /// <param name="node">The <see cref="XmlNode"/> that additional data should be retrieved from.</param>
        protected override void ProcessAdditionalNodes(ContractItem entry, XmlNode node)
        {
        }

        /// <summary>
        /// Retrieves the relative path at which the API is located.
        /// </summary>
        protected override string RelativePath
        {
            // The corporation endpoint. The contract ID is sent through UploadData.
            get { return "/corp/ContractItems.xml.aspx"; }
        }

        /// <summary>
        /// Gets the name of the default file name for use with disk persistence.
        /// </summary>
        protected override string DefaultPersistFileName
        {
            // The contract ID is part of the cache file name, so each contract is cached in its
            // own file per key.
            get { return this.GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.ContractID + Configuration.CacheFileExtension; }
        }

        /// <summary>
        /// Gets the specific data to include when transmitting to the live API server.
        /// </summary>
        protected override string UploadData
        {
            // The ID is escaped before being appended to the base form data, after the base
            // parameters.
            get { return base.UploadData + "&contractID=" + Uri.EscapeDataString(this.AuthenticationData.ContractID.ToString()); }
        }
    }
}
