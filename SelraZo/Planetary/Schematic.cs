using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Planetary
{
    /// <summary>
    /// Instructions for running a factory in a P node
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Schematic
    {
        /// <summary>
        /// How long it takes to process an input batch
        /// </summary>
        public TimeSpan CycleTime;

        /// <summary>
        /// Schematic name
        /// </summary>
        public string Name;

        /// <summary>
        /// Resources to use to produce output
        /// </summary>
        public List<ResourceSet> Input { get; set; }

        /// <summary>
        /// Resources produced each CycleTime
        /// </summary>
        public List<ResourceSet> Output { get; set; }

        /// <summary>
        /// Which production nodes can implement these instructions
        /// </summary>
        public List<ProductType> Pins { get; set; }

        /// <summary>
        /// Creates the three lists so that a new schematic can be added to without null checks. The
        /// setters can still replace them with null. CycleTime starts at TimeSpan.Zero and Name
        /// starts as null.
        /// </summary>
        public Schematic()
        {
            this.Input = new List<ResourceSet>();
            this.Output = new List<ResourceSet>();
            this.Pins = new List<ProductType>();
        }
    }
}
