using System;
using System.Windows.Input;

namespace Utils
{
    /// <summary>
    /// A command that runs a delegate, with the caption, tooltip, access key and icon of the
    /// button that shows it. It can always execute.
    /// </summary>
    public class CommandObject : Bindable, ICommand
    {
        private readonly Action<object> execute;
        private string caption;
        private string tip;
        private char accessKey = ' ';
        private char icon;

        public CommandObject(Action<object> execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Never raised: the command is always executable.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.SetProperty(ref this.caption, value); }
        }

        public string Tip
        {
            get { return this.tip; }
            set { this.SetProperty(ref this.tip, value); }
        }

        /// <summary>
        /// Keyboard access key; a space when none is set, so buttons without one get no access
        /// key.
        /// </summary>
        public char AccessKey
        {
            get { return this.accessKey; }
            set { this.SetProperty(ref this.accessKey, value); }
        }

        public char Icon
        {
            get { return this.icon; }
            set { this.SetProperty(ref this.icon, value); }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Runs the delegate with the command parameter; a command made without one does nothing.
        /// </summary>
        public void Execute(object parameter)
        {
            if (this.execute != null)
            {
                this.execute(parameter);
            }
        }
    }
}
