/*
 * Reads game data into a DataCore through a fixed sequence of hooks. Read(DataTypes) calls
 * protected virtual Read* methods in one set order, and each is empty here, so a subclass
 * overrides them to fill Core. Units, attributes, categories, groups, market groups, races and
 * factions are always read. The other steps run only when their flag is set in typesToRead. Finish
 * runs last, and two static comparers sort constellations and regions by name.
 */
namespace SelraZo
{
	using System;
	using System.Drawing;

	using SelraZo.Agents;
	using SelraZo.Attributes;
	using SelraZo.Industry;
	using SelraZo.Inventory;
	using SelraZo.Map;
	using SelraZo.NPC;
	using SelraZo.Planetary;
	using SelraZo.Product;
	using SelraZo.Production;

	/// <summary>
	/// Implements methods to read Eve data
	/// </summary>
	public abstract class DataReader
	{
		#region Properties

		/// <summary>Gets the core which is being filled</summary>
		public DataCore Core
		{
			// Assigned only in the constructor, which rejects null, so this never returns null.
			get { return core; }
		}
		private DataCore core;

		/// <summary>Indicates if descriptions should be read</summary>
		public bool LoadDescriptions
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		/// <summary>Creates a new reader instance</summary>
		/// <param name="_core">Core to fill</param>
		public DataReader(DataCore _core)
		{
			if (_core == null)
			{
				throw new ArgumentNullException("core");
			}
			this.core = _core;
		}

		#endregion

		#region Methods

		/// <summary>Finishs reading</summary>
		protected virtual void Finish()
		{
		}

		/// <summary>Reads the whole Eve data</summary>
		public void Read()
		{
			// Passes DataTypes.All, so every flag test below decides by that value's bits.
			this.Read(DataTypes.All);
		}

		/// <summary>
		/// Reads the specified types of Eve data. Note that you should not skip some type as it may be referenced by other types.
		/// </summary>
		/// <param name="typesToRead">Types to read</param>
		public void Read(DataTypes typesToRead)
		{
			// Units and the attributes-through-factions block below run whatever typesToRead
			// holds. An override of a later hook can therefore count on whatever those hooks put
			// into Core.
			this.ReadUnits();
			// Comparing the masked value with the flag requires every bit of that flag to be set.
			// If the flag has more than one bit and only some are set, the step is skipped.
			if ((typesToRead & DataTypes.Graphics) == DataTypes.Graphics)
			{
				this.ReadGraphics();
				this.ReadIcons();
			}
			this.ReadAttributes();
			this.ReadCategories();
			this.ReadGroups();
			this.ReadMarketGroups();
			this.ReadRaces();
			this.ReadFactions();
			if ((typesToRead & DataTypes.Names) == DataTypes.Names)
			{
				this.ReadNames();
			}
			if ((typesToRead & DataTypes.BasicMapData) == DataTypes.BasicMapData)
			{
				this.ReadRegions();
				this.ReadConstellations();
				this.ReadSolarSystems();
				this.ReadSolarSystemsJumps();
				this.ReadUniverse();
			}
			if ((typesToRead & DataTypes.Products) == DataTypes.Products)
			{
				this.ReadProductTypes();
				this.ReadBlueprintTypes();
				this.ReadActivityData();
				this.ReadContraband();
				this.ReadControlTowerResources();
			}
			if ((typesToRead & DataTypes.NpcData) == DataTypes.NpcData)
			{
				this.ReadNpcCorporations();
				this.ReadNpcCorporationTrades();
			}
			if ((typesToRead & DataTypes.Stations) == DataTypes.Stations)
			{
				this.ReadStations();
			}
			if ((typesToRead & DataTypes.Agents) == DataTypes.Agents)
			{
				this.ReadAgents();
				this.ReadResearchAgents();
			}
			if ((typesToRead & DataTypes.Production) == DataTypes.Production)
			{
				this.ReadAssemblyLineTypes();
				this.ReadAssemblyLines();
			}
			if ((typesToRead & DataTypes.Celestials) == DataTypes.Celestials)
			{
				this.ReadCelestials();
			}
			// Statistics are read only when Celestials is also requested. For example, passing
			// only CelestialStatistics reads neither.
			if (((typesToRead & DataTypes.CelestialStatistics) == DataTypes.CelestialStatistics) && ((typesToRead & DataTypes.Celestials) == DataTypes.Celestials))
			{
				this.ReadCelestialStatistics();
			}
			if ((typesToRead & DataTypes.Planetary) == DataTypes.Planetary)
			{
				this.ReadPlanetSchematics();
			}
			if ((typesToRead & DataTypes.ProductAttributes) == DataTypes.ProductAttributes)
			{
				this.ReadAttributeTypes();
			}

			// Called once, after all selected hooks. It also runs when typesToRead selects no
			// optional step.
			this.Finish();
		}

		/// <summary>
		/// An overridden hook fills Core. A hook left as is adds nothing to Core.
		/// </summary>
		protected virtual void ReadActivityData()
		{
		}

		protected virtual void ReadAgents()
		{
		}

		protected virtual void ReadAssemblyLines()
		{
		}

		protected virtual void ReadAssemblyLineTypes()
		{
		}

		protected virtual void ReadAttributes()
		{
		}

		protected virtual void ReadAttributeTypes()
		{
		}

		protected virtual void ReadBlueprintTypes()
		{
		}

		protected virtual void ReadCategories()
		{
		}

		protected virtual void ReadCelestials()
		{
		}

		protected virtual void ReadCelestialStatistics()
		{
		}

		protected virtual void ReadConstellations()
		{
		}

		protected virtual void ReadContraband()
		{
		}

		protected virtual void ReadControlTowerResources()
		{
		}

		protected virtual void ReadFactions()
		{
		}

		protected virtual void ReadGraphics()
		{
		}

		protected virtual void ReadGroups()
		{
		}

		protected virtual void ReadIcons()
		{
		}

		protected virtual void ReadMarketGroups()
		{
		}

		protected virtual void ReadNames()
		{
		}

		protected virtual void ReadNpcCorporations()
		{
		}

		protected virtual void ReadNpcCorporationTrades()
		{
		}

		protected virtual void ReadPlanetSchematics()
		{
		}

		protected virtual void ReadProductTypes()
		{
		}

		protected virtual void ReadRaces()
		{
		}

		protected virtual void ReadRegions()
		{
		}

		protected virtual void ReadResearchAgents()
		{
		}

		protected virtual void ReadSolarSystems()
		{
		}

		protected virtual void ReadSolarSystemsJumps()
		{
		}

		protected virtual void ReadStations()
		{
		}

		protected virtual void ReadUnits()
		{
		}

		protected virtual void ReadUniverse()
		{
		}

		/// <summary>
		/// Comparison usable with List.Sort, ordering by string.CompareTo on Name. A null Name on a
		/// throws NullReferenceException, while a null Name only on b sorts b first.
		/// </summary>
		protected static int SortConstellationByName(Constellation a, Constellation b)
		{
		    return a.Name.CompareTo(b.Name);
		}

		/// <summary>
		/// Same ordering rule as the constellation comparer, applied to regions.
		/// </summary>
		protected static int SortRegionByName(Region a, Region b)
		{
		    return a.Name.CompareTo(b.Name);
		}

		#endregion
	}
}
