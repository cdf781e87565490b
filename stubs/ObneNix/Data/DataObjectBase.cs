// Stands in for ObneNix.Data.DataObjectBase<T> of the ObneNix library, which no registry serves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ObneNix.Data
{
    /// <summary>
    /// Base class for data objects: holds the values of the registered properties, validates, edits and (de)serializes them.
    /// </summary>
    /// <typeparam name="T">The class that derives from this one.</typeparam>
    [Serializable]
    public abstract class DataObjectBase<T> : INotifyPropertyChanged, IDataErrorInfo, IEditableObject, ISerializable
        where T : DataObjectBase<T>
    {
        #region Fields
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Dictionary<string, string> _fieldErrors = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _fieldWarnings = new Dictionary<string, string>();
        private readonly List<string> _businessRuleErrors = new List<string>();
        private Dictionary<string, object> _editState;
        #endregion

        #region Constructors
        protected DataObjectBase()
        {
            foreach (var property in GetProperties())
            {
                _values[property.Name] = property.DefaultValue;
            }
        }

        protected DataObjectBase(SerializationInfo info, StreamingContext context)
            : this()
        {
            var stored = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                stored[entry.Name] = entry.Value;
            }

            DeserializationSucceeded = true;
            foreach (var property in GetProperties())
            {
                object value;
                if (stored.TryGetValue(property.Name, out value))
                {
                    _values[property.Name] = value;
                }
                else
                {
                    DeserializationSucceeded = false;
                }
            }

            GetDataFromSerializationInfo(info);
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Gets whether the deserialization constructor found every property.
        /// </summary>
        protected bool DeserializationSucceeded { get; private set; }

        /// <summary>
        /// Gets whether the last <see cref="Validate"/> found a field error or a business rule error.
        /// </summary>
        public bool HasErrors
        {
            get { return _fieldErrors.Count > 0 || _businessRuleErrors.Count > 0; }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                Validate();

                string message;
                if (_fieldErrors.TryGetValue(columnName, out message) || _fieldWarnings.TryGetValue(columnName, out message))
                {
                    return message;
                }

                return string.Empty;
            }
        }

        string IDataErrorInfo.Error
        {
            get
            {
                Validate();
                return string.Join(Environment.NewLine, _businessRuleErrors);
            }
        }
        #endregion

        #region Methods
        protected static PropertyData RegisterProperty(string name, Type type, object defaultValue)
        {
            return new PropertyData(name, type, defaultValue);
        }

        protected TValue GetValue<TValue>(PropertyData property)
        {
            return (TValue)_values[property.Name];
        }

        protected void SetValue(PropertyData property, object value)
        {
            _values[property.Name] = value;
            OnPropertyChanged(property.Name);
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IEnumerable<PropertyData> GetProperties()
        {
            return GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(field => field.FieldType == typeof(PropertyData))
                .Select(field => (PropertyData)field.GetValue(this));
        }
        #endregion

        #region Validation
        /// <summary>
        /// Forgets what was found before, then validates the fields and the business rules.
        /// </summary>
        public void Validate()
        {
            _fieldErrors.Clear();
            _fieldWarnings.Clear();
            _businessRuleErrors.Clear();

            ValidateFields();
            ValidateBusinessRules();
        }

        protected virtual void ValidateFields()
        {
        }

        protected virtual void ValidateBusinessRules()
        {
        }

        protected void SetFieldError(PropertyData property, string message)
        {
            _fieldErrors[property.Name] = message;
        }

        protected void SetFieldWarning(PropertyData property, string message)
        {
            _fieldWarnings[property.Name] = message;
        }

        protected void SetBusinessRuleError(string message)
        {
            _businessRuleErrors.Add(message);
        }
        #endregion

        #region IEditableObject
        public void BeginEdit()
        {
            _editState = new Dictionary<string, object>(_values);
        }

        public void CancelEdit()
        {
            if (_editState == null)
            {
                return;
            }

            foreach (var pair in _editState)
            {
                _values[pair.Key] = pair.Value;
                OnPropertyChanged(pair.Key);
            }

            _editState = null;
        }

        public void EndEdit()
        {
            _editState = null;
        }
        #endregion

        #region Serialization
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (var property in GetProperties())
            {
                info.AddValue(property.Name, _values[property.Name], property.Type);
            }
        }

        /// <summary>
        /// Called by the deserialization constructor, so that a class can read what the base could not.
        /// </summary>
        protected virtual void GetDataFromSerializationInfo(SerializationInfo info)
        {
        }

        public void Save(string fileName, SerializationMode mode)
        {
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                CreateFormatter(mode).Serialize(stream, this);
            }
        }

        public static T Load(string fileName, SerializationMode mode)
        {
            return Load(fileName, mode, false);
        }

        /// <summary>
        /// Reads a <typeparamref name="T"/> from the file; returns null when the file can't be read as one.
        /// </summary>
        public static T Load(string fileName, SerializationMode mode, bool enableRedirects)
        {
            var formatter = CreateFormatter(mode);
            if (enableRedirects)
            {
                formatter.Binder = new RedirectBinder();
            }

            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    return formatter.Deserialize(stream) as T;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IFormatter CreateFormatter(SerializationMode mode)
        {
            if (mode == SerializationMode.Xml)
            {
                return new NetDataContractSerializer();
            }

            return new BinaryFormatter();
        }

        /// <summary>
        /// Binds each type named by a <see cref="RedirectTypeAttribute"/> on <typeparamref name="T"/> to <typeparamref name="T"/>.
        /// </summary>
        private class RedirectBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var simpleAssemblyName = new AssemblyName(assemblyName).Name;
                foreach (RedirectTypeAttribute redirect in typeof(T).GetCustomAttributes(typeof(RedirectTypeAttribute), false))
                {
                    if (redirect.OriginalAssemblyName == simpleAssemblyName && redirect.OriginalTypeName == typeName)
                    {
                        return typeof(T);
                    }
                }

                return null;
            }
        }
        #endregion
    }
}
