namespace Utils
{
    /// <summary>
    /// A button offered with an error: its caption and what a click on it does.
    /// </summary>
    public class ErrorHandler
    {
        /// <summary>
        /// Called with the clicked button and the error it belongs to.
        /// </summary>
        public delegate void ErrorButtonClickHandler(object sender, ErrorEvent e);

        private readonly ErrorButtonClickHandler clickHandler;

        public ErrorHandler(string caption, ErrorButtonClickHandler clickHandler)
        {
            this.Caption = caption;
            this.clickHandler = clickHandler;
        }

        public string Caption { get; private set; }

        /// <summary>
        /// Runs the click handler, when there is one.
        /// </summary>
        public void OnErrorClickEvent(object sender, ErrorEvent e)
        {
            if (this.clickHandler != null)
            {
                this.clickHandler(sender, e);
            }
        }
    }
}
