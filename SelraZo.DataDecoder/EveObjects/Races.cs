using System;
using System.Collections.Generic;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
    /// <summary>
    /// Provides the races data.
    /// </summary>
    public class Races : DataTableObject<RacesRow>
    {
        internal Races(object dataObject) : base(dataObject) { }

        /// <summary>
        /// Column 0 is not read. The fields are taken by position, not in property order: 1 race
        /// ID, 2 data ID, 3 graphic ID, 4 name, 5 description, 6 short description.
        /// </summary>
        protected override RacesRow ResolveElement(List<object> element)
        {
            // Convert.ToInt32 turns null into 0 and Convert.ToString turns null into an empty
            // string, so missing cells become defaults instead of throwing.
            return new RacesRow
            {
                RaceID = Convert.ToInt32(element[1]),
                RaceName = Convert.ToString(element[4]),
                Description = Convert.ToString(element[5]),
                GraphicID = Convert.ToInt32(element[3]),
                ShortDescription = Convert.ToString(element[6]),
                DataID = Convert.ToInt32(element[2])
            };
        }
    }
    /// <summary>
    /// Provides all data for a Races
    /// </summary>
    public struct RacesRow
    {
        int raceID;
        string raceName;
		string description;
		int graphicID;
		string shortDescription;
		int dataID;

		/// <summary>
		/// Gets or sets the key attribute of the object
		/// </summary>
		public int RaceID
		{
			get { return raceID; }
			set { raceID = value; }
		}

		/// <summary>
		/// Gets or sets the textual display name of the object
		/// </summary>
		public string RaceName
		{
			get { return raceName; }
			set { raceName = value; }
		}

		/// <summary>
		/// Gets or sets the Description attribute of the object
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// Gets or sets the GraphicID attribute of the object
		/// </summary>
		public int GraphicID
		{
			get { return graphicID; }
			set { graphicID = value; }
		}

		/// <summary>
		/// Gets or sets the ShortDescription attribute of the object
		/// </summary>
		public string ShortDescription
		{
			get { return shortDescription; }
			set { shortDescription = value; }
		}

		/// <summary>
		/// Gets or sets the DataID attribute of the object
		/// </summary>
		public int DataID
		{
			get { return dataID; }
			set { dataID = value; }
		}
    }
}
