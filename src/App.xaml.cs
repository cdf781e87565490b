/*
 * Starts the application by setting up style forwarders, then builds an examples window listing
 * six examples. Each example pairs a title, a description and a source file path. Four of them
 * also carry a delegate that opens a demo dialog. The window is shown modally at the end, so
 * OnStartup returns only after it closes.
 */
using System.Windows;
using ObneNix.Data;
using ObneNix.Examples.Properties;
using ObneNix.Examples.UI.Windows;
using ObneNix.Windows;

namespace ObneNix.Examples
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Called before base.OnStartup and before any window is built here, so whatever it
            // sets up already exists when the examples window is created.
            StyleHelper.CreateStyleForwardersForDefaultStyles();

            base.OnStartup(e);

            var window = new ExamplesWindow("Data object base examples");
            window.Description = "This demo application shows some capabilities of the DataObjectBase class.";

            // Examples
            window.ExampleCollection.Add(new ExampleInfo("Example 01 - Simple object", "A simple object without any special hassles", @"Data/SimpleObject.cs"));

            // The delegate opens its own modal dialog. Examples 01 and 04 pass no delegate and
            // only name a source file to show.
            window.ExampleCollection.Add(new ExampleInfo("Example 02 - Error validation", "Basic object validation with errors and warnings", @"Data/OldNamespace/ErrorValidationObject.cs", delegate
            {
                var wnd = new UI.Windows.ErrorValidationWindow();
                wnd.ShowDialog();
            }));

            window.ExampleCollection.Add(new ExampleInfo("Example 03 - Serialization", "Basic object serialization in xml and binary mode", @"Data/SerializableObject.cs", delegate
            {
                var wnd = new UI.Windows.SerializationWindow();
                wnd.ShowDialog();
            }));

            window.ExampleCollection.Add(new ExampleInfo("Example 04 - Nested objects", "Shows the ability to nest classes which can be (de)serialized easily", @"Data/OldNamespace/Parent.cs"));

            window.ExampleCollection.Add(new ExampleInfo("Example 05 - Backward compatibility", "Converting \"old\" style classes into the new DataObjectBase class", @"Data/NewNamespace/Person.cs", delegate
            {
                var wnd = new UI.Windows.BackwardCompatibilityWindow();
                wnd.ShowDialog();
            }));

            window.ExampleCollection.Add(new ExampleInfo("Example 06 - Revert and apply", "Create states in your object that you can revert or apply", @"Data/RevertAndApplyObject.cs", delegate
            {
                var wnd = new UI.Windows.RevertAndApplyWindow();
                wnd.ShowDialog();
            }));

            // ShowDialog blocks until the examples window is closed. The dialogs opened from the
            // delegates are modal as well, so they block in turn on top of it.
            window.ShowDialog();
        }   
    }
}
