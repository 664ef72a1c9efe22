/*
 * Fills a cached-object record from a nested list. Slot 0 is itself a list of a file-time stamp
 * and an integer, and slots 2, 3, 4 and 6 give the version, the shared flag, the raw content and
 * the target name. Content is kept as the undecoded object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.DataDecoder.InternalObjects
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ObjectCachingCachedObject : InternalObject
	{
		private DateTime timeStamp;
		private int unknown2;
		private object unknown3;
		private int version;
		private bool shared;
		private object content;
		private bool compressed;
		private string targetObjectName;

		public DateTime TimeStamp => this.timeStamp;

		public int Unknown2 => unknown2;

		public int Version => this.version;

		public bool Shared => this.shared;

		public Object Content => content;

		public string TargetObjectName => this.targetObjectName;

		public override string Name => "objectCaching.CachedObject";

		public override void Create( object args )
		{
			// When args is not a List<object>, l1 is null and the next line throws
			// NullReferenceException. The list also needs at least seven items.
			var l1 = args as List<object>;
			var l2 = ( List<object> )l1[ 0 ];
			timeStamp = Tool.GetDateTime( l2[ 0 ] );
			unknown2 = Convert.ToInt32( l2[ 1 ] );
			unknown3 = l1[ 1 ];
			version = Convert.ToInt32( l1[ 2 ] );
			shared = Convert.ToBoolean( l1[ 3 ] );
			content = l1[ 4 ];
			targetObjectName = Tool.GetString( l1[ 6 ] );
		}
	}
}
