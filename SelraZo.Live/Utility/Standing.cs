/*
 * Holds one standing value toward an entity, with an untyped Entity slot for a resolved object.
 * ToString prints it with one decimal, so type X, name A and value 7 give "[X] A: 7.0".
 */
using System;
using SelraZo.Live;
using SelraZo.Live.Corporation;
using SelraZo.Live.Utility;
using System.ComponentModel;

namespace SelraZo.Live.Utility
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Standing
    {
        public long EntityId { get; set; }
        public string EntityName { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object Entity
        {
            get { return entity; }
            set { entity = value; }
        }


        private object entity;

        public StandingType Type { get; set; }
        public double Value { get; set; }

        public override string ToString()
        {
            return "[" + Type + "] " + EntityName + ": " + Value.ToString("N1");
        }
    }
}
