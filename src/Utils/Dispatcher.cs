using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace Utils
{
    /// <summary>
    /// Runs work on the UI thread of the app's main view.
    /// </summary>
    public static class Dispatcher
    {
        /// <summary>
        /// The main view's dispatcher, or null before the main window exists.
        /// </summary>
        private static CoreDispatcher UIDispatcher
        {
            get
            {
                CoreWindow window = CoreApplication.MainView.CoreWindow;
                return window != null ? window.Dispatcher : null;
            }
        }

        /// <summary>
        /// Runs the handler on the UI thread. With alwaysQueue false a caller already on the UI
        /// thread runs it at once; with true it is always queued, so it runs after the work in
        /// progress. Off the UI thread it is queued at normal priority. Without a UI dispatcher the
        /// handler runs at once on the calling thread.
        /// </summary>
        public static void DispatchOnUIThread(DispatchedHandler handler, bool alwaysQueue = false)
        {
            CoreDispatcher dispatcher = UIDispatcher;
            if (dispatcher == null || (!alwaysQueue && dispatcher.HasThreadAccess))
            {
                handler();
                return;
            }

            var ignored = dispatcher.RunAsync(CoreDispatcherPriority.Normal, handler);
        }

        /// <summary>
        /// Queues the handler to run on the UI thread when it is idle.
        /// </summary>
        public static void DispatchIdle(IdleDispatchedHandler handler)
        {
            var ignored = UIDispatcher.RunIdleAsync(handler);
        }
    }
}
