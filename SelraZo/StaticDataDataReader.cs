/*
 * Loads static game reference data from dollar-separated CSV entries inside a zip archive into the
 * tables of the DataCore. Each read override opens one entry with InitDataStream, calls ReadEntry
 * once per line to fill currentLine, converts columns with ReadID, ReadDouble, ReadSingle,
 * ReadBool, ReadString or ReadTime, builds objects and adds them to a Core table keyed by an id
 * column, then closes the entry with DeInitDataStream. Entries come from the archive in the data
 * directory passed to the constructor, or from an embedded archive when that is absent or lacks
 * the entry. Most reads resolve references through tables filled by earlier reads, so the calling
 * order matters, and faction links to solar systems and corporations are held back until Finish.
 */
#region Using Directives

using System;
using Ionic.Zip;
using System.IO;
using System.Reflection;
using System.Globalization;

using SelraZo.Map;
using SelraZo.Npc;
using SelraZo.Product;
using SelraZo.Production;
using SelraZo.Planetary;
using SelraZo.SpaceStation;
using SelraZo.Attributes;
using System.Collections.Generic;

#endregion

namespace SelraZo
{

    /// <summary>
    /// The DataReader created static data sql files from CCP
    /// </summary>
    public class StaticDataDataReader : DataReader
    {

        #region Fields (14) 

        // Zip File
        private const string DataFileName = "SelraZo.Data.zip";

        // Embedded file name if the ZIP-Archive couldn't be found in the given dirctory
        private const string FallbackDataFileName = "SelraZo.Data.Core.zip";

		/// <summary>
		/// Fields of the line most recently read by ReadEntry, already split and trimmed; every
		/// Read helper indexes into it, so it is only meaningful between a successful ReadEntry and
		/// the next one.
		/// </summary>
		private string[] currentLine;
		/// <summary>
		/// Directory holding the external archive; only set by the two-argument constructor after
		/// the archive file was found there.
		/// </summary>
		private string dataDirectory;
		/// <summary>
		/// True only when the two-argument constructor accepted a directory; InitDataStream opens
		/// the external archive only in that case.
		/// </summary>
		private bool dataDirectorySpecified;
        /// <summary>
        /// Faction to corporation id pairs collected in ReadFactions and resolved in Finish, after
        /// the corporation table exists.
        /// </summary>
        private Dictionary<Faction, int> factionCorporation;
		/// <summary>
		/// Faction to militia corporation id pairs, resolved in Finish the same way as
		/// factionCorporation.
		/// </summary>
		private Dictionary<Faction, int> factionMilitiaCorporation;
		/// <summary>
		/// Faction to solar system id pairs, resolved in Finish once solar systems are loaded.
		/// </summary>
		private Dictionary<Faction, int> factionSolarSystem;
        /// <summary>
        /// Embedded archive, opened on first need and then kept open and reused for every later
        /// entry that the external archive cannot supply.
        /// </summary>
        private ZipFile fallbackZip;
		/// <summary>
		/// Reader over the currently open zip entry; InitDataStream replaces it and
		/// DeInitDataStream closes it, so each open must be paired with a close before the next
		/// entry.
		/// </summary>
		private StreamReader reader;
		/// <summary>
		/// Fixed number format so parsing does not depend on the machine culture: a value such as
		/// 1,234.5 parses as one thousand two hundred thirty-four and a half.
		/// </summary>
		private NumberFormatInfo readInfo;
		/// <summary>
		/// Column separator of the CSV entries.
		/// </summary>
		private char splitChar = '$';
        /// <summary>
        /// Characters removed from both ends of each field, so a field written as "Foo" with quotes
        /// or padding becomes Foo.
        /// </summary>
        private char[] trimChars = new char[] { ' ', '\"' };
		/// <summary>
		/// External archive, opened lazily on the first InitDataStream call and then kept for all
		/// later entries.
		/// </summary>
		private ZipFile zip;

        #endregion Fields 

        #region Constructors (2) 

		/// <summary>
		/// Without a directory, every entry is taken from the embedded archive.
		/// </summary>
		public StaticDataDataReader(DataCore core) : base(core)
		{
			// Both constructors end up here, so readInfo is always set before any parsing.
			readInfo = new NumberFormatInfo();
			readInfo.NumberDecimalSeparator = ".";
			readInfo.NumberGroupSeparator = ",";
		}

		/// <summary>
		/// Accepts a directory only if the archive file exists there, failing early with
		/// ArgumentException instead of on the first read; the archive itself is opened lazily.
		/// </summary>
		public StaticDataDataReader(DataCore core, string _dataDirectory) : this(core)
		{
			string tryWithoutPath = Path.Combine(_dataDirectory, DataFileName);
			if (!File.Exists(tryWithoutPath))
			{
				throw new ArgumentException(String.Format("Data file {0} not found.", tryWithoutPath));
			}
			else
			{
				dataDirectory = _dataDirectory;
				dataDirectorySpecified = true;
			}
		}

        #endregion Constructors 

        #region Methods (39) 

		/// <summary>
		/// "Shuts" the streamreader
		/// </summary>
		private void DeInitDataStream()
        {
            // Closes the reader and then the zip entry stream it wraps, releasing the entry before
            // the next InitDataStream call.
            Stream zippedStream = reader.BaseStream;
            reader.Close();
            zippedStream.Close();
        }

        /// <summary>
        /// Runs after the tables are filled and turns the ids stored by ReadFactions into object
        /// references; a missing id yields whatever the Core lookup returns for it.
        /// </summary>
        protected override void Finish()
        {
			// Solar systems are read after factions, since systems and constellations take their
			// faction from the faction table, so this link can only be made now.
			foreach (KeyValuePair<Faction, int> factionSolarSystemPair in factionSolarSystem)
			{
				factionSolarSystemPair.Key.SolarSystem = Core.FindSolarSystem(factionSolarSystemPair.Value);
			}

			// Corporations refer back to factions when read, so the faction-to-corporation link is
			// resolved here rather than in ReadFactions.
			foreach (KeyValuePair<Faction, int> factionCorporationPair in factionCorporation)
			{
				factionCorporationPair.Key.Corporation = Core.FindNpcCorporation(factionCorporationPair.Value);
			}

			foreach (KeyValuePair<Faction, int> factionMilitiaCorporationPair in factionMilitiaCorporation)
			{
				factionMilitiaCorporationPair.Key.MilitiaCorporation = Core.FindNpcCorporation(factionMilitiaCorporationPair.Value);
			}
        }

		/// <summary>
		/// Init the datastream - its either a file from the directory or a embedded resource (zip files)
		/// </summary>
		/// <param name="fileName">csv-inside-zip file name</param>
		private void InitDataStream(string fileName)
        {
            // try to open the zip file from the directory
			if (dataDirectorySpecified && zip == null)
			{
				// Opened once and cached in zip; later calls reuse the open archive.
				zip = ZipFile.Read(Path.Combine(dataDirectory, DataFileName));
			}

            // if a zip file is opened from the directory, get file handle from zip
			Stream zippedStream;

			// Stays null when no directory was given, which sends the lookup to the embedded
			// archive.
			ZipEntry zipEntry = null;
			if (zip != null)
				zipEntry = zip[fileName];

            // Lookup is per entry, so an external archive that lacks some entries is completed
            // from the embedded one.
            if (zipEntry == null)
            {
                // if file not found in the directory zip or no directory given, check for the fallback
                if (fallbackZip == null)
                {
                    // Embedded resource stream, read into fallbackZip the first time any entry is
                    // missing externally.
                    Stream embeddedZipStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(FallbackDataFileName);
                    fallbackZip = ZipFile.Read(embeddedZipStream);
                }

                zipEntry = fallbackZip[fileName];

                if (zipEntry == null)
                {
                    // Entry absent from both archives; the read that asked for it cannot proceed.
                    throw new Exception("SelraZo data file could be located neither embedded nor externally: " + fileName);
                }

                zippedStream = zipEntry.OpenReader();

            }
            else
            {
                zippedStream = zipEntry.OpenReader();
            }

            // Wraps the entry stream so ReadEntry can read it line by line; the caller must call
            // DeInitDataStream afterwards.
            reader = new StreamReader(zippedStream);
        }

        /// <summary>
        /// Attaches activity requirements to blueprint data; each row adds one requirement to the
        /// blueprint on the type in column 0.
        /// </summary>
        protected override void ReadActivityData()
        {
            InitDataStream("ramTypeRequirements.csv");
            while (ReadEntry())
            {
                // Column 0 is the blueprint's own type; rows for types without blueprint data are
                // skipped, so blueprints must be read first.
                ProductType blueprintTypeType = Core.FindProductType(ReadID(0));
                // Rows for types missing from the product table are dropped as well.
                if (blueprintTypeType != null && blueprintTypeType.Blueprint != null)
                {
                    // The list is created on the first requirement for a blueprint, so blueprints
                    // without rows keep a null Activities list.
                    if (blueprintTypeType.Blueprint.Activities == null)
                    {
                        blueprintTypeType.Blueprint.Activities = new List<ActivityUsage>();
                    }
                    // Numeric columns are parsed as double and then cast, so a value written as
                    // 1.0 still becomes activity 1 and quantity 1.
                    blueprintTypeType.Blueprint.Activities.Add(new ActivityUsage
                    {
                        Activity = (Product.Activity)(Byte)ReadDouble(1),
                        RequiredType = Core.FindProductType(ReadID(2)),
                        Quantity = (long)ReadDouble(3),
                        Damage = ReadDouble(4),
                        DoDecompose = ReadBool(5)
                    });
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Builds one Agent per row, keyed by the id in column 0, which also serves as the key into
        /// the name table.
        /// </summary>
        protected override void ReadAgents()
        {
            InitDataStream("agtAgents.csv");
            while (ReadEntry())
            {
                // Names, corporations and stations must be loaded first for these lookups to
                // resolve.
                Agent agent = new Agent
                {
                    Name = Core.FindName(ReadID(0)),
                    Division = (Division)(Byte)ReadDouble(1),
                    Corporation = Core.FindNpcCorporation(ReadID(2)),
                    Station = Core.FindStation(ReadID(3)),
                    Level = (int)ReadDouble(4),
                    Quality = (int)ReadDouble(5),
                    Type = (AgentType)(Byte)ReadDouble(6)
                };
                // Column 3 is tried as a station first; when no station matches, the same id is
                // used as a solar system id.
                if (agent.Station == null)
                {
                    agent.SolarSystem = Core.FindSolarSystem(ReadID(3));
                }
                else
                {
                    // An agent in a station takes the station's solar system.
                    agent.SolarSystem = agent.Station.SolarSystem;
                }
                // Dictionary Add throws on a duplicate id, so each agent id must appear once.
                Core.agentsTable.Add(ReadID(0), agent);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads assembly line types keyed by column 0; the description column is read only when
        /// LoadDescriptions is set.
        /// </summary>
        protected override void ReadAssemblyLineTypes()
        {
            InitDataStream("ramAssemblyLineTypes.csv");
            while (ReadEntry())
            {
                AssemblyLineType assemblyLineType = new AssemblyLineType
                {
                    Name = ReadString(1),
                };

                if (LoadDescriptions)
                {
                    assemblyLineType.Description = ReadString(2);
                }

                assemblyLineType.BaseTimeMultiplier = ReadDouble(3);
                assemblyLineType.BaseMaterialMultiplier = ReadDouble(4);
                assemblyLineType.BaseCostMultiplier = ReadDouble(5);
                assemblyLineType.Volume = ReadDouble(6);
                // The activity is parsed as double and narrowed to a byte before the enum cast.
                assemblyLineType.Activity = (Product.Activity)(Byte)ReadDouble(7);
                assemblyLineType.MinimumCostPerHour = ReadDouble(8);
                Core.assemblyLineTypesTable.Add(ReadID(0), assemblyLineType);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads character attributes keyed by column 0; icons must be loaded first for the icon
        /// lookup to resolve.
        /// </summary>
        protected override void ReadAttributes()
        {
            InitDataStream("chrAttributes.csv");
            while (ReadEntry())
            {
                Attribute attribute = new Attribute
                {
                    Name = ReadString(1),
                };

                if (LoadDescriptions)
                {
                    attribute.Description = ReadString(2);
                }

                attribute.Icon = Core.FindIcon(ReadID(3));
                attribute.ShortDescription = ReadString(4);
                attribute.Notes = ReadString(5);
                Core.attributesTable.Add(ReadID(0), attribute);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Two passes: first the attribute type definitions, then the per-type values, which need
        /// both the attribute types and the product types already loaded.
        /// </summary>
        protected override void ReadAttributeTypes()
        {
            InitDataStream("dgmAttributeTypes.csv");
            while (ReadEntry())
            {
                AttributeType attributeType = new AttributeType
                {
                    Name = ReadString(1),
                };

                if (LoadDescriptions)
                {
                    attributeType.Description = ReadString(2);
                }

                attributeType.Icon = Core.FindIcon(ReadID(3));
                attributeType.DefaultValue = ReadDouble(4);
                attributeType.Published = ReadBool(5);
                attributeType.DisplayName = ReadString(6);
                attributeType.Unit = Core.FindUnit(ReadID(7));
                attributeType.IsStackable = ReadBool(8);
                attributeType.IsHighGood = ReadBool(9);
                // Category goes through a double parse and a byte cast, so a value above 255 wraps
                // around.
                attributeType.Category = (AttributeCategory)(Byte)ReadDouble(10);
                Core.attributeTypesTable.Add(ReadID(0), attributeType);
            }
            DeInitDataStream();
            // Second pass over the per-type values; rows for types not in the product table are
            // skipped.
            InitDataStream("dgmTypeAttributes.csv");
            while (ReadEntry())
            {
                ProductType type = Core.FindProductType(ReadID(0));
                if (type != null)
                {
                    // Column 2 is used unless it is zero or empty, in which case column 3 is used:
                    // a row with 0 and 2.5 stores 2.5, one with 7 and 2.5 stores 7.
                    double valueToUse = ReadDouble(2);
                    if (valueToUse == 0)
                    {
                        valueToUse = ReadDouble(3);
                    }

                    if (type.Attributes == null)
                    {
                        // Starting capacity of 4 for each type's list; the lists are trimmed to
                        // size after the pass.
                        type.Attributes = new List<AttributeValue>(4);
                    }
                    type.Attributes.Add(new AttributeValue(Core.FindAttributeType(ReadID(1)), valueToUse));
                }
            }
            // Shrinks every list to its final count so no spare slots stay allocated for the
            // lifetime of the data.
            foreach (ProductType productType in Core.ProductTypes)
            {
                if (productType.Attributes != null)
                {
                    productType.Attributes.Capacity = productType.Attributes.Count;
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Builds blueprint data from each row and attaches it to the blueprint's own product type
        /// in column 0; the product it builds is in column 2.
        /// </summary>
        protected override void ReadBlueprintTypes()
        {
            InitDataStream("invBlueprintTypes.csv");
            while (ReadEntry())
            {
                // The time columns are seconds converted by ReadTime, so 3600 becomes one hour and
                // an empty column becomes zero.
                BlueprintType blueprintType = new BlueprintType
                {
                    Product = Core.FindProductType(ReadID(2)),

                    ProductionTime = ReadTime(3),
                    TechLevel = (int)ReadDouble(4),
                    ResearchProductivityTime = ReadTime(5),
                    ResearchMaterialTime = ReadTime(6),
                    ResearchCopyTime = ReadTime(7),
                    ResearchTechTime = ReadTime(8),
                    DuplicatingTime = ReadTime(9),
                    ReverseEngineeringTime = ReadTime(10),
                    InventionTime = ReadTime(11),
                    ProductivityModifier = ReadDouble(12),
                    MaterialModifier = ReadDouble(13),
                    WasteFactor = ReadDouble(14) / 100,
                    MaxProductionLimit = (int)ReadDouble(15),
                };
                // Rows whose blueprint type is not in the product table are parsed but dropped.
                if (Core.FindProductType(ReadID(0)) != null)
                {
                    // The indexer cannot fail here because the check above found the id.
                    ProductType blueprintTypeType = Core.productTypesTable[ReadID(0)];
                    blueprintTypeType.Blueprint = blueprintType;
                    // Sets the reverse link so a product can find its blueprint type; blueprints
                    // with an unresolved product get no reverse link.
                    if (blueprintType.Product != null)
                    {
                        blueprintType.Product.CorrespondingBlueprint = blueprintTypeType;
                    }
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Any value other than 1 or True, including an empty field or lowercase true, reads as
        /// false.
        /// </summary>
        private bool ReadBool(int index)
        {
            string data = currentLine[index];

            // possible values for boolean values in csv:
            if (data == "1") return true;
            if (data == "0") return false;
            if (data == "True") return true; // just in case
            
            return false;
        }

        /// <summary>
        /// Reads item categories keyed by column 0; groups depend on this table being filled first.
        /// </summary>
        protected override void ReadCategories()
        {
            InitDataStream("invCategories.csv");
            while (ReadEntry())
            {
                Category category = new Category
                {
                    Name = ReadString(1),
                };
                if (LoadDescriptions)
                {
                    category.Description = ReadString(2);
                }
                category.Icon = Core.FindIcon(ReadID(3));
                Core.categoriesTable.Add(ReadID(0), category);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Builds one celestial per row, choosing the subclass from the value in column 2; any
        /// value not listed gives a plain Celestial.
        /// </summary>
        protected override void ReadCelestials()
        {
            InitDataStream("mapDenormalize.csv");
            while (ReadEntry())
            {
                Celestial celestial;

                // Example: a row with 7 in column 2 builds a Planet whose Star is the celestial
                // with the id in column 6.
                switch (ReadID(2))
                {
                    case 6:
                        celestial = new Star();
                        break;
                    case 7:
                        // The parent must already be in the celestial table and of the cast type;
                        // rows are read in file order, so a parent listed later is not found.
                        celestial = new Planet { Star = (Star)Core.FindCelestial(ReadID(6)) };
                        break;
                    case 8:
                        celestial = new Moon { Planet = (Planet)Core.FindCelestial(ReadID(6)) };
                        break;
                    case 9:
                        celestial = new AsteroidField { Planet = (Planet)Core.FindCelestial(ReadID(6)) };
                        break;
                    case 10:
                        celestial = new Stargate();
                        break;
                    case 995:
                        celestial = new EveGate();
                        break;
                    default:
                        celestial = new Celestial();
                        break;
                }
                celestial.Type = Core.FindProductType(ReadID(1));
                celestial.SolarSystem = Core.FindSolarSystem(ReadID(3));
                // Columns 7 to 9 form the location; column 10 the radius and column 11 the name.
                celestial.Location = new Coordinate(ReadSingle(7), ReadSingle(8), ReadSingle(9));
                celestial.Radius = ReadDouble(10);
                celestial.Name = ReadString(11);
                // Stored under column 0; later statistics rows look celestials up by this id.
                Core.celestialsTable.Add(ReadID(0), celestial);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Fills statistics only for celestials that are natural objects; other or unknown ids are
        /// skipped.
        /// </summary>
        protected override void ReadCelestialStatistics()
        {
            InitDataStream("mapCelestialStatistics.csv");
            while (ReadEntry())
            {
                NaturalObjectCelestial celestial = Core.FindCelestial(ReadID(0)) as NaturalObjectCelestial;
                if (celestial != null)
                {
                    // Statistics is copied out, filled and assigned back at the end, so the
                    // assignment is what stores the values if the type is a struct.
                    NaturalObjectCelestial.CelestialStatistics statistics = celestial.Statistics;
                    statistics.Temperature = ReadDouble(1);
                    statistics.Luminosity = ReadDouble(3);
                    statistics.Age = ReadDouble(4);
                    statistics.Life = ReadDouble(5);
                    statistics.OrbitRadius = ReadDouble(6);
                    statistics.Eccentricity = ReadDouble(7);
                    statistics.MassDust = ReadDouble(8);
                    statistics.MassGas = ReadDouble(9);
                    statistics.Fragmented = ReadBool(10);
                    statistics.Density = ReadDouble(11);
                    statistics.SurfaceGravity = ReadDouble(12);
                    statistics.EscapeVelocity = ReadDouble(13);
                    statistics.OrbitPeriod = ReadDouble(14);
                    statistics.RotationRate = ReadDouble(15);
                    statistics.Locked = ReadBool(16);
                    statistics.Pressure = ReadDouble(17);
                    statistics.Radius = ReadDouble(18);
                    celestial.Statistics = statistics;
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads constellations keyed by column 1; column 0 is the owning region, so regions must
        /// be read first.
        /// </summary>
        protected override void ReadConstellations()
        {
            InitDataStream("mapConstellations.csv");
            while (ReadEntry())
            {
                Constellation constellation = new Constellation
                {
                    Region = Core.FindRegion(ReadID(0)),
                    Name = ReadString(2),
                    Location = new Coordinate(ReadSingle(3), ReadSingle(4), ReadSingle(5)),
                    Area = new Area(ReadSingle(6), ReadSingle(8), ReadSingle(10), ReadSingle(7), ReadSingle(9), ReadSingle(11)),
                    Faction = Core.FindFaction(ReadID(12)),
                    Radius = ReadSingle(13),
                };
                // A constellation without its own faction inherits the region's faction.
                if (constellation.Faction == null && constellation.Region != null)
                {
                    constellation.Faction = constellation.Region.Faction;
                }
                Core.constellationsTable.Add(ReadID(1), constellation);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Contraband rows are keyed by a running counter starting at 0 since no column is used as
        /// the key, so keys follow file order.
        /// </summary>
        protected override void ReadContraband()
        {
            InitDataStream("invContrabandTypes.csv");
            int id = 0;
            while (ReadEntry())
            {
                Contraband contraband = new Contraband
                {
                    Faction = Core.FindFaction(ReadID(0)),
                    Product = Core.FindProductType(ReadID(1)),
                    StandingLoss = ReadDouble(2),
                    ConfiscateFromMinSecurity = ReadDouble(3),
                    FineByValue = ReadDouble(4),
                    AttackFromMinSecurity = ReadDouble(5),
                };
                Core.contrabandsTable.Add(id++, contraband);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Groups resource rows by control tower: the first row for a tower id in column 0 creates
        /// its ControlTower, and every row appends one resource to it.
        /// </summary>
        protected override void ReadControlTowerResources()
        {
            InitDataStream("invControlTowerResources.csv");
            while (ReadEntry())
            {
                ControlTowerResource controlTowerResource = new ControlTowerResource
                {
                    ControlTower = Core.FindProductType(ReadID(0)),
                    RequiredResource = Core.FindProductType(ReadID(1)),
                    Purpose = (ControlTowerResourcePurpose)(Byte)ReadID(2),
                    Quantity = ReadID(3),
                    MinSecurityLevel = ReadDouble(4),
                    Faction = Core.FindFaction(ReadID(5))
                };
                // Looked up again after the insert so the same path serves both new and existing
                // towers.
                if (Core.FindControlTower(ReadID(0)) == null)
                {
                    Core.controlTowerTable.Add(ReadID(0), new ControlTower(controlTowerResource.ControlTower));
                }
                Core.FindControlTower(ReadID(0)).ResourcesNeeded.Add(controlTowerResource);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Empty fields read as 0; otherwise parsing is culture-independent through readInfo and
        /// throws FormatException on text that is not a number.
        /// </summary>
        private double ReadDouble(int index)
        {
            string data = currentLine[index];
            if (data.Length == 0)
            {
                return 0;
            }

            return double.Parse(data, readInfo);
        }

		/// <summary>
		/// Read the next line and split it into the current fields.
		/// </summary>
		private bool ReadEntry()
		{
			// Import the data
			string line = reader.ReadLine();
			// cancel if there is no line to read
			if ((line == null) || (line == string.Empty))
				return false;


			// Split and trim mean a line such as 12$ "Foo" yields the fields 12 and Foo; a field
			// containing the separator character is split apart.
			currentLine = line.Split(splitChar);
			for (int i = 0; i < currentLine.Length; i++)
			{
				currentLine[i] = currentLine[i].Trim(trimChars);
			}
			return true;
		}

        /// <summary>
        /// The three pending-link dictionaries are recreated on every call, so Finish only resolves
        /// factions from the latest read.
        /// </summary>
        protected override void ReadFactions()
        {
            factionSolarSystem = new Dictionary<Faction, int>();
            factionCorporation = new Dictionary<Faction, int>();
            factionMilitiaCorporation = new Dictionary<Faction, int>();
            InitDataStream("chrFactions.csv");
            while (ReadEntry())
            {
                Faction faction = new Faction
                {
                    Name = ReadString(1),
                };

                if (LoadDescriptions)
                {
                    faction.Description = ReadString(2);
                }
                faction.Race = Core.FindRace(ReadID(3));
                // Column 4 and columns 5 and 9 are stored as raw ids because solar systems and
                // corporations are not loaded yet; Finish turns them into references.
                factionSolarSystem.Add(faction, ReadID(4));
                factionCorporation.Add(faction, ReadID(5));
                faction.SizeFactor = (int)ReadDouble(6);
                faction.StationCount = (int)ReadDouble(7);
                faction.StationSystemCount = (int)ReadDouble(8);
                factionMilitiaCorporation.Add(faction, ReadID(9));
                faction.Icon = Core.FindIcon(ReadID(10));
                // Core.factionsTable is keyed by column 0; Add throws on a duplicate id.
                Core.factionsTable.Add(ReadID(0), faction);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads graphics keyed by column 0; product types look graphics up, so this must run
        /// before them.
        /// </summary>
        protected override void ReadGraphics()
        {
            InitDataStream("eveGraphics.csv");
            while (ReadEntry())
            {
                Graphic graphic = new Graphic
                {
                    FileName = ReadString(1),
                };

                if (LoadDescriptions)
                {
                    graphic.Description = ReadString(2);
                }

                graphic.Obsolete = ReadBool(3);
                Core.graphicsTable.Add(ReadID(0), graphic);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads item groups keyed by column 0.
        /// </summary>
        protected override void ReadGroups()
        {
            InitDataStream("invGroups.csv");
            while (ReadEntry())
            {
                Group group = new Group
                {
                    Category = Core.categoriesTable[ReadID(1)],
                    Name = ReadString(2),
                };

                if (LoadDescriptions)
                {
                    group.Description = ReadString(3);
                }
                group.Icon = Core.FindIcon(ReadID(4));
                group.UseBasePrice = ReadBool(5);
                group.AllowManufacture = ReadBool(6);
                group.AllowRecycle = ReadBool(7);
                group.Anchored = ReadBool(8);
                group.Anchorable = ReadBool(9);
                group.FittableNonSingleton = ReadBool(10);
                Core.groupsTable.Add(ReadID(0), group);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads icons keyed by column 0; most other reads resolve icon ids through this table, so
        /// it must run early.
        /// </summary>
        protected override void ReadIcons()
        {
            InitDataStream("eveIcons.csv");
            while (ReadEntry())
            {
                Icon icon = new Icon
                {
                    IconFile = ReadString(1),
                };

                if (LoadDescriptions)
                {
                    icon.Description = ReadString(2);
                }
                Core.iconsTable.Add(ReadID(0), icon);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Empty fields return int.MinValue, which callers compare against to detect a missing id;
        /// non-empty fields must be plain integers.
        /// </summary>
        private int ReadID(int index)
        {
            string data = currentLine[index];
            if (data.Length == 0)
            {
                return int.MinValue;
            }

            return int.Parse(data, readInfo);
        }

        /// <summary>
        /// Parents are resolved after all rows are read, because a parent group may appear later in
        /// the file than its children.
        /// </summary>
        protected override void ReadMarketGroups()
        {
            InitDataStream("invMarketGroups.csv");
            Dictionary<MarketGroup, int> tempParents = new Dictionary<MarketGroup, int>();
            while (ReadEntry())
            {
                MarketGroup marketGroup = new MarketGroup();
                // The raw parent id is kept per group; an empty parent column gives int.MinValue.
                tempParents.Add(marketGroup, ReadID(1));
                marketGroup.Name = ReadString(2);
                
                if (LoadDescriptions)
                {
                    marketGroup.Description = ReadString(3);
                }
                marketGroup.Icon = Core.FindIcon(ReadID(4));
                marketGroup.HasTypes = ReadBool(5);
                Core.marketGroupsTable.Add(ReadID(0), marketGroup);
            }
            foreach (MarketGroup key in tempParents.Keys)
            {
                // Top-level groups have int.MinValue here and keep a null ParentGroup; any other
                // id must exist in the table or the indexer throws.
                if (tempParents[key] != int.MinValue)
                {
                    key.ParentGroup = Core.marketGroupsTable[tempParents[key]];
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Fills the id-to-name table that agents and NPC corporations use for their names, so it
        /// must run before them.
        /// </summary>
        protected override void ReadNames()
        {
			InitDataStream("invNames.csv");


			while (ReadEntry())
            {
                Core.namesTable.Add(ReadID(0), ReadString(1));
            }
			// finish
            DeInitDataStream();
        }

        /// <summary>
        /// Reads NPC corporations keyed by column 0; the name comes from the name table using the
        /// same id.
        /// </summary>
        protected override void ReadNpcCorporations()
        {
            InitDataStream("crpNPCCorporations.csv");
            while (ReadEntry())
            {
                NpcCorporation npcCorp = new NpcCorporation
                {
                    Name = Core.FindName(ReadID(0)),
                };
                // Size is coded by one letter; any other value, including an empty field, leaves
                // Size at its default.
                switch (ReadString(1))
                {
                    case "H":
                        npcCorp.Size = NpcCorporationSize.Huge;
                        break;
                    case "L":
                        npcCorp.Size = NpcCorporationSize.Large;
                        break;
                    case "M":
                        npcCorp.Size = NpcCorporationSize.Medium;
                        break;
                    case "S":
                        npcCorp.Size = NpcCorporationSize.Small;
                        break;
                    case "T":
                        npcCorp.Size = NpcCorporationSize.Tiny;
                        break;
                }
                npcCorp.SolarSystem = Core.FindSolarSystem(ReadID(3));
                // Factions must already be loaded for column 22 to resolve.
                npcCorp.Faction = Core.FindFaction(ReadID(22));
                npcCorp.SizeFactor = ReadDouble(23);
                npcCorp.StationCount = (int)ReadDouble(24);
                npcCorp.StationSystemCount = (int)ReadDouble(25);
                if (LoadDescriptions)
                {
                    npcCorp.Description = ReadString(26);
                }
                npcCorp.Icon = Core.FindIcon(ReadID(27));
                Core.npcCorporationsTable.Add(ReadID(0), npcCorp);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Groups traded product types by corporation: the first row for a corporation id creates
        /// its entry and later rows append to it.
        /// </summary>
        protected override void ReadNpcCorporationTrades()
        {
            InitDataStream("crpNPCCorporationTrades.csv");
            while (ReadEntry())
            {
                if (Core.npcCorporationTradesTable.ContainsKey(ReadID(0)))
                {
                    Core.npcCorporationTradesTable[ReadID(0)].ProductType.Add(Core.FindProductType(ReadID(1)));
                }
                else
                {
                    NpcCorporationTrades trades = new NpcCorporationTrades
                    {
                        Corporation = Core.npcCorporationsTable[ReadID(0)]
                    };
                    trades.ProductType.Add(Core.FindProductType(ReadID(1)));
                    Core.npcCorporationTradesTable.Add(ReadID(0), trades);
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Three passes: schematics from the first entry, then pins and input or output materials
        /// attached to them from the next two.
        /// </summary>
        protected override void ReadPlanetSchematics()
        {
            InitDataStream("planetSchematics.csv");
            while (ReadEntry())
            {
                Schematic schematic = new Schematic
                {
                    Name = ReadString(1),
                    CycleTime = TimeSpan.FromSeconds(ReadDouble(2)),
                };
                Core.planetSchematicsTable.Add(ReadID(0), schematic);
            }
            DeInitDataStream();
            InitDataStream("planetSchematicsPinMap.csv");
            while (ReadEntry())
            {
                Schematic schematic = Core.FindSchematic(ReadID(0));
                // Pin and type map rows for unknown schematic ids are skipped.
                if (schematic != null)
                {
                    schematic.Pins.Add(Core.FindProductType(ReadID(1)));
                }
            }
            DeInitDataStream();
            InitDataStream("planetSchematicsTypeMap.csv");
            while (ReadEntry())
            {
                Schematic schematic = Core.FindSchematic(ReadID(0));
                if (schematic != null)
                {
                    // Column 3 decides the list: 1 or True adds the material to Input, anything
                    // else to Output.
                    bool isInput = ReadBool(3);
                    ResourceSet resourceset = new ResourceSet(Core.FindProductType(ReadID(1)),(int)ReadDouble(2));
                    if (isInput)
                    {
                        schematic.Input.Add(resourceset);
                    }
                    else
                    {
                        schematic.Output.Add(resourceset);
                    }
                }
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Three passes over related entries: product types, then their materials, then meta data;
        /// the materials and meta passes use indexers, so every id they name must exist.
        /// </summary>
        protected override void ReadProductTypes()
        {
            InitDataStream("invTypes.csv");
            while (ReadEntry())
            {
                ProductType productType = new ProductType
                {
                    Group = Core.FindGroup(ReadID(1)),
                    Name = ReadString(2),
                };

                if (LoadDescriptions)
                {
                    productType.Description = ReadString(3);
                }

                productType.Mass = ReadDouble(4);
                productType.Volume = ReadDouble(5);
                productType.Capacity = ReadDouble(6);
                productType.PortionSize = ReadDouble(7);
                // Races, graphics, icons and groups must be loaded before this pass for these
                // lookups to resolve.
                productType.Race = Core.FindRace(ReadID(8));
                productType.BasePrice = ReadDouble(9);
                productType.Published = ReadBool(10);
                productType.FactionID = ReadID(13);
                productType.Graphic = Core.FindGraphic(ReadID(14));
                productType.Radius = ReadDouble(16);
                // Checked on the raw text because an empty market group column would make ReadID
                // return int.MinValue, which the indexer would not find.
                if (ReadString(11).Length > 0)
                {
                    productType.MarketGroup = Core.marketGroupsTable[ReadID(11)];
                }
                productType.Icon = Core.FindIcon(ReadID(15));
                Core.productTypesTable.Add(ReadID(0), productType);
            }
            DeInitDataStream();
            InitDataStream("invTypeMaterials.csv");
            while (ReadEntry())
            {
                // Each row adds one material of the type in column 1 to the type in column 0.
                ProductMaterial material = new ProductMaterial
                {
                    Type = Core.productTypesTable[ReadID(1)],
                    Quantity = (long)ReadDouble(2)
                };
                ProductType typeToAddTo = Core.productTypesTable[ReadID(0)];
                if (typeToAddTo.Materials == null)
                {
                    typeToAddTo.Materials = new List<ProductMaterial>();
                }
                typeToAddTo.Materials.Add(material);
            }
            // Trims each material list to its final count once all rows are added.
            foreach (ProductType type in Core.ProductTypes)
            {
                if (type.Materials != null)
                {
                    type.Materials.Capacity = type.Materials.Count;
                }
            }
            DeInitDataStream();
            InitDataStream("invMetaTypes.csv");
            while (ReadEntry())
            {
                // Column 0 is the variant type and column 1 its parent; both must exist or the
                // indexer throws.
                ProductType metaTypeToUpdate = Core.productTypesTable[ReadID(0)];
                metaTypeToUpdate.MetaParentType = Core.productTypesTable[ReadID(1)];
                metaTypeToUpdate.MetaGroup = (MetaGroup)(Byte)ReadDouble(2);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads races keyed by column 0; the description is read here regardless of
        /// LoadDescriptions.
        /// </summary>
        protected override void ReadRaces()
        {
            InitDataStream("chrRaces.csv");
            while (ReadEntry())
            {
                Race race = new Race
                {
                    Name = ReadString(1),
                    Description = ReadString(2),
                    Icon = Core.FindIcon(ReadID(3)),
                    ShortDescription = ReadString(4),
                };
                Core.racesTable.Add(ReadID(0), race);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Reads regions keyed by column 0; Area takes columns 5, 7, 9, 6, 8 and 10 in that
        /// interleaved order.
        /// </summary>
        protected override void ReadRegions()
        {
            InitDataStream("mapRegions.csv");
            while (ReadEntry())
            {
                Region region = new Region
                {
                    Name = ReadString(1),
                    Location = new Coordinate(ReadSingle(2), ReadSingle(3), ReadSingle(4)),
                    Area = new Area(ReadSingle(5), ReadSingle(7), ReadSingle(9), ReadSingle(6), ReadSingle(8), ReadSingle(10)),
                    Faction = Core.FindFaction(ReadID(11)),
                    Radius = ReadSingle(12),
                };
                Core.regionsTable.Add(ReadID(0), region);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Adds research fields to agents already loaded by ReadAgents; the result of FindAgent is
        /// used directly, so each agent id must resolve.
        /// </summary>
        protected override void ReadResearchAgents()
        {
            InitDataStream("agtResearchAgents.csv");
            while (ReadEntry())
            {
                Agent agent = Core.FindAgent(ReadID(0));
                if (agent.ResearchFields == null)
                {
                    agent.ResearchFields = new List<ProductType>();
                }
                agent.ResearchFields.Add(Core.FindProductType(ReadID(1)));
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Same rules as ReadDouble with single precision: empty gives 0, otherwise a
        /// culture-independent parse.
        /// </summary>
        private float ReadSingle(int index)
        {
            string data = currentLine[index];
            if (data.Length == 0)
            {
                return 0;
            }

            return float.Parse(data, readInfo);
        }

        /// <summary>
        /// Reads solar systems keyed by column 2, with the constellation from column 1 looked up by
        /// indexer, so constellations must be loaded first.
        /// </summary>
        protected override void ReadSolarSystems()
        {
            InitDataStream("mapSolarSystems.csv");
            while (ReadEntry())
            {
                SolarSystem system = new SolarSystem
                {
                    Constellation = Core.constellationsTable[ReadID(1)],
                    Name = ReadString(3),
                    Location = new Coordinate(ReadSingle(4), ReadSingle(5), ReadSingle(6)),
                    Area = new Area(ReadSingle(7), ReadSingle(9), ReadSingle(11), ReadSingle(8), ReadSingle(10), ReadSingle(12)),
                    Security = (float)ReadDouble(21),
                };
                // Faction is looked up only when column 22 is not 0; an empty column gives
                // int.MinValue and goes to the lookup.
                int faction = ReadID(22);
                if (faction != 0)
                {
                    system.Faction = Core.FindFaction(faction);
                }
                system.Radius = ReadSingle(23);
                // Fallback chain when the system has no faction of its own: the constellation's
                // faction, then the region's.
                if (system.Faction == null && system.Constellation != null)
                {
                    system.Faction = system.Constellation.Faction;
                }
                if (system.Faction == null && system.Region != null)
                {
                    system.Faction = system.Region.Faction;
                }
                Core.solarSystemsTable.Add(ReadID(2), system);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Each row adds a one-way link from the system in column 2 to the one in column 3; both
        /// must exist or the indexer throws.
        /// </summary>
        protected override void ReadSolarSystemsJumps()
        {
            InitDataStream("mapSolarSystemJumps.csv");
            while (ReadEntry())
            {
                SolarSystem system = Core.solarSystemsTable[ReadID(2)];
                if (system.Jumps == null)
                {
                    system.Jumps = new List<SolarSystem>();
                }
                system.Jumps.Add(Core.solarSystemsTable[ReadID(3)]);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Two passes: first sums service values per operation, then builds stations whose services
        /// come from their operation.
        /// </summary>
        protected override void ReadStations()
        {
            InitDataStream("staOperationServices.csv");
            Dictionary<int, long> stationOperationServices = new Dictionary<int, long>();
            while (ReadEntry())
            {
                long services;
                // TryGetValue leaves services at 0 for a new operation, so the sum starts from
                // zero: rows 5 with 1 and 5 with 4 give operation 5 the value 5.
                stationOperationServices.TryGetValue(ReadID(0), out services);
                stationOperationServices[ReadID(0)] = services + ReadID(1);
            }
            DeInitDataStream();
            InitDataStream("staStations.csv");
            while (ReadEntry())
            {
                Station station = new Station
                {
                    Services = (StationServices)(int)stationOperationServices[ReadID(5)],
                    StationType = Core.FindProductType(ReadID(6)),
                    NpcCorporation = Core.FindNpcCorporation(ReadID(7)),
                    SolarSystem = Core.FindSolarSystem(ReadID(8)),
                    Name = ReadString(11),
                    Location = new Coordinate(ReadSingle(12), ReadSingle(13), ReadSingle(14)),
                    ReprocessingEfficiency = (float)ReadDouble(15),
                    ReprocessingStationsTake = (float)ReadDouble(16),
                };
                Core.stationsTable.Add(ReadID(0), station);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Returns the trimmed field as is, with no parsing; empty fields stay empty strings.
        /// </summary>
        private string ReadString(int index)
        {
            return currentLine[index];
        }

        /// <summary>
        /// Reads a number of seconds, so an empty field yields TimeSpan.Zero.
        /// </summary>
        private TimeSpan ReadTime(int index)
        {
            return TimeSpan.FromSeconds(ReadDouble(index));
        }

        /// <summary>
        /// Reads units keyed by column 0; attribute types look units up, so this must run before
        /// them.
        /// </summary>
        protected override void ReadUnits()
        {
            InitDataStream("eveUnits.csv");
            while (ReadEntry())
            {
                Unit unit = new Unit
                {
                    Name = ReadString(1),
                    DisplayName = ReadString(2)
                };

                if (LoadDescriptions)
                {
                    unit.Description = ReadString(3);
                }
                Core.unitsTable.Add(ReadID(0), unit);
            }
            DeInitDataStream();
        }

        /// <summary>
        /// Each universe row collects the already loaded regions whose area lies inside its own, so
        /// regions must be read first.
        /// </summary>
        protected override void ReadUniverse()
        {
            InitDataStream("mapUniverse.csv");
            while (ReadEntry())
            {
                Universe universe = new Universe
                {
                    Name = ReadString(1),
                    Location = new Coordinate(ReadSingle(2), ReadSingle(3), ReadSingle(4)),
                    Area = new Area(ReadSingle(5), ReadSingle(7), ReadSingle(9), ReadSingle(6), ReadSingle(8), ReadSingle(10)),
                    Radius = ReadSingle(11),
                };
                foreach (Region region in Core.Regions)
                {
                    // Containment is tested on whole areas, so a region partly outside the
                    // universe area is not added.
                    if (universe.Area.Contains(region.Area))
                    {
                        universe.Regions.Add(region);
                    }
                }
                Core.universeTable.Add(ReadID(0), universe);
            }
            DeInitDataStream();
        }

        #endregion Methods 
    }
}
