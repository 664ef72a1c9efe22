using System;

namespace SelraZo.Product
{
	/// <summary>
	/// A structure to hold information about materials used up in an activity,
	/// or required material for an activity.
	/// </summary>
	[Serializable]
	public struct ActivityUsage
	{
		/// <summary>
		/// As a struct, a default instance has Activity.None, zero quantity and a null
		/// RequiredType.
		/// </summary>
		Activity	activity;
		double		damage;
		bool		doDecompose;
		/// <summary>
		/// Stored as a long, so a zero or negative count passes unchecked.
		/// </summary>
		long		quantity;
		ProductType	requiredType;
		
		/// <summary>The Activity associated with the material</summary>
		public Activity Activity
		{
			set { activity = value; }
			get { return activity; }
		}
		
		/// <summary> the amount of damage material takes each run</summary>
		public double Damage
		{
			set { damage = value; }
			get { return damage; }
		}
		
		/// <summary>Does the item decompose after use.</summary>
		public bool DoDecompose
		{
			set { doDecompose = value; }
			get { return doDecompose; }
		}
		
		/// <summary>Product quantity needed</summary>
		public long Quantity
		{
			set { quantity = value; }
			get { return quantity; }
		}
		
		/// <summary>The type of product that is required.</summary>
		public ProductType RequiredType
		{
			set { requiredType = value; }
			get { return requiredType; }
		}
		
		/// <summary>String constructed from the quantity, Name, and Activity</summary>
		public override string ToString()
		{
			// Only RequiredType is checked; Activity is an enum value type and cannot be null.
			// Without a type it falls back to the default ValueType text.
			if (RequiredType != null)
				return Quantity.ToString() + " " + RequiredType.Name + " (" + Activity.ToString() + ")";
			else
				return base.ToString();
		}
	}
}
