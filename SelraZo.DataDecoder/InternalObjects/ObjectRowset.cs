/*
 * Holds a rowset's header and data lists, which callers assign through the setters, and reports
 * the name "Rowset".
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.DataDecoder.InternalObjects
{
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ObjectRowset : InternalObject
	{
		private List<object> header;
		private List<object> data;

		public List<object> Header
		{
			get { return header; }
			set { header = value; }
		}

		public List<object> Data
		{
			get { return data; }
			set { data = value; }
		}

		public override string Name => "Rowset";

		public override void Create( object args )
		{
		}
	}
}
