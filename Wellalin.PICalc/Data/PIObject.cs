/*
 * Base node of the production tree: each node has a quantity, a per-unit production time, a
 * per-unit market value and child nodes. Time and Cost are recomputed from the children on every
 * read. Subclasses supply the name, the icon and the market lookup that fills the value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SelraZo.Live.Market;

namespace Wellalin.PICalc.Data
{
	abstract class PIObject
	{
		public delegate void UpdateDelegate();

		#region Abstract Members

		public abstract String Name { get; }
		public abstract String Icon { get; } // file path
		public abstract void GetValueFromMarket(PriceLookup priceLookup, UpdateDelegate update);

		#endregion

		#region Constructor
		protected PIObject()
		{
		}

		protected PIObject(int quantity, double timePerUnit)
		{
			this.quantity = quantity;
			this.timePerUnit = timePerUnit;
			this.value = 0.0;
			this.components = new ObservableCollection<PIObject>();
		}
		#endregion

		#region Properties

		public int Quantity
		{
			get { return quantity; }
		}

		public TimeSpan Time
		{
			// Only the slowest child counts. With 3600 s per unit and a quantity of 2, the node
			// adds 2 h to its longest child of 5 h, giving 7 h.
			get
			{
				// amount of time to produce + max component time.
				if (this.Components.Count == 0)
					return TimeSpan.FromSeconds(this.timePerUnit * this.Quantity);
				else
				{
					TimeSpan maxTime = new TimeSpan();

					foreach (PIProduct item in Components)
					{
						maxTime = item.Time > maxTime ? item.Time : maxTime;
					}
					maxTime = maxTime.Add(TimeSpan.FromSeconds(this.timePerUnit * this.Quantity));
					return maxTime;
				}
			}
		}

		public double Value
		{
			get { return value * this.Quantity; }
		}

		public virtual double Cost
		{
			get
			{
				// A node with children reports the sum of its children's costs and ignores its own
				// Value, so leaf values of 100 and 50 give 150.
				if (Components.Count == 0)
					return Value;
				else
				{
					double cost = 0;
					foreach (PIObject item in Components)
						cost += item.Cost;
					return cost;
				}
			}
		}

		public IList<PIObject> Components
		{
			get { return components; }
		}

		public bool IsExpanded
		{
			get { return isExpanded; }
			set { isExpanded = value; }
		}
		#endregion

		#region Public Methods

		public void GetValueFromMarket(ProductStatistics stat)
		{
			// A missing statistic leaves the previous value, which starts at 0.
			if (stat != null)
				value = stat.ProductValue;
		}

		public void ClearTime()
		{
			// After this call, Time reports only the longest child time.
			timePerUnit = 0;
		}
		#endregion

		#region Members

		private int quantity;
		private double timePerUnit;
		private double value;
		private IList<PIObject> components;
		private bool isExpanded;
		#endregion
	}

	class SeparatorObject : PIObject
	{
		#region ctor
		public SeparatorObject() : base(0, 0) { }
		#endregion

		#region Properties

		public override string Name
		{
			get { return ""; }
		}

		public override string Icon
		{
			get { return IconHelper.FallbackIcon; }
		}

		#endregion

		#region Methods

		public override void GetValueFromMarket(PriceLookup priceLookup, UpdateDelegate update)
		{
		}
		#endregion
	}
}
