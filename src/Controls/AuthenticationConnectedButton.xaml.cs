using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    /// <summary>
    /// The face of the accounts button in the navigation bar: a person glyph and "Accounts". The
    /// button around it opens the accounts settings.
    /// </summary>
    public sealed partial class AuthenticationConnectedButton : UserControl
    {
        public AuthenticationConnectedButton()
        {
            this.InitializeComponent();
        }
    }
}
