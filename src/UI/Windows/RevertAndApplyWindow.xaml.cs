/*
 * Dialog that drives edit states on a RevertAndApplyObject through three routed commands. A
 * private flag tracks whether a state is open. CreateState is enabled only when no state is open
 * and calls BeginEdit. Revert and Apply are enabled only when a state is open; they call
 * CancelEdit or EndEdit and clear the flag. The commands therefore run in the order create, then
 * revert or apply, before a new state can be created.
 */
using System.Windows;
using System.Windows.Controls;
using ObneNix.Examples.Data;
using ObneNix.Examples.UI.Input;
using ObneNix.Windows;
using System.Windows.Input;

namespace ObneNix.Examples.UI.Windows
{
    /// <summary>
    /// Interaction logic for RevertAndApplyWindow.xaml
    /// </summary>
    public partial class RevertAndApplyWindow : DataWindow
    {
        #region Fields
        public static readonly DependencyProperty RevertAndApplyObjectProperty = DependencyProperty.Register("RevertAndApplyObject", typeof(RevertAndApplyObject), typeof(RevertAndApplyWindow), new UIPropertyMetadata(new RevertAndApplyObject()));

        /// <summary>
        /// The flag is kept here rather than read from the object, so the CanExecute handlers are
        /// only correct while every state change goes through these commands.
        /// </summary>
        private bool _hasState = false;
        #endregion

        #region Constructors
        public RevertAndApplyWindow() : base(DataWindowMode.CustomWithOkAndCancel)
        {
            // Replaces the shared metadata default with an instance for this window, before the
            // XAML content is built.
            RevertAndApplyObject = new RevertAndApplyObject();
            InitializeComponent();

            CommandBindings.Add(new CommandBinding(RevertAndApplyCommands.CreateState, CreateState_Executed, CreateState_CanExecute));
            CommandBindings.Add(new CommandBinding(RevertAndApplyCommands.Revert, Revert_Executed, Revert_CanExecute));
            CommandBindings.Add(new CommandBinding(RevertAndApplyCommands.Apply, Apply_Executed, Apply_CanExecute));
        }
        #endregion

        #region Properties
        public RevertAndApplyObject RevertAndApplyObject
        {
            get { return (RevertAndApplyObject)GetValue(RevertAndApplyObjectProperty); }
            set { SetValue(RevertAndApplyObjectProperty, value); }
        }
        #endregion

        #region Command handling
        private void CreateState_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !_hasState;
        }

        private void CreateState_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // BeginEdit is called before the flag is set. On the next requery, CreateState becomes
            // disabled and Revert and Apply become enabled.
            RevertAndApplyObject.BeginEdit();
            _hasState = true;
        }

        private void Revert_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = _hasState;
        }

        private void Revert_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Clearing the flag after CancelEdit enables CreateState again and disables Revert and
            // Apply.
            RevertAndApplyObject.CancelEdit();
            _hasState = false;
        }

        private void Apply_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = _hasState;
        }

        private void Apply_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // EndEdit keeps the current values, and clearing the flag returns the commands to the
            // state they had before CreateState.
            RevertAndApplyObject.EndEdit();
            _hasState = false;
        }
        #endregion
    }
}
