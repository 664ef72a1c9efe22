using System;

namespace SelraZo
{
    /// <summary>
    /// Base class for readers that read the EVE data.
    /// </summary>
    public abstract class DataReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataReader"/> class.
        /// </summary>
        /// <param name="core">The core on which to base the reader.</param>
        public DataReader(DataCore core)
        {
            // Rejects null at construction, so Core is never null afterwards.
            if (core != null)
                this.core = core;
            else
                throw new ArgumentNullException("core");
        }

        #region Public Members

        /// <summary>
        /// Gets the core.
        /// </summary>
        public DataCore Core
        {
            get { return core; }
        }

        private DataCore core;

        /// <summary>
        /// Gets or sets whether descriptions are loaded.
        /// </summary>
        /// <value><c>true</c> if descriptions are loaded; <c>false</c> otherwise.</value>
        public bool LoadDescriptions
        {
            get { return loadDescriptions; }
            set { loadDescriptions = value; }
        }

        private bool loadDescriptions;

        #endregion

        #region Implementation

        /// <summary>
        /// Called when all data has been read.
        /// </summary>
        protected virtual void Finish()
        {
        }

        /// <summary>
        /// Reads all data.
        /// </summary>
        public void Read()
        {
            // Reads every category that DataTypes.All includes, in the fixed order used below.
            Read(DataTypes.All);
        }

        /// <summary>
        /// Reads data for the specified types.
        /// </summary>
        /// <param name="typesToRead">Data types to read.</param>
        public void Read(DataTypes typesToRead)
        {
            // Read units
            ReadUnits();

            // Read graphics
            if ((typesToRead & DataTypes.Graphics) == DataTypes.Graphics)
            {
                // Graphics are read before icons, and both come before attributes and everything
                // later, so later steps can refer to them.
                ReadGraphics();
                // Units, attributes, categories, groups, market groups, races and factions after
                // this point are read on every call, whatever flags are passed.
                ReadIcons();
            }

            // Read attributes
            ReadAttributes();

            // Read categories
            ReadCategories();

            // Read groups
            ReadGroups();

            // Read market groups
            ReadMarketGroups();
                
            // Read races
            ReadRaces();

            // Read factions
            ReadFactions();

            // Read names
            if ((typesToRead & DataTypes.Names) == DataTypes.Names)
                ReadNames();

            // Read basic map data
            if ((typesToRead & DataTypes.BasicMapData) == DataTypes.BasicMapData)
            {
                // Read regions
                ReadRegions();

                // Read constellations
                ReadConstellations();

                // Read solar systems
                ReadSolarSystems();

                // Read jumps between solar systems
                ReadSolarSystemsJumps();

               // Read universe
               ReadUniverse();
            }

            // Read production
            if ((typesToRead & DataTypes.Products) == DataTypes.Products)
            {
                // Product types are read before blueprints, activities, contraband and tower
                // resources, which come later in this block.
                ReadProductTypes();
                ReadBlueprintTypes();
                ReadActivityData();
                ReadContraband();
                ReadControlTowerResources();
            }

            // Read NPC corporations
            if ((typesToRead & DataTypes.NpcData) == DataTypes.NpcData)
            {
                // Corporations are read before their trades, the order within this block.
                ReadNpcCorporations();
                ReadNpcCorporationTrades();
            }

            // Read stations
            if ((typesToRead & DataTypes.Stations) == DataTypes.Stations)
                ReadStations();

            // Read agents
            if ((typesToRead & DataTypes.Agents) == DataTypes.Agents)
            {
                // Agents are read before research agents.
                ReadAgents();
                // Stations come before agents and production lines, and celestials follow them;
                // statistics are read only when Celestials is requested too, so asking for
                // CelestialStatistics alone reads nothing for it.
                ReadResearchAgents();
            }

            // Read production lines
            if ((typesToRead & DataTypes.Production) == DataTypes.Production)
            {
                // Line types are read before the lines themselves.
                ReadAssemblyLineTypes();
                ReadAssemblyLines();
            }

            // Read celestials
            if ((typesToRead & DataTypes.Celestials) == DataTypes.Celestials)
                ReadCelestials();

            // Read celestial statistics
            if ((typesToRead & DataTypes.CelestialStatistics) == DataTypes.CelestialStatistics && (typesToRead & DataTypes.Celestials) == DataTypes.Celestials)
                ReadCelestialStatistics();

            // Read planetary
            if ((typesToRead & DataTypes.Planetary) == DataTypes.Planetary)
                ReadPlanetSchematics();

            // Read product attributes
            if ((typesToRead & DataTypes.ProductAttributes) == DataTypes.ProductAttributes)
                ReadAttributeTypes();

            // Fire end event
            Finish();
        }

        /// <summary>
        /// Reads information related to activities that can be performed with products.
        /// </summary>
        protected virtual void ReadActivityData()
        {
        }

        /// <summary>
        /// Reads information about agents.
        /// </summary>
        protected virtual void ReadAgents()
        {
        }

        /// <summary>
        /// Reads assembly lines and their assembly setups.
        /// </summary>
        protected virtual void ReadAssemblyLines()
        {
        }

        /// <summary>
        /// Reads assembly line types.
        /// </summary>
        protected virtual void ReadAssemblyLineTypes()
        {
        }

        /// <summary>
        /// Reads information related to attributes.
        /// </summary>
        protected virtual void ReadAttributes()
        {
        }

        /// <summary>
        /// Reads information related to attribute types.
        /// </summary>
        protected virtual void ReadAttributeTypes()
        {
        }

        /// <summary>
        /// Reads information about blueprints.
        /// </summary>
        protected virtual void ReadBlueprintTypes()
        {
        }

        /// <summary>
        /// Reads categories.
        /// </summary>
        protected virtual void ReadCategories()
        {
        }

        /// <summary>
        /// Reads information about celestials.
        /// </summary>
        protected virtual void ReadCelestials()
        {
        }

        /// <summary>
        /// Reads information about celestial statistics.
        /// </summary>
        protected virtual void ReadCelestialStatistics()
        {
        }

        /// <summary>
        /// Reads the constellations.
        /// </summary>
        protected virtual void ReadConstellations()
        {
        }
        
        /// <summary>
        /// Reads the contraband in solar systems.
        /// </summary>
        protected virtual void ReadContraband()
        {
        }

        /// <summary>
        /// Reads control tower resource requirements.
        /// </summary>
        protected virtual void ReadControlTowerResources()
        {
        }

        /// <summary>
        /// Reads factions.
        /// </summary>
        protected virtual void ReadFactions()
        {
        }

        /// <summary>
        /// Reads graphics.
        /// </summary>
        protected virtual void ReadGraphics()
        {
        }

        /// <summary>
        /// Reads groups.
        /// </summary>
        protected virtual void ReadGroups()
        {
        }

        /// <summary>
        /// Reads icons.
        /// </summary>
        protected virtual void ReadIcons()
        {
        }

        /// <summary>
        /// Reads market groups.
        /// </summary>
        protected virtual void ReadMarketGroups()
        {
        }

        /// <summary>
        /// Reads names.
        /// </summary>
        protected virtual void ReadNames()
        {
        }

        /// <summary>
        /// Reads information about corporations.
        /// </summary>
        protected virtual void ReadNpcCorporations()
        {
        }

        /// <summary>
        /// Reads information about corporation trades.
        /// </summary>
        protected virtual void ReadNpcCorporationTrades()
        {
        }

        /// <summary>
        /// Reads planet schematics.
        /// </summary>
        protected virtual void ReadPlanetSchematics()
        {
        }

        /// <summary>
        /// Reads product types.
        /// </summary>
        protected virtual void ReadProductTypes()
        {
        }

        /// <summary>
        /// Reads races.
        /// </summary>
        protected virtual void ReadRaces()
        {
        }

        /// <summary>
        /// Reads regions.
        /// </summary>
        protected virtual void ReadRegions()
        {
        }

        /// <summary>
        /// Reads information about research agents.
        /// </summary>
        protected virtual void ReadResearchAgents()
        {
        }

        /// <summary>
        /// Reads solar systems.
        /// </summary>
        protected virtual void ReadSolarSystems()
        {
        }

        /// <summary>
        /// Reads jumps between solar systems.
        /// </summary>
        protected virtual void ReadSolarSystemsJumps()
        {
        }

        /// <summary>
        /// Reads stations.
        /// </summary>
        protected virtual void ReadStations()
        {
        }

        /// <summary>
        /// Reads units.
        /// </summary>
        protected virtual void ReadUnits()
        {
        }

        /// <summary>
        /// Reads universe data.
        /// </summary>
        protected virtual void ReadUniverse()
        {
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Sorts constellations by name.
        /// </summary>
        /// <param name="a">First constellation.</param>
        /// <param name="b">Second constellation.</param>
        /// <returns>A value indicating which one is after the first <paramref name="a"/> or <paramref name="b"/>.</returns>
        protected static int SortConstellationByName(Map.Constellation a, Map.Constellation b)
        {
            // Throws NullReferenceException when a's name is null; the comparison uses the current
            // culture.
            return a.Name.CompareTo(b.Name);
        }

        /// <summary>
        /// Sorts regions by name.
        /// </summary>
        /// <param name="a">First region.</param>
        /// <param name="b">Second region.</param>
        /// <returns>A value indicating which one is after the first <paramref name="a"/> or <paramref name="b"/>.</returns>
        protected static int SortRegionByName(Map.Region a, Map.Region b)
        {
            // Same rule as the constellation sort: a null name on a throws, and ordering follows
            // the current culture.
            return a.Name.CompareTo(b.Name);
        }

        #endregion
    }
}
