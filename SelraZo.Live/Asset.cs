using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.SpaceStation;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.Live.Map;

namespace SelraZo.Live
{
    /// <summary>
    /// One owned item. A singleton can hold child assets in Contents, which forms a tree of
    /// containers.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Asset
    {
        private ContainerType container;
        /// <summary>
        /// Null means this is not a container; ToString uses this null check to decide on the
        /// "(Container)" suffix.
        /// </summary>
        private List<Asset> contents;
        private bool isSingleton = false;
        private long itemID;
        private ConquerableStation locationConquerableStation;
        private int locationID;
        private SelraZo.Map.SolarSystem locationSolarsystem;
        private SelraZo.SpaceStation.Station locationStation;
        /// <summary>
        /// Starts at 1 so a singleton reads as one item even when no quantity is given.
        /// </summary>
        private long quantity = 1;
        private ProductType type;
        private int typeID;
        private int rawQuantity;

        public override string ToString()
        {
            string type = this.TypeID.ToString();
            if (this.Type != null)
                type = this.Type.Name;

            // Stacks show their count, so 1500 items of a type read as "1,500 Name" (the separator
            // depends on culture). Singletons never show a count.
            if (!this.IsSingleton)
                return this.Quantity.ToString("N0") + " " + type;

            if (this.Contents == null)
                return type;
            else
                return type + " (Container)";
        }

        #region Public Properties
        /// <summary>
        /// Container data from the data core
        /// </summary>
        public ContainerType Container
        {
            get { return this.container; }
            set { this.container = value; }
        }

        /// <summary>
        /// Item contents within this asset (where IsSingleton=true)
        /// </summary>
        public List<Asset> Contents
        {
            get { return this.contents; }
            set { this.contents = value; }
        }

        /// <summary>
        /// Correct volume of the sum of all children taking stacksize and quantity into account
        /// </summary>
        public double ContentsVolume
        {
            get
            {
                // Adds up only direct children, not nested containers. Children with no resolved
                // Type add nothing. Two children of volume 5 and quantity 10 give 100.
                double volume = 0;

                if (this.Contents != null)
                    foreach (Asset child in this.Contents)
                        if (child.Type != null)
                            volume += child.Type.Volume * child.Quantity;

                return volume;
            }
        }

        /// <summary>
        /// Is single
        /// </summary>
        public bool IsSingleton
        {
            get { return this.isSingleton; }
            set { this.isSingleton = value; }
        }

        /// <summary>
        /// Item ID
        /// </summary>
        public long ItemID
        {
            get { return this.itemID; }
            set { this.itemID = value; }
        }

        /// <summary>
        /// Science and industry data for this assets location
        /// </summary>
        [Obsolete("Will be removed in a future version, use LocationStation or LocationSolarsystem or LocationConquerableStation instead")]
        public Station Location
        {
            get { return this.locationStation; }
            set { this.locationStation = value; }
        }

        /// <summary>
        /// Data containing datail how to locate the asset within a conquerable station
        /// </summary>
        public ConquerableStation LocationConquerableStation
        {
            get { return this.locationConquerableStation; }
            set { this.locationConquerableStation = value; }
        }

        /// <summary>
        /// Location ID
        /// </summary>
        public int LocationID
        {
            get { return this.locationID; }
            set { this.locationID = value; }
        }

        /// <summary>
        /// Data structure containing detail data how to locate the asset within a solar system
        /// </summary>
        public SelraZo.Map.SolarSystem LocationSolarsystem
        {
            get { return this.locationSolarsystem; }
            set { this.locationSolarsystem = value; }
        }

        /// <summary>
        /// Data containing datail how to locate the asset within a permanent station structure
        /// </summary>
        public SelraZo.SpaceStation.Station LocationStation
        {
            get { return this.locationStation; }
            set { this.locationStation = value; }
        }

        /// <summary>
        /// The number of items found (always 1 when IsSingleton=true)
        /// </summary>
        public long Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }

        public ProductType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public int TypeID
        {
            get { return this.typeID; }
            set { this.typeID = value; }
        }

        public int RawQuantity
        {
            get { return this.rawQuantity; }
            set { this.rawQuantity = value; }
        }
        #endregion
    }
}
