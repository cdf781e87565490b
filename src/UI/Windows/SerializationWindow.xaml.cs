/*
 * Dialog that saves and loads one SerializableObject in the serialization mode the user selects.
 * The constructor publishes every SerializationMode value as a window resource for the XAML to
 * list. SelectedSerializationMode starts as Binary and is passed to both Save and Load. Saving is
 * enabled only while the object validates without errors, and ValidateData applies the same check.
 * A failed load, seen as a null result, resets the object and shows an error message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ObneNix.Data;
using ObneNix.Examples.Data;
using ObneNix.Examples.Properties;
using ObneNix.Windows;
using Microsoft.Win32;

namespace ObneNix.Examples.UI.Windows
{
    /// <summary>
    /// Interaction logic for SerializationWindow.xaml
    /// </summary>
    public partial class SerializationWindow : DataWindow
    {
        #region Constants
        /// <summary>
        /// The save and open dialogs share this filter, so files saved here show up again when
        /// opening.
        /// </summary>
        public const string FileDialogFilter = "DataObjectBase files|*.dob|All files|*.*";
        #endregion

        #region Fields
        public static readonly DependencyProperty SerializableObjectProperty = DependencyProperty.Register("SerializableObject", typeof(SerializableObject), typeof(SerializationWindow), new UIPropertyMetadata(new SerializableObject()));
        /// <summary>
        /// Binary is the starting mode. The same value is passed to Save and to Load, so a file
        /// opened under a different mode from the one it was saved with is read in that other mode.
        /// </summary>
        public static readonly DependencyProperty SelectedSerializationModeProperty = DependencyProperty.Register("SelectedSerializationMode", typeof(SerializationMode), typeof(SerializationWindow), new UIPropertyMetadata(SerializationMode.Binary));
        #endregion

        #region Constructor
        public SerializationWindow()
            : base(DataWindowMode.CustomWithOkAndCancel)
        {
            // Replaces the shared metadata default with an instance for this window. It is
            // assigned before InitializeComponent builds the bound content.
            SerializableObject = new SerializableObject();
            InitializeComponent();

            CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, Save_Executed, Save_CanExecute));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Open, Open_Executed, Open_CanExecute));

            // Enum.GetValues returns an array of every SerializationMode value. The key is set
            // only after InitializeComponent, once the XAML has been loaded.
            Resources["SerializationModeCollection"] = Enum.GetValues(typeof(SerializationMode));
        }
        #endregion

        #region Properties
        public SerializableObject SerializableObject
        {
            get { return (SerializableObject)GetValue(SerializableObjectProperty); }
            set { SetValue(SerializableObjectProperty, value); }
        }

        public SerializationMode SelectedSerializationMode
        {
            get { return (SerializationMode)GetValue(SelectedSerializationModeProperty); }
            set { SetValue(SelectedSerializationModeProperty, value); }
        }
        #endregion

        #region Command handling
        private void Save_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var canSave = true;

            // Validate runs on every CanExecute requery, so the Save command follows the current
            // field values, and any error disables it.
            SerializableObject.Validate();
            if (SerializableObject.HasErrors)
            {
                canSave = false;
            }

            e.CanExecute = canSave;
        }

        private void Save_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = FileDialogFilter;
            var dialogResult = saveFileDialog.ShowDialog();
            if (dialogResult == true)
            {
                // Uses whichever mode is selected at the moment of saving.
                SerializableObject.Save(saveFileDialog.FileName, SelectedSerializationMode);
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
                // The result of Load replaces the object even when it is null. The check below
                // then swaps in a fresh instance.
                SerializableObject = DataObjectBase<SerializableObject>.Load(openFileDialog.FileName, SelectedSerializationMode);

                if (SerializableObject == null)
                {
                    SerializableObject = new SerializableObject();
                    MessageBox.Show(Properties.Resources.LoadDataFailed, Properties.Resources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }
        #endregion

        #region Overrides
        public override bool ValidateData()
        {
            var result = true;

            // Same test as Save_CanExecute, so the dialog accepts exactly the data that could also
            // be saved.
            SerializableObject.Validate();
            if (SerializableObject.HasErrors)
            {
                result = false;
            }

            return result;
        }
        #endregion
    }
}
