// Stands in for ObneNix.Windows.ExamplesWindow of the ObneNix library, which no registry serves.
using System.Collections.ObjectModel;
using System.Windows;

namespace ObneNix.Windows
{
    /// <summary>
    /// Lists examples with their descriptions, shows the source of the selected one and runs it.
    /// </summary>
    public partial class ExamplesWindow : Window
    {
        #region Fields
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(ExamplesWindow), new UIPropertyMetadata(string.Empty));
        #endregion

        #region Constructor
        public ExamplesWindow(string title)
        {
            ExampleCollection = new ObservableCollection<ExampleInfo>();

            InitializeComponent();

            Title = title;
        }
        #endregion

        #region Properties
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public ObservableCollection<ExampleInfo> ExampleCollection { get; private set; }
        #endregion

        #region Event handling
        private void RunButton_Click(object sender, RoutedEventArgs e)
        {
            var example = (ExampleInfo)ExampleListBox.SelectedItem;
            example.Run();
        }
        #endregion
    }
}
