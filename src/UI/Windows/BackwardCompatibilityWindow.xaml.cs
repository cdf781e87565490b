/*
 * Dialog that demonstrates moving data from the old person type to the new one. Save writes the
 * old-style Person with a BinaryFormatter to a chosen file. Open reads a file into the new-style
 * Person through DataObjectBase.Load. Both persons are dependency properties, so the XAML can bind
 * to them, and both commands are always enabled. If loading yields null, NewPerson is reset to a
 * fresh instance and an error box is shown.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ObneNix.Data;
using ObneNix.Examples.Data;
using ObneNix.Examples.Data.NewNamespace;
using ObneNix.Examples.Data.OldNamespace;
using ObneNix.Examples.Properties;
using ObneNix.Windows;
using Microsoft.Win32;
using NewPerson = ObneNix.Examples.Data.NewNamespace.Person;
using OldPerson = ObneNix.Examples.Data.OldNamespace.Person;

namespace ObneNix.Examples.UI.Windows
{
    /// <summary>
    /// Interaction logic for BackwardCompatibilityWindow.xaml
    /// </summary>
	public partial class BackwardCompatibilityWindow : DataWindow
	{
        #region Constants
        /// <summary>
        /// The save and open dialogs share this filter, so files written here are offered again on
        /// open. The string is a list of description|mask pairs.
        /// </summary>
        public const string FileDialogFilter = "DataObjectBase files|*.dob|All files|*.*";
        #endregion

        #region Fields
        /// <summary>
        /// The constructor replaces these metadata default instances with new ones, so each window
        /// works on its own pair of persons.
        /// </summary>
        public static readonly DependencyProperty OldPersonProperty = DependencyProperty.Register("OldPerson", typeof(OldPerson), typeof(BackwardCompatibilityWindow), new UIPropertyMetadata(new OldPerson()));
        public static readonly DependencyProperty NewPersonProperty = DependencyProperty.Register("NewPerson", typeof(NewPerson), typeof(BackwardCompatibilityWindow), new UIPropertyMetadata(new NewPerson()));
        #endregion

	    public BackwardCompatibilityWindow() : base(DataWindowMode.CustomWithOkAndCancel)
	    {
            // Assigned before InitializeComponent, so both properties already hold these instances
            // when the XAML content is built.
            OldPerson = new OldPerson();
            NewPerson = new NewPerson();
            InitializeComponent();

            CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, Save_Executed, Save_CanExecute));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Open, Open_Executed, Open_CanExecute));
		}

        #region Properties
        public OldPerson OldPerson
        {
            get { return (OldPerson)GetValue(OldPersonProperty); }
            set { SetValue(OldPersonProperty, value); }
        }

        public NewPerson NewPerson
        {
            get { return (NewPerson)GetValue(NewPersonProperty); }
            set { SetValue(NewPersonProperty, value); }
        }
        #endregion

        #region Command handling
        private void Save_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void Save_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = FileDialogFilter;
            var dialogResult = saveFileDialog.ShowDialog();
            if (dialogResult == true)
            {
                // FileMode.Create overwrites an existing file. The using block closes the stream
                // even if Serialize throws.
                using (var fs = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    var bf = new BinaryFormatter();
                    // Writes the old type, so the file holds data that the new Person has to read
                    // through its redirect or fallback path.
                    bf.Serialize(fs, OldPerson);
                }
            }
        }       
        
        private void Open_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void Open_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = FileDialogFilter;
            var dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == true)
            {
                // Reads a file written by the old type into the new one. The result goes straight
                // into the property, so a null from Load clears it until the check below.
                NewPerson = DataObjectBase<NewPerson>.Load(openFileDialog.FileName, SerializationMode.Binary, true);

                if (NewPerson == null)
                {
                    // Replacing null with a fresh instance means the bound controls never hold
                    // null after a failed load.
                    NewPerson = new NewPerson();
                    MessageBox.Show(Properties.Resources.LoadDataFailed, Properties.Resources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }
        #endregion
	}
}
