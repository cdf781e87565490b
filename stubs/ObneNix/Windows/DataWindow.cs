// Stands in for ObneNix.Windows.DataWindow of the ObneNix library, which no registry serves.
using System;
using System.Windows;
using System.Windows.Controls;

namespace ObneNix.Windows
{
    /// <summary>
    /// A window that shows the content of the derived window with OK and Cancel beneath it.
    /// </summary>
    public class DataWindow : Window
    {
        #region Constructor
        /// <summary>
        /// Creates the window; <see cref="DataWindowMode.CustomWithOkAndCancel"/>, the one mode there is, adds OK and Cancel.
        /// </summary>
        public DataWindow(DataWindowMode mode)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Validates the data before OK closes the window; the window stays open when this returns false.
        /// </summary>
        public virtual bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Puts the OK and Cancel buttons beneath the content that the derived window's markup has set.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            var content = (UIElement)Content;
            Content = null;

            var okButton = new Button { Content = "OK", IsDefault = true, MinWidth = 75, Margin = new Thickness(6) };
            okButton.Click += OkButton_Click;
            var cancelButton = new Button { Content = "Cancel", MinWidth = 75, Margin = new Thickness(6) };
            cancelButton.Click += CancelButton_Click;

            var buttonPanel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttonPanel.Children.Add(okButton);
            buttonPanel.Children.Add(cancelButton);

            var panel = new DockPanel();
            DockPanel.SetDock(buttonPanel, Dock.Bottom);
            panel.Children.Add(buttonPanel);
            panel.Children.Add(content);
            Content = panel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateData())
            {
                DialogResult = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
    }
}
