/*
 * Plain ISerializable person that writes and reads FirstName and LastName under exactly those
 * entry names. The new Person reads the same names in its fallback path, so the keys must stay in
 * step.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ObneNix.Examples.Data.OldNamespace
{
    [Serializable]
    public class Person : ISerializable
    {
        /// <summary>
        /// Gives new instances non-empty values for the compatibility demo to save.
        /// </summary>
        public Person()
        {
            FirstName = "John";
            LastName = "Smith";
        }

        public Person(SerializationInfo info, StreamingContext context)
        {
            FirstName = (string)info.GetValue("FirstName", typeof(string));
            LastName = (string)info.GetValue("LastName", typeof(string));
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("FirstName", FirstName);
            info.AddValue("LastName", LastName);
        }
    }
}
