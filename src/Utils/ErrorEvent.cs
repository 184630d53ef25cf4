using System.Collections.Generic;
using Windows.UI.Xaml.Controls;

namespace Utils
{
    /// <summary>
    /// An error to show to the user: its sort, its message, whether it is shown in the red
    /// (alert) style, an optional icon and the buttons offered with it.
    /// </summary>
    public class ErrorEvent
    {
        public ErrorEvent(ErrorTypes type, string message, bool isRedMode, Image icon, List<ErrorHandler> handlers)
        {
            this.Type = type;
            this.Message = message;
            this.IsRedMode = isRedMode;
            this.Icon = icon;
            this.Handlers = handlers;
        }

        public ErrorTypes Type { get; private set; }

        public string Message { get; private set; }

        public bool IsRedMode { get; private set; }

        public Image Icon { get; private set; }

        /// <summary>
        /// The buttons, in the order they are shown; null when there are none.
        /// </summary>
        public List<ErrorHandler> Handlers { get; set; }
    }
}
