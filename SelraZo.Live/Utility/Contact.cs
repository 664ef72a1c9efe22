using System;
using System.Collections.Generic;
using System.Xml;
using SelraZo.Live;
using SelraZo.Live.Corporation;
using SelraZo.Product;
using SelraZo.Live.Utility;
using System.ComponentModel;

namespace SelraZo.Live.Utility
{
	/// <summary>
	/// A single contact row; Entity stays null until ResolveCoreContactReferences finds a match.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Contact
	{
		public long ContactID { get; set; }

		// The resolved entity: an Agent, Faction or NpcCorporation.
		public object Entity { get; set; }

		public bool InWatchList { get; set; }

		public string Name { get; set; }

		public double Standing { get; set; }

        public int ContactTypeID { get; set; }
        public ProductType ContactType { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
		{
			// Standing uses default double formatting here, unlike Standing.ToString, which fixes
			// one decimal.
			if (InWatchList)
				return Name + ": " + Standing + " [watched]";
			else
				return Name + ": " + Standing;
        }
	}

    /// <summary>
    /// Base class for feeds that carry contact rowsets; subclasses choose which rowset nodes to
    /// pass in.
    /// </summary>
    public abstract class ContactListApi : AuthenticatedEveApi
    {
        #region Constructors, Destructors
        protected ContactListApi() { }
        #endregion

        #region Other exposed Methods
        /// <summary>
        /// Reads the contact rows of a rowset node into a list.
        /// </summary>
        /// <param name="parent">The rowset node holding the contact rows.</param>
        /// <param name="data">The list the contacts are added to.</param>
        protected void ProcessContactList(XmlNode parent, List<Contact> data)
        {
            // Every child node is read as a row, so the node passed in must be the rowset itself.
            foreach (XmlNode node in parent.ChildNodes)
            {
                Contact entry = new Contact
                {
                    ContactID = ReadXmlInt64(node, "contactID"),
                    Name = ReadXmlString(node, "contactName"),
                    InWatchList = ReadXmlBool(node, "inWatchlist"),
                    Standing = ReadXmlDouble(node, "standing"),
                    ContactTypeID = ReadXmlInt32(node, "contactTypeID")
                };

                data.Add(entry);
            }
        }

        /// <summary>
        /// Store references of the resolved contacts objects.
        /// </summary>
        /// <param name="dataCore">The static data core.</param>
        /// <param name="data">The contacts list to add references to</param>
        public void ResolveCoreContactReferences(DataCore dataCore, List<Contact> data)
        {
            // Lookups run in the order agent, faction, NPC corporation, and later matches
            // overwrite earlier ones, so an ID found in several tables ends up resolved as the
            // last match.
            foreach (Contact entry in data)
            {
                object entity;

                // Look the contactID up as an Agent, Faction or NpcCorporation
                entity = dataCore.FindAgent((int)entry.ContactID);

                if (entity != null)
                {
                    entry.Entity = entity;
                }

                entity = dataCore.FindFaction((int)entry.ContactID);

                if (entity != null)
                {
                    entry.Entity = entity;
                }

                entity = dataCore.FindNpcCorporation((int)entry.ContactID);

                if (entity != null)
                {
                    entry.Entity = entity;
                }
            }
        }
        #endregion
    }
}
