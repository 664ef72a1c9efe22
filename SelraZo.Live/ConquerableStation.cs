using System.ComponentModel;
using SelraZo.Map;
using SelraZo.SpaceStation;
using SelraZo.Product;

namespace SelraZo.Live
{
    /// <summary>
    /// Class containing data for an outpost.
    /// </summary>
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class ConquerableStation
    {
        /// <summary>
        /// Gets or sets the ID of the corporation which owns the outpost.
        /// </summary>
        /// <value>The ID of the corporation which owns the outpost.</value>
        public long CorporationID { get; set; }
        /// <summary>
        /// The name of the corporation which owns the outpost.
        /// </summary>
        /// <value>The name of the corporation which owns the outpost.</value>
        public string CorporationName { get; set; }
        /// <summary>
        /// Gets or sets the solar system object.
        /// </summary>
        /// <value>The solar system object.</value>
        public SolarSystem SolarSystem { get; set; }
        /// <summary>
        /// The ID of the solar system the outpost belongs to.
        /// </summary>
        /// <value>The ID of the solar system the outpost belongs to.</value>
        public int SolarSystemID { get; set; }
        /// <summary>
        /// Gets or sets the station information object.
        /// </summary>
        /// <value>The station information object.</value>
        public Station Station { get; set; }
        /// <summary>
        /// Gets or sets the Id of the station information of the outpost.
        /// </summary>
        /// <value>The Id of the station information of the outpost.</value>
        public int StationID { get; set; }
        /// <summary>
        /// Gets or sets the name of the outpost.
        /// </summary>
        /// <value>The name of the outpost.</value>
        public string StationName { get; set; }
        /// <summary>
        /// Gets or sets the outpost's product.
        /// </summary>
        /// <value>The outpost's product.</value>
        public ProductType StationType { get; set; }
        /// <summary>
        /// Gets or sets the outpost's <see cref="ProductType"/> ID.
        /// </summary>
        /// <value>The outpost's <see cref="ProductType"/> ID.</value>
        public int StationTypeID { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // The leading empty string makes this string concatenation, so a null name shows as
            // nothing instead of failing.
            return "" + CorporationName + " - " + StationName;
        }
    }
}
