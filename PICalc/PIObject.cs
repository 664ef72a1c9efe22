using System;
using System.Collections.ObjectModel;

using SelraZo;
using SelraZo.Product;
using SelraZo.Planetary;
using SelraZo.Live;
using SelraZo.Live.Market;

namespace PICalc
{
	/// <summary>
	/// Base for nodes in the result tree. Components holds the inputs, and Time and Value combine
	/// this node with them.
	/// </summary>
	abstract class PIObject
	{
		public abstract String Name { get; }

		private int quantity;
		public int Quantity
		{
			get { return quantity; }
		}

		public abstract String Icon { get; }

		private double timePerUnit;

		public TimeSpan Time
		{
			get
			{
				// For PI all time required is determined by the component "per unit times" - each component is parallel to its siblings; where a component
				// has child components then those components are executed in series.
				if (Components.Count == 0)
				{
					// No components - raw materials supply, no further manufacturing required.
					return TimeSpan.FromSeconds(timePerUnit * Quantity);
				}

				TimeSpan components;
				components = new TimeSpan();
				foreach (PIProduct component in Components)
				{
					if (component.Time > components)
					{
						components = component.Time;
					}
				}

				// Siblings run in parallel, so only the slowest child counts. That child's time is
				// added to this node's own time per unit × Quantity. Example: children of 2 h and
				// 5 h with an own 1 h give 6 h.
				components = components.Add(TimeSpan.FromSeconds(timePerUnit * Quantity));

				return components;
			}
		}

		public String DisplayTime
		{
			get { return MainWindow.ToDisplayTime(Time); }
		}

		private double value = 0;

		public double Value
		{
			// value is per unit and stays 0 until market statistics arrive.
			get { return value * Quantity; }
		}

		public String DisplayValue
		{
			get
			{
				// Zero means no price was fetched, so nothing is shown instead of "0 ISK".
				if (value == 0)
				{
					return "";
				}
				return Math.Round(Value, 0).ToString("#,0 ISK");
			}
		}
		
		private ObservableCollection<PIProduct> components;

		public ObservableCollection<PIProduct> Components
		{
			get { return components; }
		}

		private bool isExpanded;

		public bool IsExpanded
		{
			get { return isExpanded; }
			set { isExpanded = value; }
		}

		/// <summary>
		/// This leaves components null. Time and ExpandAll iterate Components, so only use it for
		/// picker entries.
		/// </summary>
		protected PIObject()
		{
		}

		protected PIObject(int quantity, double timePerUnit)
		{
			this.quantity = quantity;
			this.timePerUnit = timePerUnit;
			this.value = 0;
			this.components = new ObservableCollection<PIProduct>();
		}

		public void GetValueFromMarket(ProductStatistics stat)
		{
			// A null statistic keeps the previous value.
			if (stat != null)
			{
				this.value = stat.ProductValue;
			}
		}
	}
}
