/*
 * Holds a blueprint's product, times, modifiers, tech level, limits, waste factor and activity
 * requirements, and computes manufacturing material lists from them. ManufacturingBaseMaterials
 * copies the product's materials and then subtracts, through DecomposeItemForManufacturing, the
 * materials of each required type marked for decomposition. The ManufacturingAddWaste overloads
 * scale every quantity by a waste factor; the four-argument overload first derives that factor
 * from material and production efficiency levels. Each method builds and returns a new list.
 */
namespace SelraZo.Product {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class BlueprintType {
        private List<ActivityUsage> activities;
        private double materialModifier;
        private int maxProductionLimit;
        private ProductType product;
        private TimeSpan productionTime;
        private double productivityModifier;
        private TimeSpan researchCopyTime;
        private TimeSpan researchMaterialTime;
        private TimeSpan researchProductivityTime;
        private TimeSpan researchTechTime;
        private int techLevel;
        private double wasteFactor;

        /// <summary>
        /// Removes from materials what typeCount units of type already contain, matching entries by
        /// Type. For example, A 100 minus a type material of A 30 with typeCount 2 leaves A 40,
        /// while typeCount 4 gives -20 and drops A. type.Materials must not be null, since foreach
        /// over null throws.
        /// </summary>
        private void DecomposeItemForManufacturing(List<ProductMaterial> materials, ProductType type, long typeCount) {
            int index = 0;
            while (index < materials.Count) {
                ProductMaterial material = materials[index];
                // Every matching entry in type.Materials is subtracted, so duplicate entries for
                // one Type subtract twice.
                foreach (ProductMaterial typeMaterial in type.Materials) {
                    if (material.Type == typeMaterial.Type) {
                        material.Quantity -= typeMaterial.Quantity * typeCount;
                    }
                }
                // A positive remainder is written back and index advances. At zero or below the
                // entry is removed and index stays put, because RemoveAt shifts the next element
                // into that slot.
                if (material.Quantity > 0L) {
                    materials[index] = material;
                    index++;
                } else {
                    materials.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Scales each quantity by 1 plus wasteFactor and rounds half away from zero; for example,
        /// 100 at 0.1 gives 110, and 15 at 0.1 gives 16.5, which rounds to 17. There is no range
        /// check here, so a negative factor shrinks quantities.
        /// </summary>
        public List<ProductMaterial> ManufacturingAddWaste(List<ProductMaterial> materialList, double wasteFactor) {
            if (materialList == null) {
                throw new ArgumentNullException("materialList");
            }
            // Works on a new list, so the caller's list keeps its count and order.
            List<ProductMaterial> materials = new List<ProductMaterial>(materialList);
            for (int index = 0; index < materials.Count; index++) {
                ProductMaterial material = materials[index];
                material.Quantity = (long) Math.Round((double) (material.Quantity * (1.0 + wasteFactor)), MidpointRounding.AwayFromZero);
                materials[index] = material;
            }
            return materials;
        }

        /// <summary>
        /// Same as the four-argument overload with productionEfficiencyLevel 5, the level at which
        /// the efficiency term adds nothing.
        /// </summary>
        public List<ProductMaterial> ManufacturingAddWaste(List<ProductMaterial> materialList, double baseWasteFactor, int materialLevel) => 
            this.ManufacturingAddWaste(materialList, baseWasteFactor, materialLevel, 5);

        /// <summary>
        /// Requires baseWasteFactor in 0 to 1 and productionEfficiencyLevel in 0 to 5, leaves
        /// materialLevel unchecked, and passes the derived factor to the two-argument overload.
        /// </summary>
        public List<ProductMaterial> ManufacturingAddWaste(List<ProductMaterial> materialList, double baseWasteFactor, int materialLevel, int productionEfficiencyLevel) {
            if (materialList == null) {
                throw new ArgumentNullException("materialList");
            }
            if ((baseWasteFactor < 0.0) || (baseWasteFactor > 1.0)) {
                throw new ArgumentOutOfRangeException("baseWasteFactor", "must be between 0 and 1");
            }
            if ((productionEfficiencyLevel < 0) || (productionEfficiencyLevel > 5)) {
                throw new ArgumentOutOfRangeException("productionEfficiencyLevel", "must be between 0 and 5");
            }
            // A non-negative level divides: base 0.1 stays 0.1 at level 0 and becomes 0.02 at
            // level 4. A negative level multiplies: level -1 gives 0.2 and level -3 gives 0.4.
            double wasteFactor = (materialLevel >= 0) ? (baseWasteFactor * (1.0 / ((double) (materialLevel + 1)))) : (baseWasteFactor * (1.0 - ((double) materialLevel)));
            // Adds 0.25 minus 0.05 per efficiency level, so level 5 adds nothing and level 0 adds
            // 0.25; for example, 0.1 at level 3 becomes 0.2 (0.1 + 0.25 - 0.15).
            return this.ManufacturingAddWaste(materialList, (wasteFactor + 0.25) - (0.05 * productionEfficiencyLevel));
        }

        public List<ActivityUsage> Activities {
            get => 
                this.activities;
            set => 
                this.activities = value;
        }

        /// <summary>
        /// Builds a new list of the manufacturing entries on each read; the list is empty, not
        /// null, when Activities is null.
        /// </summary>
        public List<ActivityUsage> ManufacturingAdvancedMaterials {
            get {
                List<ActivityUsage> list = new List<ActivityUsage>();
                if (this.Activities != null) {
                    foreach (ActivityUsage usage in this.Activities) {
                        if (usage.Activity == Activity.Manufacturing) {
                            list.Add(usage);
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Recomputed on every read. Product must be set, because its Materials is read first.
        /// </summary>
        public List<ProductMaterial> ManufacturingBaseMaterials {
            get {
                List<ProductMaterial> materials = new List<ProductMaterial>();
                if (this.Product.Materials != null) {
                    materials.AddRange(this.Product.Materials);
                }
                if (this.Activities != null) {
                    foreach (ActivityUsage usage in this.Activities) {
                        // Only manufacturing entries with DoDecompose subtract, in list order,
                        // each using its own Quantity as the unit count. Once an entry has been
                        // removed, later activities cannot reduce it further.
                        if ((usage.Activity == Activity.Manufacturing) && usage.DoDecompose) {
                            this.DecomposeItemForManufacturing(materials, usage.RequiredType, usage.Quantity);
                        }
                    }
                }
                return materials;
            }
        }

        /// <summary>
        /// Applies WasteFactor directly through the two-argument overload, with no material or
        /// efficiency level adjustment and no range check.
        /// </summary>
        public List<ProductMaterial> ManufacturingBaseMaterialsAtBaseWasteFactor =>
            this.ManufacturingAddWaste(this.ManufacturingBaseMaterials, this.WasteFactor);

        public double MaterialModifier {
            get => 
                this.materialModifier;
            set => 
                this.materialModifier = value;
        }

        public int MaxProductionLimit {
            get => 
                this.maxProductionLimit;
            set => 
                this.maxProductionLimit = value;
        }

        public ProductType Product {
            get => 
                this.product;
            set => 
                this.product = value;
        }

        public TimeSpan ProductionTime {
            get => 
                this.productionTime;
            set => 
                this.productionTime = value;
        }

        public double ProductivityModifier {
            get => 
                this.productivityModifier;
            set => 
                this.productivityModifier = value;
        }

        public TimeSpan ResearchCopyTime {
            get => 
                this.researchCopyTime;
            set => 
                this.researchCopyTime = value;
        }

        public TimeSpan ResearchMaterialTime {
            get => 
                this.researchMaterialTime;
            set => 
                this.researchMaterialTime = value;
        }

        public TimeSpan ResearchProductivityTime {
            get => 
                this.researchProductivityTime;
            set => 
                this.researchProductivityTime = value;
        }

        public TimeSpan ResearchTechTime {
            get => 
                this.researchTechTime;
            set => 
                this.researchTechTime = value;
        }

        public int TechLevel {
            get => 
                this.techLevel;
            set => 
                this.techLevel = value;
        }

        public double WasteFactor {
            get => 
                this.wasteFactor;
            set => 
                this.wasteFactor = value;
        }

        /// <summary>
        /// Reads Product.Name, so Product must be set.
        /// </summary>
        public override string ToString() => 
            (this.Product.Name + " blueprint data");
    }
}
