/*
 * Holds a planetary recipe's name, cycle time, input and output resource sets, and a list of pin
 * product types. The constructor creates all three lists empty, but each setter stores whatever
 * list it is given, including null.
 */
namespace SelraZo.Planetary {
    using SelraZo.Product;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Schematic {
        private TimeSpan cycleTime;
        private List<ResourceSet> input;
        private string name;
        private List<ResourceSet> output;
        private List<ProductType> pins;

        /// <summary>
        /// Starts every list empty so callers can add at once; cycleTime stays TimeSpan.Zero and
        /// name stays null until set.
        /// </summary>
        public Schematic() {
            this.input = new List<ResourceSet>();
            this.output = new List<ResourceSet>();
            this.pins = new List<ProductType>();
        }

        public TimeSpan CycleTime {
            get => 
                this.cycleTime;
            set => 
                this.cycleTime = value;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so edits made through it change this
        /// schematic.
        /// </summary>
        public List<ResourceSet> Input {
            get => 
                this.input;
            set => 
                this.input = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        public List<ResourceSet> Output {
            get => 
                this.output;
            set => 
                this.output = value;
        }

        public List<ProductType> Pins {
            get => 
                this.pins;
            set => 
                this.pins = value;
        }
    }
}
