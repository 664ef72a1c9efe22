using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace SelraZo
{
    ///<summary>
    /// Represents static Eve data.
    ///</summary>
    [ System.ComponentModel.TypeConverter( typeof( ExpandableObjectConverter ) ) ]
    [Serializable]
    public class DataCore
    {
        /// <summary>
        /// All tables map an Int32 id to one entry. Every table is created empty in the
        /// constructor, so Find and GetIdForObject see an empty table rather than a missing one
        /// until DeleteReferenceTables runs.
        /// </summary>
        internal Dictionary<Int32, Npc.Agent> agentsTable;
        internal Dictionary<Int32, Production.AssemblyLineGroup> assemblyLineGroupsTable;
        internal Dictionary<Int32, Production.AssemblyLineType> assemblyLineTypesTable;
        internal Dictionary<Int32, Attributes.AttributeType> attributeTypesTable;
        internal Dictionary<Int32, Attribute> attributesTable;
        internal Dictionary<Int32, Product.Category> categoriesTable;
        internal Dictionary<Int32, Map.Celestial> celestialsTable;
        internal Dictionary<Int32, Map.Constellation> constellationsTable;
        internal Dictionary<Int32, Product.Contraband> contrabandsTable;
        internal Dictionary<Int32, Product.ControlTower> controlTowerTable;
        internal Dictionary<Int32, Faction> factionsTable;
        internal Dictionary<Int32, Graphic> graphicsTable;
        internal Dictionary<Int32, Product.Group> groupsTable;
        internal Dictionary<Int32, Icon> iconsTable;
        internal Dictionary<Int32, Product.MarketGroup> marketGroupsTable;
        /// <summary>
        /// namesTable is the only table that DeleteReferenceTables clears. It has no collection
        /// property and is left out of the ToString count, so it is reached only through FindName.
        /// </summary>
        internal Dictionary<Int32, String> namesTable;
        internal Dictionary<Int32, Npc.NpcCorporation> npcCorporationsTable;
        internal Dictionary<Int32, Npc.NpcCorporationTrades> npcCorporationTradesTable;
        internal Dictionary<Int32, Planetary.Schematic> planetSchematicsTable;
        internal Dictionary<Int32, Product.ProductType> productTypesTable;
        internal Dictionary<Int32, Race> racesTable;
        internal Dictionary<Int32, Map.Region> regionsTable;
        internal Dictionary<Int32, Map.SolarSystem> solarSystemsTable;
        internal Dictionary<Int32, SpaceStation.Station> stationsTable;
        internal Dictionary<Int32, Unit> unitsTable;
        internal Dictionary<Int32, Map.Universe> universeTable;

        ///<summary>
        /// Returns a Collection containing the various Agents.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.AgentCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Npc.Agent> Agents
        {
            // Values is a live view of the dictionary, not a copy. Entries added to agentsTable
            // later show up in it, and the dictionary must not change while a caller is
            // enumerating it.
            get { return agentsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various AssemblyLines.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.AssemblyLineGroupCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Production.AssemblyLineGroup> AssemblyLines
        {
            get { return assemblyLineGroupsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various AssemblyLineTypes.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.AssemblyLineTypeCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Production.AssemblyLineType> AssemblyLineTypes
        {
            get { return assemblyLineTypesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Attributes.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.AttributeCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Attribute> Attributes
        {
            get { return attributesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various AttributeTypes.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.AttributeTypeCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Attributes.AttributeType> AttributeTypes
        {
            get { return attributeTypesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Categories.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.CategoryCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Product.Category> Categories
        {
            get { return categoriesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Celestials.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.CelestialCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Map.Celestial> Celestials
        {
            get { return celestialsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Constellations.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.ConstellationCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Map.Constellation> Constellations
        {
            get { return constellationsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Contrabands.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.ContrabandCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Product.Contraband> Contrabands
        {
            get { return contrabandsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various ControlTowers.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.ControlTowerCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Product.ControlTower> ControlTowers
        {
            get { return controlTowerTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Factions.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.FactionCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Faction> Factions
        {
            get { return factionsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Graphics.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.GraphicCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Graphic> Graphics
        {
            get { return graphicsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Groups.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.GroupCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Product.Group> Groups
        {
            get { return groupsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Icons.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.IconCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Icon> Icons
        {
            get { return iconsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various MarketGroups.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.MarketGroupCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Product.MarketGroup> MarketGroups
        {
            get { return marketGroupsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various NpcCorporations.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.NpcCorporationCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Npc.NpcCorporation> NpcCorporations
        {
            get { return npcCorporationsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various NpcCorporationTrades.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.NpcCorporationTradesCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Npc.NpcCorporationTrades> NpcTrades
        {
            get { return npcCorporationTradesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various ProductTypes.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.ProductTypeCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Product.ProductType> ProductTypes
        {
            get { return productTypesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Races.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.RaceCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Race> Races
        {
            get { return racesTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Regions.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.RegionCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Map.Region> Regions
        {
            get { return regionsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various PlanetSchematics.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.PlanetSchematicCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Planetary.Schematic> Schematics
        {
            get { return planetSchematicsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various SolarSystems.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.SolarSystemCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Map.SolarSystem> SolarSystems
        {
            get { return solarSystemsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Stations.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.StationCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<SpaceStation.Station> Stations
        {
            get { return stationsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Units.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.UnitCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Unit> Units
        {
            get { return unitsTable.Values; }
        }

        ///<summary>
        /// Returns a Collection containing the various Universes.
        ///</summary>
        [ EditorAttribute( "SelraZo.Design.UniverseCollectionEditor, SelraZo.Design", typeof( System.Drawing.Design.UITypeEditor ) ) ]
        [ TypeConverter( typeof( CollectionConverter ) ) ]
        public ICollection<Map.Universe> Universe
        {
            // Universe is the last of the table-backed collections. The same live-view rule
            // applies to every property above, and namesTable has no such property.
            get { return universeTable.Values; }
        }

        ///<summary>
        /// Creates a new DataCore.
        ///</summary>
        public DataCore()
        {
            // Each table starts empty here. Only namesTable is ever set back to null afterwards,
            // so the other properties and lookups can rely on a non-null table.
            agentsTable = new Dictionary<Int32, SelraZo.Npc.Agent>();
            assemblyLineGroupsTable = new Dictionary<Int32, SelraZo.Production.AssemblyLineGroup>();
            assemblyLineTypesTable = new Dictionary<Int32, SelraZo.Production.AssemblyLineType>();
            attributesTable = new Dictionary<Int32, Attribute>();
            attributeTypesTable = new Dictionary<Int32, SelraZo.Attributes.AttributeType>();
            categoriesTable = new Dictionary<Int32, SelraZo.Product.Category>();
            celestialsTable = new Dictionary<Int32, SelraZo.Map.Celestial>();
            constellationsTable = new Dictionary<Int32, SelraZo.Map.Constellation>();
            contrabandsTable = new Dictionary<Int32, SelraZo.Product.Contraband>();
            controlTowerTable = new Dictionary<Int32, SelraZo.Product.ControlTower>();
            factionsTable = new Dictionary<Int32, Faction>();
            graphicsTable = new Dictionary<Int32, Graphic>();
            groupsTable = new Dictionary<Int32, SelraZo.Product.Group>();
            iconsTable = new Dictionary<Int32, Icon>();
            marketGroupsTable = new Dictionary<Int32, SelraZo.Product.MarketGroup>();
            namesTable = new Dictionary<Int32, System.String>();
            npcCorporationsTable = new Dictionary<Int32, SelraZo.Npc.NpcCorporation>();
            npcCorporationTradesTable = new Dictionary<Int32, SelraZo.Npc.NpcCorporationTrades>();
            planetSchematicsTable = new Dictionary<Int32, SelraZo.Planetary.Schematic>();
            productTypesTable = new Dictionary<Int32, SelraZo.Product.ProductType>();
            racesTable = new Dictionary<Int32, Race>();
            regionsTable = new Dictionary<Int32, SelraZo.Map.Region>();
            solarSystemsTable = new Dictionary<Int32, SelraZo.Map.SolarSystem>();
            stationsTable = new Dictionary<Int32, SelraZo.SpaceStation.Station>();
            unitsTable = new Dictionary<Int32, Unit>();
            universeTable = new Dictionary<Int32, SelraZo.Map.Universe>();
        }

        /// <summary>
        /// Deletes the names lookup table, which is no longer needed once data has been loaded.
        /// </summary>
        public void DeleteReferenceTables()
        {
            // After this runs, FindName returns null for every id, because FindTableEntry checks
            // for a null table. Call it only once no more names need to be resolved.
            namesTable = null;
        }

        ///<summary>
        /// Returns an Agent for tableID or null.
        ///</summary>
        ///<param name="id">id of the Agent to return, or null</param>
        public SelraZo.Npc.Agent FindAgent( Int32 id )
        {
            // A missing id returns null, because these are reference types and FindTableEntry
            // returns default(T). Nothing is thrown for an unknown id.
            return FindTableEntry<SelraZo.Npc.Agent>( this.agentsTable, id );
        }

        ///<summary>
        /// Returns an Assembly-Line for tableID or null.
        ///</summary>
        ///<param name="id">id of the Assembly-Line to return, or null</param>
        public SelraZo.Production.AssemblyLineGroup FindAssemblyLineGroup( Int32 id )
        {
            return FindTableEntry<SelraZo.Production.AssemblyLineGroup>( this.assemblyLineGroupsTable, id );
        }

        ///<summary>
        /// Returns an Assembly-Line Type for tableID or null.
        ///</summary>
        ///<param name="id">id of the Assembly-Line Type to return, or null</param>
        public SelraZo.Production.AssemblyLineType FindAssemblyLineType( Int32 id )
        {
            return FindTableEntry<SelraZo.Production.AssemblyLineType>( this.assemblyLineTypesTable, id );
        }

        ///<summary>
        /// Returns an AttributeType for tableID or null.
        ///</summary>
        ///<param name="id">id of the AttributeType to return, or null</param>
        public SelraZo.Attributes.AttributeType FindAttributeType( Int32 id )
        {
            return FindTableEntry<SelraZo.Attributes.AttributeType>( this.attributeTypesTable, id );
        }

        ///<summary>
        /// Returns a Category for tableID or null.
        ///</summary>
        ///<param name="id">id of the Category to return, or null</param>
        public SelraZo.Product.Category FindCategory( Int32 id )
        {
            return FindTableEntry<SelraZo.Product.Category>( this.categoriesTable, id );
        }

        ///<summary>
        /// Returns a Celestial for tableID or null.
        ///</summary>
        ///<param name="id">id of the Celestial to return, or null</param>
        public SelraZo.Map.Celestial FindCelestial( Int32 id )
        {
            return FindTableEntry<SelraZo.Map.Celestial>( this.celestialsTable, id );
        }

        ///<summary>
        /// Returns a ControlTower for tableID or null.
        ///</summary>
        ///<param name="id">id of the ControlTower to return, or null</param>
        public SelraZo.Product.ControlTower FindControlTower( Int32 id )
        {
            return FindTableEntry<SelraZo.Product.ControlTower>( this.controlTowerTable, id );
        }

        ///<summary>
        /// Returns a Faction for tableID or null.
        ///</summary>
        ///<param name="id">id of the Faction to return, or null</param>
        public Faction FindFaction( Int32 id )
        {
            return FindTableEntry<Faction>( this.factionsTable, id );
        }

        ///<summary>
        /// Returns a Graphic for tableID or null.
        ///</summary>
        ///<param name="id">id of the Graphic to return, or null</param>
        public Graphic FindGraphic( Int32 id )
        {
            return FindTableEntry<Graphic>( this.graphicsTable, id );
        }

        ///<summary>
        /// Returns a Group for tableID or null.
        ///</summary>
        ///<param name="id">id of the Group to return, or null</param>
        public SelraZo.Product.Group FindGroup( Int32 id )
        {
            return FindTableEntry<SelraZo.Product.Group>( this.groupsTable, id );
        }

        ///<summary>
        /// Returns an Icon for tableID or null.
        ///</summary>
        ///<param name="id">id of the Icon to return, or null</param>
        public Icon FindIcon( Int32 id )
        {
            return FindTableEntry<Icon>( this.iconsTable, id );
        }

        ///<summary>
        /// Returns a name for tableID or null.
        ///</summary>
        ///<param name="id">ID of the name to return, or null</param>
        public String FindName( Int32 id )
        {
            // Once DeleteReferenceTables has run, this returns null for every id, including ids
            // that were found before.
            return FindTableEntry<System.String>( this.namesTable, id );
        }

        ///<summary>
        /// Returns an NpcCorporation for tableID or null.
        ///</summary>
        ///<param name="id">id of the NpcCorporation to return, or null</param>
        public SelraZo.Npc.NpcCorporation FindNpcCorporation( Int32 id )
        {
            return FindTableEntry<SelraZo.Npc.NpcCorporation>( this.npcCorporationsTable, id );
        }

        ///<summary>
        /// Returns a ProductType for tableID or null.
        ///</summary>
        ///<param name="id">id of the ProductType to return, or null</param>
        public SelraZo.Product.ProductType FindProductType( Int32 id )
        {
            return FindTableEntry<SelraZo.Product.ProductType>( this.productTypesTable, id );
        }

        ///<summary>
        /// Returns a Race for tableID or null.
        ///</summary>
        ///<param name="id">id of the Race to return, or null</param>
        public Race FindRace( Int32 id )
        {
            return FindTableEntry<Race>( this.racesTable, id );
        }

        ///<summary>
        /// Returns a Region for tableID or null.
        ///</summary>
        ///<param name="id">id of the Region to return, or null</param>
        public SelraZo.Map.Region FindRegion( Int32 id )
        {
            return FindTableEntry<SelraZo.Map.Region>( this.regionsTable, id );
        }

        ///<summary>
        /// Returns a PlanetSchematic for tableID or null.
        ///</summary>
        ///<param name="id">id of the PlanetSchematic to return, or null</param>
        public SelraZo.Planetary.Schematic FindSchematic( Int32 id )
        {
            return FindTableEntry<SelraZo.Planetary.Schematic>( this.planetSchematicsTable, id );
        }

        ///<summary>
        /// Returns a SolarSystem for tableID or null.
        ///</summary>
        ///<param name="id">id of the SolarSystem to return, or null</param>
        public SelraZo.Map.SolarSystem FindSolarSystem( Int32 id )
        {
            return FindTableEntry<SelraZo.Map.SolarSystem>( this.solarSystemsTable, id );
        }

        ///<summary>
        /// Returns a Station for tableID or null.
        ///</summary>
        ///<param name="id">id of the Station to return, or null</param>
        public SelraZo.SpaceStation.Station FindStation( Int32 id )
        {
            return FindTableEntry<SelraZo.SpaceStation.Station>( this.stationsTable, id );
        }

        /// <summary>
        /// Looks up a Type based on IdType and returns it or null.
        /// </summary>
        private T FindTableEntry<T>( Dictionary<Int32, T> table, Int32 id )
        {
            // TryGetValue already sets obj to default on a miss. The explicit default return keeps
            // the miss path clear and also covers a null table.
            T obj = default( T );

            // The null check is needed because namesTable can be nulled by DeleteReferenceTables.
            // Without it, FindName would throw after loading.
            if( table == null || !table.TryGetValue( id, out obj ) )
            {
                return default( T );
            }
            return obj;
        }

        ///<summary>
        /// Returns a Unit for tableID or null.
        ///</summary>
        ///<param name="id">id of the Unit to return, or null</param>
        public Unit FindUnit( Int32 id )
        {
            return FindTableEntry<Unit>( this.unitsTable, id );
        }

        /// <summary>
        /// Each overload finds the first key whose entry has the same ToString text as the
        /// argument, and returns -1 when there is none. The lookup is a linear scan of the table,
        /// so its cost grows with table size.
        /// </summary>
        public Int32 GetIdForObject( Attribute selraZoObject )
        {
            return GetTableID<Attribute>( attributesTable, selraZoObject );
        }
        /// <summary>
        /// The matching rules are the same as the Attribute overload: first key with equal ToString
        /// text, or -1.
        /// </summary>
        public Int32 GetIdForObject( Attributes.AttributeType selraZoObject )
        {
            return GetTableID<SelraZo.Attributes.AttributeType>( attributeTypesTable, selraZoObject );
        }
        public Int32 GetIdForObject( Faction selraZoObject )
        {
            return GetTableID<Faction>( factionsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Graphic selraZoObject )
        {
            return GetTableID<Graphic>( graphicsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Icon selraZoObject )
        {
            return GetTableID<Icon>( iconsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Map.Celestial selraZoObject )
        {
            return GetTableID<SelraZo.Map.Celestial>( celestialsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Map.Constellation selraZoObject )
        {
            return GetTableID<SelraZo.Map.Constellation>( constellationsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Map.Region selraZoObject )
        {
            return GetTableID<SelraZo.Map.Region>( regionsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Map.SolarSystem selraZoObject )
        {
            return GetTableID<SelraZo.Map.SolarSystem>( solarSystemsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Map.Universe selraZoObject )
        {
            return GetTableID<SelraZo.Map.Universe>( universeTable, selraZoObject );
        }
        /// <summary>
        /// The same matching applies here. An entry with equal ToString text is treated as the same
        /// object, so the returned id may belong to a different object with the same text.
        /// </summary>
        public Int32 GetIdForObject( Npc.Agent selraZoObject )
        {
            return GetTableID<SelraZo.Npc.Agent>( agentsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Npc.NpcCorporation selraZoObject )
        {
            return GetTableID<SelraZo.Npc.NpcCorporation>( npcCorporationsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Npc.NpcCorporationTrades selraZoObject )
        {
            return GetTableID<SelraZo.Npc.NpcCorporationTrades>( npcCorporationTradesTable, selraZoObject );
        }
        public Int32 GetIdForObject( Planetary.Schematic selraZoObject )
        {
            return GetTableID<SelraZo.Planetary.Schematic>( planetSchematicsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Product.Category selraZoObject )
        {
            return GetTableID<SelraZo.Product.Category>( categoriesTable, selraZoObject );
        }
        public Int32 GetIdForObject( Product.Contraband selraZoObject )
        {
            return GetTableID<SelraZo.Product.Contraband>( contrabandsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Product.ControlTower selraZoObject )
        {
            return GetTableID<SelraZo.Product.ControlTower>( controlTowerTable, selraZoObject );
        }
        public Int32 GetIdForObject( Product.Group selraZoObject )
        {
            return GetTableID<SelraZo.Product.Group>( groupsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Product.MarketGroup selraZoObject )
        {
            return GetTableID<SelraZo.Product.MarketGroup>( marketGroupsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Product.ProductType selraZoObject )
        {
            return GetTableID<SelraZo.Product.ProductType>( productTypesTable, selraZoObject );
        }
        public Int32 GetIdForObject( Production.AssemblyLineGroup selraZoObject )
        {
            return GetTableID<SelraZo.Production.AssemblyLineGroup>( assemblyLineGroupsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Production.AssemblyLineType selraZoObject )
        {
            return GetTableID<SelraZo.Production.AssemblyLineType>( assemblyLineTypesTable, selraZoObject );
        }
        public Int32 GetIdForObject( Race selraZoObject )
        {
            return GetTableID<Race>( racesTable, selraZoObject );
        }
        public Int32 GetIdForObject( SpaceStation.Station selraZoObject )
        {
            return GetTableID<SelraZo.SpaceStation.Station>( stationsTable, selraZoObject );
        }
        public Int32 GetIdForObject( Unit selraZoObject )
        {
            return GetTableID<Unit>( unitsTable, selraZoObject );
        }

        ///<summary>
        /// Returns a list of child market-groups of parent.
        ///</summary>
        ///<param name="parent">Parent to search for children.</param>
        public List<Product.MarketGroup> GetMarketGroupChildren( SelraZo.Product.MarketGroup parent )
        {
            // This is a linear pass over all market groups. A null parent returns the groups whose
            // ParentGroup is null.
            List<SelraZo.Product.MarketGroup> children = new List<SelraZo.Product.MarketGroup>();
            foreach (SelraZo.Product.MarketGroup marketGroup in MarketGroups)
            {
                // Market groups are compared with ==, which tests reference identity unless
                // MarketGroup overloads it. Only the exact parent instance from the table matches.
                if (marketGroup.ParentGroup == parent)
                    children.Add(marketGroup);
            }
            // If nothing matches, an empty list is returned, never null.
            return children;
        }

        ///<summary>
        /// Returns a list of child ProductTypes on the market-group.
        ///</summary>
        ///<param name="parent">MarketGroup to list ProductTypes for.</param>
        public List<Product.ProductType> GetMarketGroupProductTypes( SelraZo.Product.MarketGroup parent )
        {
            // This is a linear pass over every product type, so the cost grows with ProductTypes.
            // A null parent returns the types that have no market group.
            List<SelraZo.Product.ProductType> children = new List<SelraZo.Product.ProductType>();
            foreach (SelraZo.Product.ProductType productType in ProductTypes)
            {
                // Product types are compared with ==, as with market groups, so the MarketGroup
                // instance must be the one held in the table.
                if (productType.MarketGroup == parent)
                    children.Add(productType);
            }
            return children;
        }

        /// <summary>
        /// Looks up the key of an object in a table by comparing string representations.
        /// </summary>
        /// <param name="table">Dictionary containing table object.</param>
        /// <param name="selraZoObject">Collection object to search for.</param>
        private Int32 GetTableID<T>( Dictionary<Int32, T> table, T selraZoObject ) where T : class
        {
            // Order follows Dictionary enumeration, so when entries share a string, which key is
            // returned is not defined by this method.
            Int32 objectID;
            foreach( KeyValuePair<Int32, T> obj in table )
            {
                T staticObj = obj.Value;
                // A null selraZoObject or a null value in the table throws NullReferenceException
                // here. A ToString that returns null matches another null ToString.
                if( staticObj.ToString() != selraZoObject.ToString() )
                    continue;

                objectID = obj.Key;
                return objectID;
            }

            // -1 means not found. Callers must check for it before using the result as a key.
            return -1;
        }

        /// <summary>
        /// Flags some areas of data memory that use List structures to fill up to capacity.
        /// </summary>
        public void OptimizeMemory()
        {
            // This trims each Jumps list to its current size to release spare capacity. It should
            // run only after loading, because any later Add makes the list grow again.
            foreach (SelraZo.Map.SolarSystem solarSys in SolarSystems)
            {
                // A solar system with a null Jumps list throws here.
                solarSys.Jumps.Capacity = solarSys.Jumps.Count;
            }
        }

        ///<summary>
        /// Return a string name for this object.
        ///</summary>
        public override String ToString()
        {
            // namesTable is left out of this sum, so the count stays the same after
            // DeleteReferenceTables. For example, 10 units and 5 icons with every other table
            // empty gives "DataCore: 15 elements".
            Int32 count = this.universeTable.Count + this.unitsTable.Count + this.graphicsTable.Count +
                          this.iconsTable.Count + this.contrabandsTable.Count + this.attributesTable.Count +
                          this.categoriesTable.Count + this.groupsTable.Count + this.marketGroupsTable.Count +
                          this.productTypesTable.Count + this.controlTowerTable.Count + this.racesTable.Count +
                          this.factionsTable.Count + this.regionsTable.Count + this.constellationsTable.Count +
                          this.celestialsTable.Count + this.solarSystemsTable.Count + this.stationsTable.Count +
                          this.npcCorporationsTable.Count + this.npcCorporationTradesTable.Count +
                          this.agentsTable.Count + this.assemblyLineTypesTable.Count +
                          this.assemblyLineGroupsTable.Count + this.planetSchematicsTable.Count +
                          this.attributeTypesTable.Count;
            return "DataCore: " + count.ToString("N0") + " elements";
        }

    }
}
