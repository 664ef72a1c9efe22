using System;

namespace SelraZo.Product
{
	/// <summary>
	/// Contraband data.
	/// </summary>
	[Serializable, System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class Contraband
	{
		/// <summary>
		/// Both minimum-security thresholds are stored as given; no range is enforced here.
		/// </summary>
		double	attackFromMinSecurity;
		double	confiscateFromMinSecurity;
		Faction	faction;
		/// <summary>
		/// Multiplier applied to the item value when a fine is computed elsewhere; zero and
		/// negatives are accepted as is.
		/// </summary>
		double	fineByValue;
		ProductType	product;
		double	standingLoss;
		
		public Contraband()
		{
		}
		
		/// <summary>
		/// The end of space a ship needs to be so the contraband can be attacked. 
		/// </summary>
		public double AttackFromMinSecurity
		{
			set { attackFromMinSecurity = value; }
			get { return attackFromMinSecurity; }
		}
		
		/// <summary>
		/// The end of space a ship needs to be so the contraband can be Confiscated. 
		/// </summary>
		public double ConfiscateFromMinSecurity
		{
			set { confiscateFromMinSecurity = value; }
			get { return confiscateFromMinSecurity; }
		}
		
		/// <summary>The Faction associated with this data</summary>
		public Faction Faction
		{
			set { faction = value; }
			get { return faction; }
		}
		
		/// <summary>The value multiplier for this contraband policy fine. </summary>
		public double FineByValue
		{
			set { fineByValue = value; }
			get { return fineByValue; }
		}
		
		/// <summary>The Product associated with this data</summary>
		public ProductType Product
		{
			set { product = value; }
			get { return product; }
		}
		
		/// <summary>The standing loss for the type of contraband. </summary>
		public double StandingLoss
		{
			set { standingLoss = value; }
			get { return standingLoss; }
		}
		
		/// <summary>
		/// Creates the string representation of the data.
		/// </summary>
		public override string ToString()
		{
			// An unset Product or Faction leaves its part of the text empty.
			return Product?.Name + " - " + Faction?.Name;
		}
	}
}
