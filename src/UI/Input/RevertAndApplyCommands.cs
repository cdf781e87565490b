/*
 * Creates three routed UI commands once, in the static constructor. Each takes its display text
 * from Resources, a name, and this class as its owner. RevertAndApplyWindow binds handlers to all
 * three.
 */
using ObneNix.Examples.Properties;
using System.Windows.Input;

namespace ObneNix.Examples.UI.Input
{
    public static class RevertAndApplyCommands
    {
        /// <summary>
        /// The private setters leave these instances fixed once the static constructor has run.
        /// </summary>
        public static RoutedUICommand CreateState
        {
            get;
            private set;
        }

        public static RoutedUICommand Revert
        {
            get;
            private set;
        }

        public static RoutedUICommand Apply
        {
            get;
            private set;
        }

        static RevertAndApplyCommands()
        {
            CreateState = new RoutedUICommand(Resources.CommandRevertAndApplyCreateState, "CreateState", typeof(RevertAndApplyCommands));
            Revert = new RoutedUICommand(Resources.CommandRevertAndApplyRevert, "Revert", typeof(RevertAndApplyCommands));
            Apply = new RoutedUICommand(Resources.CommandRevertAndApplyApply, "Apply", typeof(RevertAndApplyCommands));
        }
    }
}
