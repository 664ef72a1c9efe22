using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Represents an asset API for characters.
	/// </summary>
    public class CharacterAssetApi : AssetApi
	{
		#region Path Properties

		/// <summary>
		/// Gets the relative URI path of the API.
		/// </summary>
		/// <value>The relative URI path.</value>
		protected override string RelativePath
		{
			// Path of the character asset list endpoint, relative to the API base address.
			get { return "/char/AssetList.xml.aspx"; }
		}

		#endregion
	}
}
