// Stands in for ObneNix.Data.RedirectTypeAttribute of the ObneNix library, which no registry serves.
using System;

namespace ObneNix.Data
{
    /// <summary>
    /// Lets <see cref="DataObjectBase{T}.Load(string, SerializationMode, bool)"/> read data written for another type as this one.
    /// </summary>
    public class RedirectTypeAttribute : Attribute
    {
        #region Constructor
        public RedirectTypeAttribute(string originalAssemblyName, string originalTypeName)
        {
            OriginalAssemblyName = originalAssemblyName;
            OriginalTypeName = originalTypeName;
        }
        #endregion

        #region Properties
        public string OriginalAssemblyName { get; private set; }

        public string OriginalTypeName { get; private set; }
        #endregion
    }
}
