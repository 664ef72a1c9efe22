using System;
using System.Collections.Generic;
using SelraZo.Live;
using SelraZo.Live.Corporation;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.Live.Utility;
using System.ComponentModel;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Object containing data for a single asset/item.
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Asset
    {
        /// <summary>
        /// Gets or sets the <see cref="ContainerType"/> data object.
        /// </summary>
        /// <value>The <see cref="ContainerType"/> data object.</value>
		public ContainerType Container { get; set; }
        /// <summary>
        /// Gets or sets the container's contents.
        /// </summary>
        /// <value>The container's contents.</value>
		public List<Asset> Contents { get; set; }
        /// <summary>
        /// Whether the asset is a singleton.
        /// </summary>
        /// <value>Whether the asset is a singleton.</value>
		public bool IsSingleton { get; set; }
        /// <summary>
        /// Gets or sets the asset's item ID.
        /// </summary>
        /// <value>The asset's item ID.</value>
		public long ItemID { get; set; }
        /// <summary>
        /// Gets or sets the ConquerableStation data object of the asset's location.
        /// </summary>
        /// <value>The ConquerableStation data object of the asset's location.</value>
		public ConquerableStation LocationConquerableStation { get; set; }
        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>The location ID.</value>
		public int LocationID { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="SolarSystem"/> data object of the asset's location.
        /// </summary>
        /// <value>The <see cref="SolarSystem"/> data object of the asset's location.</value>
		public SolarSystem LocationSolarsystem { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="Station"/> data object of the asset's location.
        /// </summary>
        /// <value>The <see cref="Station"/> data object of the asset's location.</value>
		public SelraZo.SpaceStation.Station LocationStation { get; set; }
        /// <summary>
        /// Gets or sets the asset's quantity.
        /// </summary>
        /// <value>The asset's quantity.</value>
		public long Quantity { get; set; }
        /// <summary>
        /// Gets or sets the Item data object.
        /// </summary>
        /// <value>The Item data object.</value>
		public ProductType Type { get; set; }
        /// <summary>
        /// Gets or sets the Item data object ID.
        /// </summary>
        /// <value>The Item data object ID.</value>
		public int TypeID { get; set; }
        /// <summary>
        /// Gets or sets the asset's raw quantity.
        /// </summary>
        /// <value>The asset's raw quantity.</value>
		public int RawQuantity { get; set; }

        /// <summary>
        /// If the asset is a container, gets the contained asset's volume.
        /// </summary>
        /// <value>If the asset is a container, this contains the contained asset's volume.</value>
		public double ContentsVolume
		{
			// Only direct contents are counted, not items nested deeper; contents with no resolved
			// Type add nothing.
			get
			{
				double amount = 0d;
				if (Contents != null)
				{
					foreach (Asset asset in Contents)
					{
						if (asset.Type != null)
						{
							// Volume is per unit, so 10 items of 2.5 each add 25.
							amount += asset.Type.Volume * asset.Quantity;
						}
					}
				}
				return amount;
			}
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			// Falls back to the numeric type ID when no Type has been resolved.
			string str = this.TypeID.ToString();
			if (this.Type != null)
			{
				str = this.Type.Name;
			}
			// Stacks show their quantity, so 1500 units show as "1,500 Name" in an English
			// culture.
			if (!this.IsSingleton)
			{
				return (this.Quantity.ToString("N0") + " " + str);
			}
			// A singleton with a contents list, even an empty one, is labelled as a container.
			if (this.Contents == null)
			{
				return str;
			}
			return (str + " (Container)");
		}
	}
}
