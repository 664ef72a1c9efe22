using System;
using System.ComponentModel;

namespace SelraZo.Product
{
    /// <summary>
    /// Group of product types, part of the product type category hierarchie
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Group
    {
        /// <summary>
        /// Can items of this group be manufactured?
        /// </summary>
        public bool AllowManufacture { get; set; }

        /// <summary>
        ///  Can items in this group be recycled?
        /// </summary>
        public bool AllowRecycle { get; set; }

        /// <summary>
        /// Can items of this group be anchored via the Anchor Object item right-click menu option?
        /// </summary>
        public bool Anchorable { get; set; }

        /// <summary>
        /// Can items of this group be "undocked"?
        /// </summary>
        public bool Anchored { get; set; }

        /// <summary>
        /// Product type category
        /// </summary>
        public Category Category { get; set; }

        /// <summary>
        /// Group description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Is there a maximum of 1 instance of an item belonging to this group that can be fit to a ship?
        /// </summary>
        public bool FittableNonSingleton { get; set; }

        /// <summary>
        /// Default icon for this group
        /// </summary>
        public Icon Icon { get; set; }

        /// <summary>
        /// Friendly group name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Use only the group's inherent base price? 
        /// </summary>
        public bool UseBasePrice { get; set; }

        /// <summary>
        /// Convenience output method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Groups with the same Name give the same text. A null Name returns null.
            return this.Name;
        }
    }
}
