/*
 * Abstract base whose subclasses report a name and fill their own fields from a decoded argument
 * object.
 */
using System.ComponentModel;

namespace SelraZo.DataDecoder.InternalObjects
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class InternalObject
	{
		public abstract string Name { get; }
		public abstract void Create(object args);
	}
}
