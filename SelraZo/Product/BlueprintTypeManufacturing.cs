/*
 * Works out the materials needed to manufacture a blueprint's product. ManufacturingBaseMaterials
 * starts from a copy of the product's own material list. For each manufacturing activity marked
 * for decomposition, it subtracts the materials of the required item, multiplied by that usage's
 * quantity, and drops entries that reach zero or below. ManufacturingAddWaste then scales each
 * quantity by one plus a waste factor. That factor is either given directly or derived from a base
 * factor, a material level and a production efficiency level.
 * ManufacturingBaseMaterialsAtBaseWasteFactor chains the two using the blueprint's WasteFactor.
 */
using System;
using System.Collections.Generic;

namespace SelraZo.Product
{
    public partial class BlueprintType
    {
        /// <summary>
        /// Edits materials in place, reducing each entry by typeCount times the quantity of every
        /// material of type that has the same Type.
        /// </summary>
        private void DecomposeItemForManufacturing(List<ProductMaterial> materials, ProductType type, long typeCount)
        {
            int counter = 0;
            while (counter < materials.Count)
            {
                ProductMaterial material = materials[counter];
                foreach (ProductMaterial typeMaterial in type.Materials)
                {
                    if (material.Type == typeMaterial.Type)
                    {
                        // Example: an entry of 100, against a type needing 10 per unit, falls to
                        // 60 with typeCount 4 and is kept; with typeCount 10 it reaches 0 and is
                        // removed.
                        material.Quantity -= (typeMaterial.Quantity * typeCount);
                    }
                }

                // The index only advances when an entry is kept, because RemoveAt shifts later
                // entries down and the next one now sits at the same index.
                if (material.Quantity <= 0)
                {
                    materials.RemoveAt(counter);
                }
                else
                {
                    materials[counter] = material;
                    counter++;
                }
            }
        }

        /// <summary>
        /// Builds a new list from materialList and sets each quantity to quantity times (1 +
        /// wasteFactor), rounding midpoints away from zero; 250 at 0.1 gives 275, and 5 at 0.1
        /// gives 5.5, which becomes 6.
        /// </summary>
        public List<ProductMaterial> ManufacturingAddWaste(List<ProductMaterial> materialList, double wasteFactor)
        {
            if (materialList == null)
            {
                throw new ArgumentNullException("materialList");
            }

            List<ProductMaterial> returnList = new List<ProductMaterial>(materialList);

            for (int counter = 0; counter < returnList.Count; counter++)
            {
                ProductMaterial material = returnList[counter];
                material.Quantity = (long)Math.Round(material.Quantity*(1 + wasteFactor),MidpointRounding.AwayFromZero);
                returnList[counter] = material;
            }
            return returnList;
        }

        /// <summary>
        /// Assumes production efficiency level 5, whose extra waste term is 0.25 - 0.05*5 = 0.
        /// </summary>
        public List<ProductMaterial> ManufacturingAddWaste(List<ProductMaterial> materialList, double baseWasteFactor, int materialLevel)
        {
            return ManufacturingAddWaste(materialList, baseWasteFactor, materialLevel, 5);
        }

        public List<ProductMaterial> ManufacturingAddWaste(List<ProductMaterial> materialList, double baseWasteFactor, int materialLevel, int productionEfficiencyLevel)
        {
            if (materialList == null)
            {
                throw new ArgumentNullException("materialList");
            }

            // Both range checks run before any list work; materialLevel itself has no range check.
            if ((baseWasteFactor < 0) || (baseWasteFactor > 1))
            {
                throw new ArgumentOutOfRangeException("baseWasteFactor", "must be between 0 and 1");
            }

            if ((productionEfficiencyLevel < 0) || (productionEfficiencyLevel > 5))
            {
                throw new ArgumentOutOfRangeException("productionEfficiencyLevel", "must be between 0 and 5");
            }

            double realWasteFactor;
            // Negative levels multiply waste, so level -2 triples it (1 - -2 = 3); non-negative
            // levels divide it, so base 0.1 at level 4 gives 0.1 / 5 = 0.02.
            if (materialLevel < 0)
            {
                realWasteFactor = baseWasteFactor * (1 - materialLevel);
            }
            else
            {
                realWasteFactor = baseWasteFactor * (1 / (double)(materialLevel+1));
            }

            // The efficiency term adds 0.25 at level 0, falling by 0.05 per level to 0 at level 5.
            // Example: base 0.1, level 0 and efficiency 3 give 0.1 + 0.10 = 0.2, so 100 units
            // become 120.
            return ManufacturingAddWaste(materialList, realWasteFactor + (0.25 - 0.05*productionEfficiencyLevel));
        }

        public override string ToString()
        {
            // Requires Product to be set.
            return Product.Name + " blueprint data";
        }

        /// <summary>
        /// Collects every manufacturing usage whatever its DoDecompose flag; returns an empty list
        /// when Activities is null.
        /// </summary>
        public List<ActivityUsage> ManufacturingAdvancedMaterials
        {
            get
            {
                List<ActivityUsage> returnList = new List<ActivityUsage>();
                if (Activities != null)
                {
                    foreach (ActivityUsage usage in Activities)
                    {
                        if (usage.Activity == Activity.Manufacturing)
                        {
                            returnList.Add(usage);
                        }
                    }
                }
                return returnList;
            }
        }

        /// <summary>
        /// Requires Product to be set; decomposed items are removed from a new list, so the
        /// product's own list is never resized.
        /// </summary>
        public List<ProductMaterial> ManufacturingBaseMaterials
        {
            get
            {
                List<ProductMaterial> returnList = new List<ProductMaterial>();
                if (Product.Materials != null)
                {
                    returnList.AddRange(Product.Materials);
                }

                if (Activities!=null)
                {
                    foreach (ActivityUsage usage in Activities)
                    {
                        if ((usage.Activity == Activity.Manufacturing) && usage.DoDecompose)
                        {
                            DecomposeItemForManufacturing(returnList, usage.RequiredType, usage.Quantity);
                        }
                    }
                }

                return returnList;
            }
        }

        /// <summary>
        /// Applies only the blueprint's flat WasteFactor, not the material-level or efficiency
        /// formula.
        /// </summary>
        public List<ProductMaterial> ManufacturingBaseMaterialsAtBaseWasteFactor
        {
            get
            {
                return ManufacturingAddWaste(ManufacturingBaseMaterials,WasteFactor);
            }
        }
    }
}
