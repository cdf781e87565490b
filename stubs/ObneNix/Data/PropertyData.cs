// Stands in for ObneNix.Data.PropertyData of the ObneNix library, which no registry serves.
using System;

namespace ObneNix.Data
{
    /// <summary>
    /// A property registered by <see cref="DataObjectBase{T}.RegisterProperty"/>.
    /// </summary>
    public class PropertyData
    {
        #region Constructor
        public PropertyData(string name, Type type, object defaultValue)
        {
            Name = name;
            Type = type;
            DefaultValue = defaultValue;
        }
        #endregion

        #region Properties
        public string Name { get; private set; }

        public Type Type { get; private set; }

        public object DefaultValue { get; private set; }
        #endregion

        #region Methods
        public TValue GetDefaultValue<TValue>()
        {
            return (TValue)DefaultValue;
        }
        #endregion
    }
}
