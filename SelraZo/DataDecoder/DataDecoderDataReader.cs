/*
 * Loads game bulk data into the shared Core tables by decoding one cache file for each kind of
 * record. Each Read override passes a fixed file name to InitDataStream. That method finds the
 * file in the configured or fallback directory, decodes it, records the newest object timestamp
 * and builds a typed object from the decoded payload. A null result makes the reader return
 * without adding anything. Rows are then mapped to model objects and added to Core tables under
 * their IDs. Later readers look up objects added by earlier ones (graphics, categories, groups,
 * races, product types), so they only link correctly when called after those readers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SelraZo.DataDecoder {
    public class DataDecoderDataReader : DataReader {
        /// <summary>
        /// Directory that contains the bulk data files
        /// </summary>
        private string dataDirectory;
        /// <summary>
        /// Second directory searched when a file is absent from the primary one; it stays null
        /// unless the three-argument constructor sets it, and its existence is never checked here.
        /// </summary>
        private string fallbackDataDirectory;

        /// <summary>
        /// False only after the core-only constructor, in which case InitDataStream reads from its
        /// built-in default path instead of dataDirectory.
        /// </summary>
        private bool dataDirectorySpecified;

        /// <summary>
        /// With this constructor the built-in default data path is used and there is no fallback
        /// directory.
        /// </summary>
        public DataDecoderDataReader(DataCore core)
            : base(core) {
        }

        public DataDecoderDataReader(DataCore core, string dataDirectory)
            : this(core) {
            // Only the primary directory is validated, so a missing directory fails at
            // construction rather than at the first read.
            if(!Directory.Exists(dataDirectory)) {
                throw new ArgumentException("dataDirectory directory does not exist.");
            }

            this.dataDirectory = dataDirectory;

            this.dataDirectorySpecified = true;
        }

        public DataDecoderDataReader(DataCore core, string dataDirectory, string fallbackDataDirectory)
            : this(core) {
            // The fallback directory is not validated; if it is missing, files absent from the
            // primary directory are simply skipped later.
            if(!Directory.Exists(dataDirectory)) {
                throw new ArgumentException("dataDirectory directory does not exist.");
            }

            this.dataDirectory = dataDirectory;

            this.fallbackDataDirectory = fallbackDataDirectory;

            this.dataDirectorySpecified = true;
        }

        /// <summary>
        /// Starts at DateTime.MinValue and only moves forward, so it holds the newest
        /// DecodedObjectTime among all files decoded so far.
        /// </summary>
        private DateTime lastUpdateTimestamp;

        public DateTime LastUpdateTimestamp {
            get {
                return lastUpdateTimestamp;
            }
        }

        protected override void ReadUnits() {
            // A missing file yields null, and the units table is then left untouched.
            EveObjects.Units units = (EveObjects.Units)this.InitDataStream("ad71.cache");
            if(units==null) return;

            foreach(EveObjects.UnitsRow row in units.Data) {
                Unit unit = new Unit();

                unit.Name = row.UnitName;
                unit.DisplayName = row.DisplayName;
                if(LoadDescriptions) {
                    unit.Description = null;
                }
                Core.unitsTable.Add(row.UnitID, unit);
            }
        }

        protected override void ReadGraphics() {
            EveObjects.BulkGraphics bulkGraphics = (EveObjects.BulkGraphics)this.InitDataStream("c98b.cache");
            if(bulkGraphics == null) return;

            foreach(EveObjects.BulkGraphicsRow row in bulkGraphics.Data) {
                Graphic graphic = new Graphic();

                graphic.Url3D = row.Url3D;
                graphic.UrlWeb = row.UrlWeb;
                if(LoadDescriptions) {
                    graphic.Description = null;
                }
                // Every graphic is marked published and not obsolete; these two flags are not
                // taken from the row.
                graphic.Published = true;
                graphic.Obsolete = false;
                graphic.UrlIcon = row.Icon;
                graphic.UrlSound = row.UrlSound;

                Core.graphicsTable.Add(row.GraphicID, graphic);
            }
        }

        protected override void ReadCategories() {
            EveObjects.Categories categories = (EveObjects.Categories)this.InitDataStream("15a6.cache");
            if(categories == null) return;

            foreach(EveObjects.CategoriesRow row in categories.Data) {
                Product.Category category = new SelraZo.Product.Category();

                category.Name = row.CategoryName;
                if(LoadDescriptions) {
                    category.Description = row.Description;
                }
                // Graphics must already be loaded for this lookup to find anything.
                category.Graphic = Core.FindGraphic(row.GraphicID);

                Core.categoriesTable.Add(row.CategoryID, category);
            }
        }

        protected override void ReadGroups() {
            EveObjects.Groups groups = (EveObjects.Groups)this.InitDataStream("afe1.cache");
            if(groups == null) return;

            foreach(EveObjects.GroupsRow row in groups.Data) {
                Product.Group group = new SelraZo.Product.Group();

                group.AllowManufacture = row.AllowManufacture;
                group.AllowRecycle = row.AllowRecycler;
                group.Anchorable = row.Anchorable;
                group.Anchored = row.Anchored;
                // Depends on categories and graphics having been read before groups.
                group.Category = Core.FindCategory(row.CategoryID);
                if(LoadDescriptions) {
                    group.Description = row.Description;
                }
                group.FittableNonSingleton = row.FittableNonSingleton;
                group.Graphic = Core.FindGraphic(row.GraphicID);
                group.Name = row.GroupName;
                group.UseBasePrice = row.UseBasePrice;

                Core.groupsTable.Add(row.GroupID, group);
            }
        }

        protected override void ReadRaces() {
            EveObjects.Races races = (EveObjects.Races)this.InitDataStream("e383.cache");
            if(races == null) return;

            foreach(EveObjects.RacesRow row in races.Data) {
                Race race = new Race();

                race.Name = row.RaceName;
                race.Description = row.Description;

                Core.racesTable.Add(row.RaceID, race);
            }
        }

        protected override void ReadUniverse() {
        }

        protected override void ReadProductTypes() {
            EveObjects.Bulktypes bulktypes = (EveObjects.Bulktypes)this.InitDataStream("a01a.cache");
            if(bulktypes == null) return;

            foreach(EveObjects.BulktypesRow row in bulktypes.Data) {
                Product.ProductType productType = new SelraZo.Product.ProductType();

                // Group, race and graphic links below need those tables to be filled before
                // product types are read.
                productType.Group = Core.FindGroup(row.GroupID);
                productType.Name = row.TypeName;
                if(LoadDescriptions) {
                    productType.Description = row.Description;
                }
                productType.Radius = row.Radius;
                productType.Mass = row.Mass;
                productType.Volume = row.Volume;
                productType.Capacity = row.Capacity;
                productType.PortionSize = row.PortionSize;
                productType.Race = Core.FindRace(row.RaceID);
                productType.BasePrice = row.BasePrice;
                productType.Published = row.Published;
                productType.Graphic = Core.FindGraphic(row.GraphicID);

                Core.productTypesTable.Add(row.TypeID, productType);
            }
        }

        /// <summary>
        /// Attaches each requirement row to the product type named by its TypeID and creates that
        /// type's Activities list on first use, so types without requirements keep a null list.
        /// </summary>
        protected override void ReadActivityData() {
            EveObjects.RamTypeRequirements ramRequirements = (EveObjects.RamTypeRequirements)this.InitDataStream("9f50.cache");
            if(ramRequirements == null) return;

            foreach(EveObjects.RamTypeRequirementsRow row in ramRequirements.Data) {
                Product.ActivityUsage usage = new Product.ActivityUsage();

                // Narrowing to byte keeps only the low eight bits of the ID, so for example 258
                // becomes 2 before the cast to Product.Activity.
                usage.Activity = (Product.Activity)(byte)row.ActivityID;
                usage.RequiredType = Core.FindProductType(row.RequiredTypeID);
                usage.Quantity = row.Quantity;
                usage.Damage = row.DamagePerJob;

                // Product types must already be loaded, since the requirement is attached to the
                // type found here.
                Product.ProductType product = Core.FindProductType(row.TypeID);
                if(product.Activities == null) {
                    product.Activities = new List<Product.ActivityUsage>();
                }
                product.Activities.Add(usage);
            }
            // This runs only after all rows are added: setting Capacity to Count trims each list's
            // spare storage, so a list grown to capacity 8 that holds 5 usages drops to capacity
            // 5.
            foreach(Product.ProductType pt in Core.ProductTypes) {
                if(pt.Activities != null) {
                    pt.Activities.Capacity = pt.Activities.Count;
                }
            }
        }

        /// <summary>
        /// Unlike the other readers, this one uses the table indexer directly rather than a Find
        /// method, so both the product ID and the blueprint type ID must already be present in
        /// productTypesTable.
        /// </summary>
        protected override void ReadBlueprintTypes() {
            EveObjects.BlueprintTypes blueprintTypes = (EveObjects.BlueprintTypes)this.InitDataStream("2057.cache");
            if(blueprintTypes == null) return;

            foreach(EveObjects.BlueprintTypesRow row in blueprintTypes.Data) {
                Product.BlueprintType blueprintType = new SelraZo.Product.BlueprintType();

                blueprintType.Product = Core.productTypesTable[row.ProductTypeID];
                blueprintType.ProductionTime = row.ProductionTime;
                blueprintType.TechLevel = row.TechLevel;
                blueprintType.ResearchProductivityTime = row.ResearchProductivityTime;
                blueprintType.ResearchMaterialTime = row.ResearchMaterialTime;
                blueprintType.ResearchCopyTime = row.ResearchCopyTime;
                blueprintType.ResearchTechTime = row.ResearchTechTime;
                blueprintType.ProductivityModifier = row.ProductivityModifier;
                blueprintType.MaterialModifier = row.MaterialModifier;
                blueprintType.WasteFactor = row.WasteFactor;
                blueprintType.MaxProductionLimit = row.MaxProductionLimit;

                // The link goes both ways: the blueprint's own product type receives the
                // BlueprintType, and the manufactured product points back to that blueprint
                // product type.
                Product.ProductType blueprintPT = Core.productTypesTable[row.BlueprintTypeID];
                blueprintPT.Blueprint = blueprintType;
                blueprintType.Product.CorrespondingBlueprint = blueprintPT;
            }
        }

        /// <summary>
        /// Returns null when the file exists in neither directory. Otherwise it returns the object
        /// built from element 1 of the decoded list, which the caller casts to the type it expects.
        /// </summary>
        private object InitDataStream(string streamName) {
            string dir;
            // The default path is used only when no directory was passed to a constructor.
            if(dataDirectorySpecified) {
                dir = dataDirectory;
            } else {
                dir = "Z:\\Spiele\\EVE\\EVE\\bulkdata";
            }

            string dataFile = Path.Combine(dir, streamName);
            
            // The fallback is tried only when the primary file is absent, not when decoding it
            // fails.
            if(!File.Exists(dataFile)) {
                if(fallbackDataDirectory == null) {
                    return null;
                }
                dataFile = Path.Combine(fallbackDataDirectory, streamName);
                if(!File.Exists(dataFile)) {
                    return null;
                }
            }
            
            // The file is opened for reading only, and closed even if Decode throws.
            Decoder decoder;
            using(Stream stream = new FileStream(dataFile, FileMode.Open, FileAccess.Read)) {
                decoder = new Decoder(stream);
                decoder.Decode();
                // If an earlier file was stamped 10:00 and this one 09:00, the timestamp stays at
                // 10:00.
                if(decoder.DecodedObjectTime>lastUpdateTimestamp) {
                    lastUpdateTimestamp = decoder.DecodedObjectTime;
                }
                stream.Close();
            }

            // DecodedData must be a list with at least two elements; element 1 holds the payload
            // handed to the object creator.
            List<object>  dec = (List<object>)decoder.DecodedData;

            return InternalObjects.EveObjectCreator.Create(dec[1]);
        }

    }
}
