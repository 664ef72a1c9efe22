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
        /// Columns 0 to 4 hold the ID, name and X, Y, Z coordinates, read by position.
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
}
