using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Attributes
{
	/// <summary>Represents an attribute with its corresponding value</summary>
	[SuppressMessage("Microsoft.Design", "CA1066")]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public struct AttributeValue
	{
		#region Properties

		/// <summary>Gets the attribute</summary>
		public AttributeType Attribute
		{
			// AttributeValue is a struct, so an element taken from a List<AttributeValue> is a
			// copy. Setting Value on it leaves the stored entry unchanged.
			get;
			set;
		}


		/// <summary>Gets the value</summary>
		public double Value
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		/// <summary>Creates a new instance</summary>
		/// <param name="attribute">Attribute to use</param>
		/// <param name="value">Value of the attribute</param>
		public AttributeValue(AttributeType attribute, double value)
			: this()
		{
			this.Attribute = attribute;
			this.Value = value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Formats as "attribute: value" using the attribute's own ToString. A null Attribute gives
		/// ": value".
		/// </summary>
		public override string ToString()
		{
			return Attribute + ": " + Value;
		}

		#endregion
	}
}
