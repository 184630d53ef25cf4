using Windows.Foundation;

namespace Map.Print
{
    /// <summary>
    /// A print page that fills in its static map image in the background; the print manager waits
    /// for that before the page is printed.
    /// </summary>
    public interface IPreviewImageSetter
    {
        /// <summary>
        /// The running image download, or null when none was started.
        /// </summary>
        IAsyncAction GetRunningPreviewAction();
    }
}
