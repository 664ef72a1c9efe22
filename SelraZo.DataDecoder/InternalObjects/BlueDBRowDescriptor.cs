using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.DataDecoder.InternalObjects
{
	/// <summary>
	/// Describes the columns of the rows that follow a row header.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class BlueDBRowDescriptor : InternalObject
	{
		private List<object> columns;

		public List<object> Columns => columns;

		public override string Name => "blue.DBRowDescriptor";

		/// <summary>
		/// Keeps the decoded column list as it is.
		/// </summary>
		public override void Create( object args )
		{
			columns = args as List<object>;
		}
	}
}
