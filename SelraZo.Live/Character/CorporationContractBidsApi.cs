using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Returns a list of bids for an auction type contract that the given character has created.
	/// </summary>
	public class CorporationContractBidsApi : ContractBidsApi
	{
		/// <summary>
		/// Processes additional nodes in an API call.
		/// </summary>
		/// <param name="entry">The <see cref="ContractBid"/> that additional values should be set for for.</param>
		/// <param name="node">The <see cref="XmlNode"/> that additional data should be retrieved from.</param>
		/// <remarks>
		/// This method is frequently used in simple API calls where no additional properties need to be added.
		/// </remarks>
		protected override void ProcessAdditionalNodes(ContractBid entry, XmlNode node)
		{
		}

		/// <summary>
		/// Retrieves the relative path at which the API is located.
		/// </summary>
		protected override string RelativePath
		{
			// The corporation bids endpoint. No extra nodes are read beyond the base class.
			get { return "/corp/ContractBids.xml.aspx"; }
		}

		/// <summary>
		/// Gets the name of the default file name for use with disk persistence.
		/// </summary>
		protected override string DefaultPersistFileName
		{
			// Cache files are separated by key and character, so different characters under one
			// key do not share a file.
			get { return this.GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.CharacterID + Configuration.CacheFileExtension; }
		}
	}
}
