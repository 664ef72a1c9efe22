using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using SelraZo.Attributes;
using SelraZo.Map;
using SelraZo.Npc;
using SelraZo.Planetary;
using SelraZo.Product;
using SelraZo.Production;
using SelraZo.SpaceStation;

namespace SelraZo
{
    /// <summary>
    /// Main data container. Keeps references to all other objects for safe cross-referencing among them.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataCore
    {
#pragma warning disable 1591
        /// <summary>
        /// Each table maps an ID to one object. The Find methods read these tables, and the public
        /// collection properties expose their Values, so an entry added here shows up in both
        /// places.
        /// </summary>
        internal Dictionary<Int32, Agent> agentsTable = new Dictionary<Int32, Agent>();
        internal Dictionary<Int32, AssemblyLineGroup> assemblyLineGroupsTable = new Dictionary<Int32, AssemblyLineGroup>();
        internal Dictionary<Int32, AssemblyLineType> assemblyLineTypesTable = new Dictionary<Int32, AssemblyLineType>();
        internal Dictionary<Int32, Attribute> attributesTable = new Dictionary<Int32, Attribute>();
        internal Dictionary<Int32, AttributeType> attributeTypesTable = new Dictionary<Int32, AttributeType>();
        internal Dictionary<Int32, Category> categoriesTable = new Dictionary<Int32, Category>();
        internal Dictionary<Int32, Celestial> celestialsTable = new Dictionary<Int32, Celestial>();
        internal Dictionary<Int32, Constellation> constellationsTable = new Dictionary<Int32, Constellation>();
        internal Dictionary<Int32, Contraband> contrabandsTable = new Dictionary<Int32, Contraband>();
        internal Dictionary<Int32, ControlTower> controlTowerTable = new Dictionary<Int32, ControlTower>();
        internal Dictionary<Int32, Faction> factionsTable = new Dictionary<Int32, Faction>();
        internal Dictionary<Int32, Graphic> graphicsTable = new Dictionary<Int32, Graphic>();
        internal Dictionary<Int32, Group> groupsTable = new Dictionary<Int32, Group>();
        internal Dictionary<Int32, Icon> iconsTable = new Dictionary<Int32, Icon>();
        internal Dictionary<Int32, MarketGroup> marketGroupsTable = new Dictionary<Int32, MarketGroup>();
        /// <summary>
        /// The names table is the only one that DeleteReferenceTables releases, and it is also the
        /// only table that ToString does not count.
        /// </summary>
        internal Dictionary<Int32, string> namesTable = new Dictionary<Int32, string>();
        internal Dictionary<Int32, NpcCorporation> npcCorporationsTable = new Dictionary<Int32, NpcCorporation>();
        internal Dictionary<Int32, NpcCorporationTrades> npcCorporationTradesTable = new Dictionary<Int32, NpcCorporationTrades>();
        internal Dictionary<Int32, Schematic> planetSchematicsTable = new Dictionary<Int32, Schematic>();
        internal Dictionary<Int32, ProductType> productTypesTable = new Dictionary<Int32, ProductType>();
        internal Dictionary<Int32, Race> racesTable = new Dictionary<Int32, Race>();
        internal Dictionary<Int32, Region> regionsTable = new Dictionary<Int32, Region>();
        internal Dictionary<Int32, SolarSystem> solarSystemsTable = new Dictionary<Int32, SolarSystem>();
        /// <summary>
        /// Stations are the only table keyed by Int64. That is why FindStation and
        /// GetIdForObject(Station) use the long overloads of FindTableEntry and GetTableID, and why
        /// the station ID result is Int64.
        /// </summary>
        internal Dictionary<Int64, Station> stationsTable = new Dictionary<Int64, Station>();
        internal Dictionary<Int32, Unit> unitsTable = new Dictionary<int, Unit>();
        internal Dictionary<int, Universe> universeTable = new Dictionary<int, Universe>();
#pragma warning restore 1591

        /// <summary>
        /// Free up some memory
        /// </summary>
        public void DeleteReferenceTables()
        {
            // After this runs, FindName returns null for every ID, because FindTableEntry treats a
            // null table as empty. All other tables keep their contents, and ToString keeps
            // working because it never reads this table.
            this.namesTable = null;
        }

        /// <summary>
        /// Retrieve agent object for id
        /// </summary>
        /// <param name="id">Agent ID</param>
        /// <returns></returns>
        public Agent FindAgent(Int32 id)
        {
            return this.FindTableEntry(this.agentsTable, id);
        }

        /// <summary>
        /// Retrieve assembly line group for ID
        /// </summary>
        /// <param name="id">Assembly line group ID</param>
        /// <returns></returns>
        public AssemblyLineGroup FindAssemblyLineGroup(Int32 id)
        {
            return this.FindTableEntry(this.assemblyLineGroupsTable, id);
        }

        /// <summary>
        /// Retrieve assembly line type for ID
        /// </summary>
        /// <param name="id">Assembly line type ID</param>
        /// <returns></returns>
        public AssemblyLineType FindAssemblyLineType(Int32 id)
        {
            return this.FindTableEntry(this.assemblyLineTypesTable, id);
        }

        /// <summary>
        /// Retrieve attribute type for ID
        /// </summary>
        /// <param name="id">Attribute type ID</param>
        /// <returns></returns>
        public AttributeType FindAttributeType(Int32 id)
        {
            return this.FindTableEntry(this.attributeTypesTable, id);
        }

        /// <summary>
        /// Retrieve category for ID
        /// </summary>
        /// <param name="id">Category ID</param>
        /// <returns></returns>
        public Category FindCategory(Int32 id)
        {
            return this.FindTableEntry(this.categoriesTable, id);
        }

        /// <summary>
        /// Retrieve celestial for ID
        /// </summary>
        /// <param name="id">Celestial ID</param>
        /// <returns></returns>
        public Celestial FindCelestial(Int32 id)
        {
            return this.FindTableEntry(this.celestialsTable, id);
        }

        /// <summary>
        /// Retrieve control tower object for ID
        /// </summary>
        /// <param name="id">Control tower ID</param>
        /// <returns></returns>
        public ControlTower FindControlTower(Int32 id)
        {
            return this.FindTableEntry(this.controlTowerTable, id);
        }

        /// <summary>
        /// Retrieve faction for ID
        /// </summary>
        /// <param name="id">Faction ID</param>
        /// <returns></returns>
        public Faction FindFaction(Int32 id)
        {
            return this.FindTableEntry(this.factionsTable, id);
        }

        /// <summary>
        /// Retrieve graphic object for ID
        /// </summary>
        /// <param name="id">Graphic ID</param>
        /// <returns></returns>
        public Graphic FindGraphic(Int32 id)
        {
            return this.FindTableEntry(this.graphicsTable, id);
        }

        /// <summary>
        /// Retrieve group for ID
        /// </summary>
        /// <param name="id">Group ID</param>
        /// <returns></returns>
        public Group FindGroup(Int32 id)
        {
            return this.FindTableEntry(this.groupsTable, id);
        }

        /// <summary>
        /// Retrieve icon object for ID
        /// </summary>
        /// <param name="id">Icon ID</param>
        /// <returns></returns>
        public Icon FindIcon(Int32 id)
        {
            return this.FindTableEntry(this.iconsTable, id);
        }

        /// <summary>
        /// Retrieve language string for ID
        /// </summary>
        /// <param name="id">Name ID</param>
        /// <returns></returns>
        public string FindName(Int32 id)
        {
            // Returns null both for an unknown ID and after DeleteReferenceTables has run.
            return this.FindTableEntry(this.namesTable, id);
        }

        /// <summary>
        /// Retrieve npc corporation for ID
        /// </summary>
        /// <param name="id">NPC corporation ID</param>
        /// <returns></returns>
        public NpcCorporation FindNpcCorporation(Int32 id)
        {
            return this.FindTableEntry(this.npcCorporationsTable, id);
        }

        /// <summary>
        /// Retrieve product type object for ID
        /// </summary>
        /// <param name="id">Product type ID</param>
        /// <returns></returns>
        public ProductType FindProductType(Int32 id)
        {
            return this.FindTableEntry(this.productTypesTable, id);
        }

        /// <summary>
        /// Retrieve race object for ID
        /// </summary>
        /// <param name="id">Race ID</param>
        /// <returns></returns>
        public Race FindRace(Int32 id)
        {
            return this.FindTableEntry(this.racesTable, id);
        }

        /// <summary>
        /// Retrieve region object for ID
        /// </summary>
        /// <param name="id">Region ID</param>
        /// <returns></returns>
        public Region FindRegion(Int32 id)
        {
            return this.FindTableEntry(this.regionsTable, id);
        }

        /// <summary>
        /// Retrieve planetary schematic for ID
        /// </summary>
        /// <param name="id">Schematic ID</param>
        /// <returns></returns>
        public Schematic FindSchematic(Int32 id)
        {
            return this.FindTableEntry(this.planetSchematicsTable, id);
        }

        /// <summary>
        /// Retrieve solar system object for ID
        /// </summary>
        /// <param name="id">Solar system ID</param>
        /// <returns></returns>
        public SolarSystem FindSolarSystem(Int32 id)
        {
            return this.FindTableEntry(this.solarSystemsTable, id);
        }

        /// <summary>
        /// Retrieve station object for ID
        /// </summary>
        /// <param name="id">Station ID</param>
        /// <returns></returns>
        public Station FindStation(Int64 id)
        {
            return this.FindTableEntry(this.stationsTable, id);
        }

        /// <summary>
        /// Shared lookup that returns default(T) when the ID is missing or the table is null, so
        /// callers get a null or zero result instead of a KeyNotFoundException. Callers must check
        /// the result before using it.
        /// </summary>
        private T FindTableEntry<T>(Dictionary<int, T> table, Int32 id)
        {
            T result;
            if ((table != null) && table.TryGetValue(id, out result))
                return result;

            return default(T);
        }

        /// <summary>
        /// Same behaviour as the Int32 overload, but for tables keyed by Int64.
        /// </summary>
        private T FindTableEntry<T>(Dictionary<long, T> table, Int64 id)
        {
            T result;
            if ((table != null) && table.TryGetValue(id, out result))
                return result;

            return default(T);
        }

        /// <summary>
        /// Retrieve unit for ID
        /// </summary>
        /// <param name="id">Unit ID</param>
        /// <returns></returns>
        public Unit FindUnit(int id)
        {
            return this.FindTableEntry(this.unitsTable, id);
        }

        /// <summary>
        /// For a given attribute, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Attribute selraZoObject)
        {
            return GetTableID(this.attributesTable, selraZoObject);
        }

        /// <summary>
        /// For a given attribute type, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(AttributeType selraZoObject)
        {
            return GetTableID(this.attributeTypesTable, selraZoObject);
        }

        /// <summary>
        /// For a given faction, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Faction selraZoObject)
        {
            return GetTableID(this.factionsTable, selraZoObject);
        }

        /// <summary>
        /// For a given graphic, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Graphic selraZoObject)
        {
            return GetTableID(this.graphicsTable, selraZoObject);
        }

        /// <summary>
        /// For a given icon, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Icon selraZoObject)
        {
            return GetTableID(this.iconsTable, selraZoObject);
        }

        /// <summary>
        /// For a given celestial, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Celestial selraZoObject)
        {
            return GetTableID(this.celestialsTable, selraZoObject);
        }

        /// <summary>
        /// For a given constellation, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Constellation selraZoObject)
        {
            return GetTableID(this.constellationsTable, selraZoObject);
        }

        /// <summary>
        /// For a given region, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Region selraZoObject)
        {
            return GetTableID(this.regionsTable, selraZoObject);
        }

        /// <summary>
        /// For a given solar system, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(SolarSystem selraZoObject)
        {
            return GetTableID(this.solarSystemsTable, selraZoObject);
        }

        /// <summary>
        /// For a given universe, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Universe selraZoObject)
        {
            return GetTableID(this.universeTable, selraZoObject);
        }

        /// <summary>
        /// For a given agent, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Agent selraZoObject)
        {
            return GetTableID(this.agentsTable, selraZoObject);
        }

        /// <summary>
        /// For a given NPC corporation, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(NpcCorporation selraZoObject)
        {
            return GetTableID(this.npcCorporationsTable, selraZoObject);
        }

        /// <summary>
        /// For a given NPC corporation trade, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(NpcCorporationTrades selraZoObject)
        {
            return GetTableID(this.npcCorporationTradesTable, selraZoObject);

        }

        /// <summary>
        /// For a given planet schematic, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Schematic selraZoObject)
        {
            return GetTableID(this.planetSchematicsTable, selraZoObject);
        }

        /// <summary>
        /// For a given product type category, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Category selraZoObject)
        {
            return GetTableID(this.categoriesTable, selraZoObject);
        }

        /// <summary>
        /// For a given illegal item, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Contraband selraZoObject)
        {
            return GetTableID(this.contrabandsTable, selraZoObject);
        }

        /// <summary>
        /// For a given control tower, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(ControlTower selraZoObject)
        {
            return GetTableID(this.controlTowerTable, selraZoObject);
        }

        /// <summary>
        /// For a given product type group, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Group selraZoObject)
        {
            return GetTableID(this.groupsTable, selraZoObject);
        }

        /// <summary>
        /// For a given product market group, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(MarketGroup selraZoObject)
        {
            return GetTableID(this.marketGroupsTable, selraZoObject);
        }

        /// <summary>
        /// For a given product, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(ProductType selraZoObject)
        {
            return GetTableID(this.productTypesTable, selraZoObject);
        }

        /// <summary>
        /// For a given assembly line group, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(AssemblyLineGroup selraZoObject)
        {
            return GetTableID(this.assemblyLineGroupsTable, selraZoObject);
        }

        /// <summary>
        /// For a given assembly line type, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(AssemblyLineType selraZoObject)
        {
            return GetTableID(this.assemblyLineTypesTable, selraZoObject);
        }

        /// <summary>
        /// For a given race, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Race selraZoObject)
        {
            return GetTableID(this.racesTable, selraZoObject);
        }

        /// <summary>
        /// For a given station, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int64 GetIdForObject(Station selraZoObject)
        {
            return GetTableID(this.stationsTable, selraZoObject);
        }

        /// <summary>
        /// For a given unit, retrieve its ID
        /// </summary>
        /// <param name="selraZoObject"></param>
        /// <returns></returns>
        public Int32 GetIdForObject(Unit selraZoObject)
        {
            return GetTableID(this.unitsTable, selraZoObject);
        }

        /// <summary>
        /// Retrieve child market groups for parent group
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public List<MarketGroup> GetMarketGroupChildren(MarketGroup parent)
        {
            // Scans every market group on each call, so the cost grows with the table size. The
            // result is a new list, so changing it does not touch the table. Passing null collects
            // the groups whose ParentGroup is null.
            List<MarketGroup> result = new List<MarketGroup>();
            foreach (MarketGroup group in this.MarketGroups)
                if (group.ParentGroup == parent)
                    result.Add(group);

            return result;
        }

        /// <summary>
        /// Retrieve all product types for parent market group
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public List<ProductType> GetMarketGroupProductTypes(MarketGroup parent)
        {
            // Full scan of all product types on each call. An empty list comes back when no type
            // belongs to the given group. Passing null collects the types that have no market
            // group.
            List<ProductType> result = new List<ProductType>();
            foreach (ProductType productType in this.ProductTypes)
                if (productType.MarketGroup == parent)
                    result.Add(productType);

            return result;
        }

        /// <summary>
        /// Reverse lookup by linear scan, comparing the reference of each entry with the given
        /// object, so the key of that very object is returned.
        /// </summary>
        private int GetTableID<T>(Dictionary<int, T> table, T selraZoObject) where T : class
        {
            foreach (KeyValuePair<int, T> pair in table)
            {
                T currentObject = pair.Value;
                // Two different objects with the same text stay apart here. For example, two
                // groups both named "Frigate" each resolve to their own key.
                if (currentObject == selraZoObject)
                    return pair.Key;
            }
            // Callers receive -1 rather than an exception when nothing matches, including when the
            // table is empty.
            return -1;//Only if there's bad data passed in. Should never happen
        }

        /// <summary>
        /// Int64 version used for the stations table. It uses the same reference matching and the
        /// same -1 result when nothing matches.
        /// </summary>
        private Int64 GetTableID<T>(Dictionary<Int64, T> table, T selraZoObject) where T : class
        {
            foreach (KeyValuePair<Int64, T> pair in table)
            {
                T currentObject = pair.Value;
                if (currentObject == selraZoObject)
                    return pair.Key;
            }
            return -1;//Only if there's bad data passed in. Should never happen
        }

        /// <summary>
        /// Memory optimization: Make all list as small as possible
        /// </summary>
        public void OptimizeMemory()
        {
            // Only solar system jump lists are trimmed. Setting Capacity to Count drops the spare
            // slots, but a later Add reallocates and grows the list again, so this is worth
            // calling only once loading has finished.
            foreach (SolarSystem system in this.SolarSystems) // Less here, but adds a lot over time...
                if (system.Jumps != null)
                    system.Jumps.Capacity=system.Jumps.Count;
        }

        /// <summary>
        /// Collection of all known NPC agents
        /// </summary>
        [Editor(@"SelraZo.Design.AgentCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Agent> Agents
        {
            // These properties return live Dictionary value views, not copies. They reflect later
            // changes to the table, and enumerating one while its table is modified throws
            // InvalidOperationException. Their order is the dictionary's enumeration order.
            get { return this.agentsTable.Values; }
        }
        /// <summary>
        /// Collection of all assembly line groups
        /// </summary>
        [Editor("SelraZo.Design.AssemblyLineGroupCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<AssemblyLineGroup> AssemblyLines
        {
            get { return this.assemblyLineGroupsTable.Values; }
        }

        /// <summary>
        /// Collection of all assembly line types
        /// </summary>
        [Editor("SelraZo.Design.AssemblyLineTypeCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<AssemblyLineType> AssemblyLineTypes
        {
            get { return this.assemblyLineTypesTable.Values; }
        }

        /// <summary>
        /// Collection of all known attributes
        /// </summary>
        [Editor("SelraZo.Design.AttributeCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Attribute> Attributes
        {
            get { return this.attributesTable.Values; }
        }

        /// <summary>
        /// Collection of all known attribute types
        /// </summary>
        [Editor("SelraZo.Design.AttributeTypeCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<AttributeType> AttributeTypes
        {
            get { return this.attributeTypesTable.Values; }
        }

        /// <summary>
        /// Collection of all product type categories
        /// </summary>
        [Editor("SelraZo.Design.CategoryCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Category> Categories
        {
            get { return this.categoriesTable.Values; }
        }

        /// <summary>
        /// Collection of all celestial object
        /// </summary>
        [Editor("SelraZo.Design.CelestialCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Celestial> Celestials
        {
            get { return this.celestialsTable.Values; }
        }
        /// <summary>
        /// Collection of all known constellations
        /// </summary>
        [Editor("SelraZo.Design.ConstellationCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Constellation> Constellations
        {
            get { return this.constellationsTable.Values; }
        }

        /// <summary>
        /// Collection of all known illegal items
        /// </summary>
        [Editor("SelraZo.Design.ContrabandCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Contraband> Contrabands
        {
            get { return this.contrabandsTable.Values; }
        }

        /// <summary>
        /// Collection of all known faction control towers
        /// </summary>
        [Editor("SelraZo.Design.ControlTowerCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<ControlTower> ControlTowers
        {
            get { return this.controlTowerTable.Values; }
        }

        /// <summary>
        /// Collection of all factions
        /// </summary>
        [Editor("SelraZo.Design.FactionCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Faction> Factions
        {
            get { return this.factionsTable.Values; }
        }

        /// <summary>
        /// Collection of all known graphics
        /// </summary>
        [Editor("SelraZo.Design.GraphicCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Graphic> Graphics
        {
            get { return this.graphicsTable.Values; }
        }

        /// <summary>
        /// Collection of all product type groups
        /// </summary>
        [Editor("SelraZo.Design.GroupCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Group> Groups
        {
            get { return this.groupsTable.Values; }
        }

        /// <summary>
        /// Collection of all product type icons
        /// </summary>
        [Editor("SelraZo.Design.IconCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Icon> Icons
        {
            get { return this.iconsTable.Values; }
        }

        /// <summary>
        /// Collection of all product type market groups
        /// </summary>
        [Editor("SelraZo.Design.MarketGroupCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<MarketGroup> MarketGroups
        {
            get { return this.marketGroupsTable.Values; }
        }

        /// <summary>
        /// Collection of all NPC companies
        /// </summary>
        [Editor("SelraZo.Design.NpcCorporationCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<NpcCorporation> NpcCorporations
        {
            get { return this.npcCorporationsTable.Values; }
        }

        /// <summary>
        /// Collection of all NPC corporation trade options
        /// </summary>
        [Editor("SelraZo.Design.NpcCorporationTradesCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<NpcCorporationTrades> NpcTrades
        {
            get { return npcCorporationTradesTable.Values; }
        }

        /// <summary>
        /// Collection of all product types most down to (blueprints, ships, modules, ammo, charges, ...)
        /// </summary>
        [Editor("SelraZo.Design.ProductTypeCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<ProductType> ProductTypes
        {
            get { return this.productTypesTable.Values; }
        }

        /// <summary>
        /// Collection of all known races
        /// </summary>
        [Editor("SelraZo.Design.RaceCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Race> Races
        {
            get { return this.racesTable.Values; }
        }

        /// <summary>
        /// Collection of all known regions
        /// </summary>
        [Editor("SelraZo.Design.RegionCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Region> Regions
        {
            get { return this.regionsTable.Values; }
        }

        /// <summary>
        /// Collection of all known planetary schematics
        /// </summary>
        [Editor("SelraZo.Design.PlanetSchematicCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Schematic> Schematics
        {
            get { return this.planetSchematicsTable.Values; }
        }

        /// <summary>
        /// Collection of all solar systems
        /// </summary>
        [Editor("SelraZo.Design.SolarSystemCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<SolarSystem> SolarSystems
        {
            get { return this.solarSystemsTable.Values; }
        }

        /// <summary>
        /// Collection of all known stations
        /// </summary>
        [Editor("SelraZo.Design.StationCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Station> Stations
        {
            get { return this.stationsTable.Values; }
        }

        /// <summary>
        /// Collection of all known measuring unit objects
        /// </summary>
        [Editor("SelraZo.Design.UnitCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Unit> Units
        {
            get { return this.unitsTable.Values; }
        }

        /// <summary>
        /// Collection of all known universes
        /// </summary>
        [Editor("SelraZo.Design.UniverseCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Universe> Universe
        {
            get { return this.universeTable.Values; }
        }

        /// <summary>
        /// For debugging mainly. Gives a nice output with the number of objects in the data core
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Sums the entry counts of every table except the names table, so the result does not
            // change after DeleteReferenceTables.
            int n = this.universeTable.Count + 
                this.unitsTable.Count + 
                this.graphicsTable.Count + 
                this.iconsTable.Count + 
                this.contrabandsTable.Count + 
                this.attributesTable.Count +
                this.categoriesTable.Count + 
                this.groupsTable.Count +
                this.marketGroupsTable.Count + 
                this.productTypesTable.Count + 
                this.controlTowerTable.Count + 
                this.racesTable.Count +
                this.factionsTable.Count + 
                this.regionsTable.Count + 
                this.constellationsTable.Count + 
                this.celestialsTable.Count + 
                this.solarSystemsTable.Count + 
                this.stationsTable.Count +
                this.npcCorporationsTable.Count + 
                this.npcCorporationTradesTable.Count + 
                this.agentsTable.Count + 
                this.assemblyLineTypesTable.Count + 
                this.assemblyLineGroupsTable.Count + 
                this.planetSchematicsTable.Count + 
                this.attributeTypesTable.Count;

            // "N0" uses the current culture's group separator. For example, a total of 12345
            // prints as "DataCore: 12,345 elements" under an English culture.
            return "DataCore: " + n.ToString("N0") + " elements";
        }
    }
}
