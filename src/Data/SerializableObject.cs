/*
 * Defines a data object with two string properties, first and last name, each registered with an
 * empty-string default and read and written through the base class's GetValue and SetValue; the
 * second constructor lets the serializers rebuild it.
 */
using System;
using System.Runtime.Serialization;
using ObneNix.Data;

namespace ObneNix.Examples.Data
{
    [Serializable]
    public class SerializableObject : DataObjectBase<SerializableObject>
    {
        public readonly PropertyData FirstNameProperty = RegisterProperty("FirstName", typeof(string), string.Empty);
        public readonly PropertyData LastNameProperty = RegisterProperty("LastName", typeof(string), string.Empty);

        public SerializableObject()
        {
        }

        /// <summary>
        /// This has the constructor signature that ISerializable expects; it adds nothing and
        /// leaves all reading to the base.
        /// </summary>
        public SerializableObject(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string FirstName
        {
            get { return GetValue<string>(FirstNameProperty); }
            set { SetValue(FirstNameProperty, value); }
        }

        public string LastName
        {
            get { return GetValue<string>(LastNameProperty); }
            set { SetValue(LastNameProperty, value); }
        }
    }
}
