/*
 * A serializable record of an NPC agent: its corporation, division, station, solar system, level,
 * quality, type and research fields. Every member is a plain settable property with no checks.
 * Consistency between them, such as whether the station belongs to the solar system, is left to
 * whatever code fills them in.
 */
namespace SelraZo.Npc {
    using SelraZo.Map;
    using SelraZo.Product;
    using SelraZo.SpaceStation;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Agent {
        private NpcCorporation corporation;
        private Division division;
        private int level;
        private string name;
        private int quality;
        /// <summary>
        /// Starts null, because no constructor creates a list, so ResearchFields returns null until
        /// one is assigned.
        /// </summary>
        private IList<ProductType> researchFields;
        private SolarSystem solarSystem;
        private Station station;
        private AgentType type;

        public NpcCorporation Corporation {
            get => 
                this.corporation;
            set => 
                this.corporation = value;
        }

        public Division Division {
            get => 
                this.division;
            set => 
                this.division = value;
        }

        public int Level {
            get => 
                this.level;
            set => 
                this.level = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        public int Quality {
            get => 
                this.quality;
            set => 
                this.quality = value;
        }

        /// <summary>
        /// Edited through a designer editor named by type string and resolved only at design time.
        /// </summary>
        [Editor("SelraZo.Design.ProductTypeCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public IList<ProductType> ResearchFields {
            get => 
                this.researchFields;
            set => 
                this.researchFields = value;
        }

        public SolarSystem SolarSystem {
            get => 
                this.solarSystem;
            set => 
                this.solarSystem = value;
        }

        public Station Station {
            get => 
                this.station;
            set => 
                this.station = value;
        }

        public AgentType Type {
            get => 
                this.type;
            set => 
                this.type = value;
        }

        /// <summary>
        /// Combines name, division, level and quality; for example, name A, division D, level 3 and
        /// quality 20 give "A (D L3 Q20)". A null Name becomes empty text in the concatenation.
        /// </summary>
        public override string ToString() => 
            ((this.Name + " (" + this.Division + " L" + this.Level + " Q" + this.Quality + ")"));
    }
}
