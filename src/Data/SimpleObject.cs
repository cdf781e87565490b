/*
 * Defines a data object with a single string Name property, registered with an empty-string
 * default and kept through the base class's GetValue and SetValue; the second constructor serves
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using ObneNix.Data;

namespace ObneNix.Examples.Data
{
    [Serializable]
    public class SimpleObject : DataObjectBase<SimpleObject>
    {
        public readonly PropertyData NameProperty = RegisterProperty("Name", typeof(string), string.Empty);

        public SimpleObject()
        {
        }

        public SimpleObject(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string Name
        {
            get { return GetValue<string>(NameProperty); }
            set { SetValue(NameProperty, value); }
        }
    }
}
