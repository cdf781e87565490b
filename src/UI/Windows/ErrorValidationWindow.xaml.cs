/*
 * Dialog bound to one ErrorValidationObject. Its ValidateData override runs the object's
 * validation and returns false to the DataWindow base whenever HasErrors is set.
 */
using System.Windows;
using System.Windows.Controls;
using ObneNix.Examples.Data;
using ObneNix.Windows;

namespace ObneNix.Examples.UI.Windows
{
    /// <summary>
    /// Interaction logic for ErrorValidationWindow.xaml
    /// </summary>
	public partial class ErrorValidationWindow : DataWindow
	{
        #region Fields
        public static readonly DependencyProperty ErrorValidationObjectProperty = DependencyProperty.Register("ErrorValidationObject", typeof(ErrorValidationObject), typeof(ErrorValidationWindow), new UIPropertyMetadata(new ErrorValidationObject()));
        #endregion

	    public ErrorValidationWindow() : base(DataWindowMode.CustomWithOkAndCancel)
	    {
            // Replaces the shared metadata default with an instance for this window. It runs
            // before InitializeComponent, so the XAML content is built against this object.
            ErrorValidationObject = new ErrorValidationObject();
            InitializeComponent();
		}

        #region Properties
        public ErrorValidationObject ErrorValidationObject
        {
            get { return (ErrorValidationObject)GetValue(ErrorValidationObjectProperty); }
            set { SetValue(ErrorValidationObjectProperty, value); }
        }
        #endregion

        #region Overrides
        public override bool ValidateData()
        {
            var result = true;

            // Validate runs first so HasErrors reflects the current values. For example, an empty
            // Required sets an error and the method returns false.
            ErrorValidationObject.Validate();
            if (ErrorValidationObject.HasErrors)
            {
                result = false;
            }

            return result;
        }
        #endregion
	}
}
