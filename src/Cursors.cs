using Windows.UI.Core;

// set custom cursor as described here: http://channel9.msdn.com/Events/BUILD/BUILD2011/HOL-327T
namespace Map
{
    class Cursors
    {
        public Cursors() {}

        /// <summary>
        /// Shared instances with resource id 1, created once and reused for every pointer change.
        /// </summary>
        public static CoreCursor Hand  = new CoreCursor(CoreCursorType.Hand, 1);
        public static CoreCursor Arrow = new CoreCursor(CoreCursorType.Arrow, 1);
    }
}
