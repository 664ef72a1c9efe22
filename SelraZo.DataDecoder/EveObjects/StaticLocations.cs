/*
 * Maps each decoded row list, by column position, into a StaticLocationsRow that holds a location
 * ID, a name and X, Y, Z coordinates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
    public class StaticLocations : DataTableObject<StaticLocationsRow>
    {
        internal StaticLocations(object dataObject) : base(dataObject) { }

        /// <summary>
        /// Reads columns 0 to 4, so a row with fewer than five entries throws from the list
        /// indexer. The name and coordinates go through the Tool helpers, while the ID uses
        /// Convert.ToInt32, which turns a null entry into 0.
        /// </summary>
        protected override StaticLocationsRow ResolveElement(List<object> element)
        {
            return new StaticLocationsRow
            {
                LocationID = Convert.ToInt32(element[0]),
                LocationName = Tool.GetString(element[1]),
                X = Tool.GetDouble(element[2]),
                Y = Tool.GetDouble(element[3]),
                Z = Tool.GetDouble(element[4]),
            };
        }
    }

    /// <summary>
    /// One row of the static location table.
    /// </summary>
    public struct StaticLocationsRow
    {
        private int locationID;
        private string locationName;
        private double x;
        private double y;
        private double z;

        public int LocationID { get => locationID; set => locationID = value; }

        public string LocationName { get => locationName; set => locationName = value; }

        public double X { get => x; set => x = value; }

        public double Y { get => y; set => y = value; }

        public double Z { get => z; set => z = value; }
    }
}
