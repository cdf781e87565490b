/*
 * Serializable parent with a Name property, whose default is "Parent", and a Children property
 * holding an ObservableCollection of Child objects. Child objects are nested inside the parent's
 * graph and serialized along with it.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using ObneNix.Data;

namespace ObneNix.Examples.Data
{
    [Serializable]
    public class Parent : DataObjectBase<Parent>
    {
        public readonly PropertyData NameProperty = RegisterProperty("Name", typeof(string), "Parent");
        public readonly PropertyData ChildrenProperty = RegisterProperty("Children", typeof(ObservableCollection<Child>), new ObservableCollection<Child>());

        public Parent()
        {
        }

        public Parent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string Name
        {
            get { return GetValue<string>(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        /// <summary>
        /// The setter replaces the whole collection. Adding to or removing from the returned
        /// collection changes it in place without calling SetValue.
        /// </summary>
        public ObservableCollection<Child> Children
        {
            get { return GetValue<ObservableCollection<Child>>(ChildrenProperty); }
            set { SetValue(ChildrenProperty, value); }
        }
    }
}
