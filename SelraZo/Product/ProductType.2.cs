/*
 * The central item record. It carries physical figures, a base price, its Group, MarketGroup,
 * MetaGroup, Race, graphic and icon, a list of attribute values, and the materials it is made
 * from. BlueprintType reads Materials both as its starting material list and when decomposing
 * required types, so this list drives the blueprint's material math. Blueprint holds BlueprintType
 * data, while CorrespondingBlueprint and MetaParentType are further ProductType links.
 */
namespace SelraZo.Product {
    using SelraZo.Attributes;
    using SelraZo.Map;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProductType {
        /// <summary>
        /// No constructor creates lists, so Attributes and Materials are null until assigned.
        /// </summary>
        private List<AttributeValue> attributes;
        private double basePrice;
        /// <summary>
        /// Blueprint and Product can point at each other, so the object graph may hold cycles; code
        /// that walks it recursively must allow for this.
        /// </summary>
        private BlueprintType blueprint;
        private double capacity;
        private ProductType correspondingBlueprint;
        private string description;
        private Graphic graphic;
        private Group group;
        private Icon icon;
        private MarketGroup marketGroup;
        private double mass;
        /// <summary>
        /// BlueprintType.ManufacturingBaseMaterials reads this list as its starting materials and
        /// skips it when null. Its decomposition step iterates it without a null check, so a
        /// decomposed type needs a non-null list.
        /// </summary>
        private List<ProductMaterial> materials;
        private MetaGroup metaGroup;
        private ProductType metaParentType;
        private string name;
        private double portionSize;
        private bool published;
        private Race race;
        private double radius;
        private double volume;

        public List<AttributeValue> Attributes {
            get => 
                this.attributes;
            set => 
                this.attributes = value;
        }

        public double BasePrice {
            get => 
                this.basePrice;
            set => 
                this.basePrice = value;
        }

        public BlueprintType Blueprint {
            get => 
                this.blueprint;
            set => 
                this.blueprint = value;
        }

        public double Capacity {
            get => 
                this.capacity;
            set => 
                this.capacity = value;
        }

        public ProductType CorrespondingBlueprint {
            get => 
                this.correspondingBlueprint;
            set => 
                this.correspondingBlueprint = value;
        }

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
        }

        public Graphic Graphic {
            get => 
                this.graphic;
            set => 
                this.graphic = value;
        }

        public Group Group {
            get => 
                this.group;
            set => 
                this.group = value;
        }

        public Icon Icon {
            get => 
                this.icon;
            set => 
                this.icon = value;
        }

        public MarketGroup MarketGroup {
            get => 
                this.marketGroup;
            set => 
                this.marketGroup = value;
        }

        public double Mass {
            get => 
                this.mass;
            set => 
                this.mass = value;
        }

        public List<ProductMaterial> Materials {
            get => 
                this.materials;
            set => 
                this.materials = value;
        }

        public MetaGroup MetaGroup {
            get => 
                this.metaGroup;
            set => 
                this.metaGroup = value;
        }

        public ProductType MetaParentType {
            get => 
                this.metaParentType;
            set => 
                this.metaParentType = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        public double PortionSize {
            get => 
                this.portionSize;
            set => 
                this.portionSize = value;
        }

        public bool Published {
            get => 
                this.published;
            set => 
                this.published = value;
        }

        public Race Race {
            get => 
                this.race;
            set => 
                this.race = value;
        }

        public double Radius {
            get => 
                this.radius;
            set => 
                this.radius = value;
        }

        public double Volume {
            get => 
                this.volume;
            set => 
                this.volume = value;
        }

        /// <summary>
        /// Reads the field directly and returns null when no name is set.
        /// </summary>
        public override string ToString() => 
            this.name;
    }
}
