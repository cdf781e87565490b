/*
 * xUnit tests that drive the example data objects through the base class's features: validation
 * read back through IDataErrorInfo, saving and loading in both serialization modes, loading a file
 * of another type or of plain text, nested objects, reading an old type's data as a new one
 * through a redirect, and reverting or applying edits.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ObneNix.Data;
using ObneNix.Examples.Data;
using Xunit;
using NewPerson = ObneNix.Examples.Data.NewNamespace.Person;
using OldPerson = ObneNix.Examples.Data.OldNamespace.Person;

namespace ObneNix.Examples.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ErrorValidation_RequiredIsAnErrorAndRecommendedAWarning()
        {
            var errorValidationObject = new ErrorValidationObject();
            var dataErrorInfo = (IDataErrorInfo)errorValidationObject;

            // Neither field is set yet, so both messages and the business rule error are expected,
            // and HasErrors is true.
            errorValidationObject.Validate();
            Assert.True(errorValidationObject.HasErrors);
            Assert.Equal("The required property is missing!", dataErrorInfo["Required"]);
            Assert.Equal("The recommended property is missing!", dataErrorInfo["Recommended"]);
            Assert.Equal("A combination of field data is not valid, make sure to enter at least one field!", dataErrorInfo.Error);

            // Filling Required must clear its error and the at-least-one-field rule. Recommended
            // keeps its message while HasErrors turns false, so that message has to be a warning.
            errorValidationObject.Required = "filled";
            errorValidationObject.Validate();
            Assert.False(errorValidationObject.HasErrors);
            Assert.Equal(string.Empty, dataErrorInfo["Required"]);
            Assert.Equal("The recommended property is missing!", dataErrorInfo["Recommended"]);
            Assert.Equal(string.Empty, dataErrorInfo.Error);
        }

        [Theory]
        [InlineData(SerializationMode.Binary)]
        [InlineData(SerializationMode.Xml)]
        public void Serialization_SavedObjectLoadsBack(SerializationMode mode)
        {
            var fileName = Path.GetTempFileName();
            var serializableObject = new SerializableObject { FirstName = "Jane", LastName = "Doe" };

            serializableObject.Save(fileName, mode);
            var loaded = DataObjectBase<SerializableObject>.Load(fileName, mode);

            Assert.Equal("Jane", loaded.FirstName);
            Assert.Equal("Doe", loaded.LastName);
        }

        [Theory]
        [InlineData(SerializationMode.Binary)]
        [InlineData(SerializationMode.Xml)]
        public void Serialization_FileOfSomethingElseLoadsAsNull(SerializationMode mode)
        {
            var fileName = Path.GetTempFileName();
            // A saved Child is not a SerializableObject, so Load must give null instead of
            // throwing. The same holds once the file is plain text.
            new Child().Save(fileName, mode);

            Assert.Null(DataObjectBase<SerializableObject>.Load(fileName, mode));

            File.WriteAllText(fileName, "no data");
            Assert.Null(DataObjectBase<SerializableObject>.Load(fileName, mode));
        }

        [Theory]
        [InlineData(SerializationMode.Binary)]
        [InlineData(SerializationMode.Xml)]
        public void NestedObjects_ParentLoadsWithItsChildren(SerializationMode mode)
        {
            var fileName = Path.GetTempFileName();
            var parent = new Parent();
            parent.Children.Add(new Child { Name = "Ann" });
            parent.Children.Add(new Child { Name = "Bob" });
            // A fresh Parent has no children, so the two added above belong to this instance
            // alone.
            Assert.Empty(new Parent().Children);

            parent.Save(fileName, mode);
            var loaded = DataObjectBase<Parent>.Load(fileName, mode);

            // Name is never set here, so "Parent" comes from the object itself, and the children
            // must come back in the order they were added.
            Assert.Equal("Parent", loaded.Name);
            Assert.Equal(new[] { "Ann", "Bob" }, new[] { loaded.Children[0].Name, loaded.Children[1].Name });
        }

        [Fact]
        public void BackwardCompatibility_OldPersonLoadsAsNewPersonOnlyThroughRedirect()
        {
            var fileName = Path.GetTempFileName();
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                // The old type is written straight with BinaryFormatter, so the file names the old
                // type.
                new BinaryFormatter().Serialize(fs, new OldPerson { FirstName = "Jane", LastName = "Doe" });
            }

            // Only with redirects on is the old type expected to bind to NewPerson; with them off,
            // Load must give null.
            var newPerson = DataObjectBase<NewPerson>.Load(fileName, SerializationMode.Binary, true);

            Assert.Equal("Jane", newPerson.FirstName);
            Assert.Equal("Doe", newPerson.LastName);
            Assert.Null(DataObjectBase<NewPerson>.Load(fileName, SerializationMode.Binary, false));
        }

        [Fact]
        public void RevertAndApply_RevertRestoresTheStateAndApplyKeepsTheEdits()
        {
            var revertAndApplyObject = new RevertAndApplyObject();
            var changedProperties = new List<string>();
            revertAndApplyObject.PropertyChanged += (sender, e) => changedProperties.Add(e.PropertyName);

            revertAndApplyObject.BeginEdit();
            revertAndApplyObject.FirstName = "Jane";
            // Clearing here leaves only the notifications that CancelEdit raises, so the check
            // below proves that the revert announces FirstName.
            changedProperties.Clear();
            revertAndApplyObject.CancelEdit();
            // John is the value before the edit, which CancelEdit must bring back.
            Assert.Equal("John", revertAndApplyObject.FirstName);
            Assert.Contains("FirstName", changedProperties);

            revertAndApplyObject.BeginEdit();
            revertAndApplyObject.LastName = "Doe";
            // EndEdit keeps the edit instead of reverting it.
            revertAndApplyObject.EndEdit();
            Assert.Equal("Doe", revertAndApplyObject.LastName);
        }
    }
}
