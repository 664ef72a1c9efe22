/*
 * Pairs an NpcCorporation with a list of product types it trades. The constructor creates an empty
 * list, so ProductType stays non-null unless a caller assigns null. ToString yields the
 * corporation's text, so DataCore.GetIdForObject matches trades by corporation name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Npc
{
	[ System.ComponentModel.TypeConverter( typeof( ExpandableObjectConverter ) ) ]
    [Serializable]
    public class NpcCorporationTrades
	{
        private NpcCorporation corporation;
		private List< Product.ProductType > productType;

        public NpcCorporation Corporation
		{
			get { return corporation; }
			set { corporation = value; }
		}

        public List< Product.ProductType > ProductType
		{
			get { return productType; }
			set { productType = value; }
		}

        public NpcCorporationTrades()
        {
            ProductType = new List< SelraZo.Product.ProductType >();
        }

        public override string ToString()
        {
            // An unset Corporation gives an empty text.
            return Convert.ToString(Corporation);
        }
	}
}
