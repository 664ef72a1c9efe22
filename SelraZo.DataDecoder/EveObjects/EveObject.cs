/*
 * Typed tables built from decoded object graphs: DataTableObject finds the rows and converts each
 * one into Data with the subclass's ResolveElement.
 */
using System.Collections.Generic;

namespace SelraZo.DataDecoder.EveObjects
{
    public abstract class EveObject
    {
        internal EveObject(object dataObject)
        {
        }
    }

    public abstract class DataTableObject<T> : EveObject
    {
        T[] data;

        /// <summary>
        /// ResolveElement runs here, before any derived constructor body, so overrides must not
        /// depend on state that body sets. A dataObject that is not a list leaves Data null.
        /// </summary>
        internal DataTableObject(object dataObject) : base(dataObject)
        {
            if (dataObject is List<object>)
            {
                var list1 = (List<object>)dataObject;
                var list2 = (List<object>)list1[1];
                // When the second entry's first item is a row descriptor, each outer entry becomes
                // a row; otherwise the second entry's items are the rows. In both cases an item
                // that is not a list reaches ResolveElement as null.
                if (list2[0] is InternalObjects.BlueDBRowDescriptor)
                {
                    data = new T[list1.Count];
                    for (int i = 0; i < list1.Count; i++)
                        data[i] = ResolveElement(list1[i] as List<object>);
                }
                else
                {
                    data = new T[list2.Count];
                    for (int i = 0; i < list2.Count; i++)
                        data[i] = ResolveElement(list2[i] as List<object>);

                }
            }
        }
        protected abstract T ResolveElement(List<object> element);

        public T[] Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
