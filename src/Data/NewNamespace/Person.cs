/*
 * Defines a two-property serializable person that can take over data written by the older plain
 * ISerializable person. The RedirectType attribute points at that old type, and the serialization
 * constructor hands the stream data to the base class. When that base load has not succeeded,
 * GetDataFromSerializationInfo reads the FirstName and LastName entries itself, passing each
 * property's registered default as the fallback.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObneNix.Data;

namespace ObneNix.Examples.Data.NewNamespace
{
    [Serializable]
    [RedirectType("ObneNix.Examples", "ObneNix.Examples.Data.OldNamespace.Person")]
    public class Person : DataObjectBase<Person>
    {
        /// <summary>
        /// string.Empty is registered as the default here. The same value is what the fallback load
        /// passes to SerializationHelper.GetString.
        /// </summary>
        public readonly PropertyData FirstNameProperty = RegisterProperty("FirstName", typeof(string), string.Empty);
        public readonly PropertyData LastNameProperty = RegisterProperty("LastName", typeof(string), string.Empty);

        public Person()
        {
        }

        /// <summary>
        /// Binary deserialization of an ISerializable type calls this constructor signature. It
        /// forwards info and context to the base.
        /// </summary>
        public Person(SerializationInfo info, StreamingContext context)
            : base(info, context)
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

        protected override void GetDataFromSerializationInfo(SerializationInfo info)
        {
            // Data is loaded by "RedirectType" if possible
            if (DeserializationSucceeded)
            {
                // Returning here keeps the fallback reads below from overwriting values the base
                // load already set.
                return;
            }

            // If unable to load "RedirectType", we can still load the data the
            // way we want here
            FirstName = SerializationHelper.GetString(info, "FirstName", FirstNameProperty.GetDefaultValue<string>());
            LastName = SerializationHelper.GetString(info, "LastName", LastNameProperty.GetDefaultValue<string>());
        }
    }
}
