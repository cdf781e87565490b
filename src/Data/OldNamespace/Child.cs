/*
 * Serializable nested item with a single Name string, registered with the default "Child". Parent
 * keeps Child objects in its Children collection, so they travel inside a Parent's object graph.
 */
using System;
using System.Runtime.Serialization;
using ObneNix.Data;

namespace ObneNix.Examples.Data
{
    [Serializable]
    public class Child : DataObjectBase<Child>
    {
        public readonly PropertyData NameProperty = RegisterProperty("Name", typeof(string), "Child");

        public Child()
        {
        }

        public Child(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string Name
        {
            get { return GetValue<string>(NameProperty); }
            set { SetValue(NameProperty, value); }
        }
    }
}
