/*
 * Serializable object whose FirstName and LastName default to "John" and "Smith".
 * RevertAndApplyWindow calls BeginEdit, CancelEdit and EndEdit on it for its create state, revert
 * and apply commands.
 */
using System;
using ObneNix.Data;
using System.Runtime.Serialization;

namespace ObneNix.Examples.Data
{
    [Serializable]
    public class RevertAndApplyObject : DataObjectBase<RevertAndApplyObject>
    {
        public readonly PropertyData FirstNameProperty = RegisterProperty("FirstName", typeof(string), "John");
        public readonly PropertyData LastNameProperty = RegisterProperty("LastName", typeof(string), "Smith");

        public RevertAndApplyObject()
        {
        }

        public RevertAndApplyObject(SerializationInfo info, StreamingContext context) : base(info, context)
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
