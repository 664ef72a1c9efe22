using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Product
{
	using SelraZo.Attributes;

	/// <summary>Represents a type of product</summary>
	[SuppressMessage("Microsoft.Design", "CA1002")]
	[SuppressMessage("Microsoft.Design", "CA1062")]
	[SuppressMessage("Microsoft.Design", "CA1720")]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ProductType
	{
		#region Properties

		/// <summary>Gets the attributes of the product</summary>
		public List<AttributeValue> Attributes
		{
			// Attributes and Materials have no initializer. They stay null until a reader assigns
			// a list.
			get;
			set;
		}

		/// <summary>Gets the base price according to the in-client market</summary>
		public double BasePrice
		{
			get;
			set;
		}

		/// <summary>Gets how the product could be produced</summary>
		public BlueprintType Blueprint
		{
			get;
			set;
		}

		/// <summary>Gets storage capacity required by the product, only valid for containers</summary>
		public double Capacity
		{
			get;
			set;
		}

		/// <summary>
		/// Unlike Blueprint, this points to another ProductType rather than a BlueprintType.
		/// </summary>
		public ProductType CorrespondingBlueprint
		{
			get;
			set;
		}

		/// <summary>Gets the description of the product</summary>
		public string Description
		{
			get;
			set;
		}

		/// <summary>Gets the information how the product type is represented ingame</summary>
		public Graphic Graphic
		{
			get;
			set;
		}

		/// <summary>Gets the category of this product type</summary>
		public Group Group
		{
			get;
			set;
		}

		/// <summary>Gets the icon of this product type</summary>
		public Icon Icon
		{
			get;
			set;
		}

		/// <summary>Gets the in-client market group the product belongs to</summary>
		public MarketGroup MarketGroup
		{
			get;
			set;
		}

		/// <summary>Gets the unpacked mass of the product</summary>
		public double Mass
		{
			get;
			set;
		}

		/// <summary>Gets materials required to build this product</summary>
		public List<ProductMaterial> Materials
		{
			get;
			set;
		}

		public MetaGroup MetaGroup
		{
			get;
			set;
		}

		public ProductType MetaParentType
		{
			get;
			set;
		}

		/// <summary>Gets the name of the product</summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>Gets the portion size indicating the size of product batches that can be build from given materials</summary>
		public double PortionSize
		{
			get;
			set;
		}

		/// <summary>Gets if the product is published and thus available</summary>
		public bool Published
		{
			get;
			set;
		}

		/// <summary>Gets the race this product belongs to</summary>
		public Race Race
		{
			get;
			set;
		}

		/// <summary>
		/// Separate from Celestial.Radius and from CelestialStatistics.Radius. No unit is stated
		/// here.
		/// </summary>
		public double Radius
		{
			get;
			set;
		}

		/// <summary>Gets the unpacked volume of the product</summary>
		public double Volume
		{
			get;
			set;
		}

		/// <summary>Faction id</summary>
		public int FactionID
		{
			// Kept as a raw id, unlike Race and Group, which hold resolved objects. Callers look
			// the faction up themselves.
			get;
			set;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns null when Name was never set.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		#endregion
	}
}
