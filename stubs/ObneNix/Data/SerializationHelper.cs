// Stands in for ObneNix.Data.SerializationHelper of the ObneNix library, which no registry serves.
using System.Runtime.Serialization;

namespace ObneNix.Data
{
    public static class SerializationHelper
    {
        /// <summary>
        /// Returns the string stored under <paramref name="name"/>, or <paramref name="defaultValue"/> when there is none.
        /// </summary>
        public static string GetString(SerializationInfo info, string name, string defaultValue)
        {
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == name)
                {
                    return entry.Value as string;
                }
            }

            return defaultValue;
        }
    }
}
