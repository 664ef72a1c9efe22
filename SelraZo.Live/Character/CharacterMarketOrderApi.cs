using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Represents the market order API for characters.
	/// </summary>
    public class CharacterMarketOrderApi : MarketOrderApi
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CharacterMarketOrderApi"/> class.
        /// </summary>
        public CharacterMarketOrderApi() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CharacterMarketOrderApi"/> class.
        /// </summary>
        /// <param name="orderID">The ID of the order to get information for.</param>
        public CharacterMarketOrderApi(long orderID) : base(orderID) { }

		#region Path Properties

		/// <summary>
		/// Gets the relative URI path of the API.
		/// </summary>
		/// <value>The relative URI path.</value>
		protected override string RelativePath
		{
			// Path of the character market orders endpoint, relative to the API base address.
			get { return "/char/MarketOrders.xml.aspx"; }
		}

		/// <summary>
		/// Gets the name of the default file used to store cached data for the instance of this class without path portion.
		/// </summary>
		/// <value>The default name of cache file</value>
		protected override string DefaultPersistFileName
		{
			// The cache file name includes the key and character, so different characters never
			// share a cache file.
			get
			{
                // OrderID 0 means all orders; any other value adds the order ID so single-order
                // results are cached separately from the full list.
                if (OrderID == 0L)
                    return GetType().Name + "." + AuthenticationData.KeyID + "." + AuthenticationData.CharacterID + Configuration.CacheFileExtension;
                else
                    return GetType().Name + "." + AuthenticationData.KeyID + "." + AuthenticationData.CharacterID + "." + OrderID.ToString() + Configuration.CacheFileExtension;
			}
		}

        #endregion
	}
}
