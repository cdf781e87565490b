// Stands in for ObneNix.Windows.DataWindowMode of the ObneNix library, which no registry serves.
namespace ObneNix.Windows
{
    public enum DataWindowMode
    {
        /// <summary>
        /// The window's own content, with OK and Cancel beneath it.
        /// </summary>
        CustomWithOkAndCancel
    }
}
