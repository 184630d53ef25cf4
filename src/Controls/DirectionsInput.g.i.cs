using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class DirectionsInput : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationGrid RootElement;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel DirectionsLocations;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel DirectionsButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.CheckBox OptionsCheckBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.DisambiguationList DisambigList;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel TransitOptionsGroup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel DirectionsOptionsGroup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.DirectionsOptions DirectionsOptionsControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationComboBox TransitModeComboBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.DatePicker TransitDate;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.TimePicker TransitTime;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.TransitOptionsJapan TransitOptionsJapan;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton DrivingButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton TransitButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton WalkingButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock DirectionsErrorText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid OriginCluster;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationTextBox OriginField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton CurrentLocOrigin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton SwapDirections;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ListBox OriginSuggestionListBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid DestinationCluster;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationTextBox DestinationField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton CurrentLocDestination;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton DoDirectionsButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ListBox DestinationSuggestionListBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/DirectionsInput.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.RootElement = (global::Map.Controls.AutomationGrid)(this.FindName("RootElement"));
            this.DirectionsLocations = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("DirectionsLocations"));
            this.DirectionsButton = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("DirectionsButton"));
            this.OptionsCheckBox = (global::Windows.UI.Xaml.Controls.CheckBox)(this.FindName("OptionsCheckBox"));
            this.DisambigList = (global::Map.Controls.DisambiguationList)(this.FindName("DisambigList"));
            this.TransitOptionsGroup = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("TransitOptionsGroup"));
            this.DirectionsOptionsGroup = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("DirectionsOptionsGroup"));
            this.DirectionsOptionsControl = (global::Map.Controls.DirectionsOptions)(this.FindName("DirectionsOptionsControl"));
            this.TransitModeComboBox = (global::Map.Controls.AutomationComboBox)(this.FindName("TransitModeComboBox"));
            this.TransitDate = (global::Map.Controls.DatePicker)(this.FindName("TransitDate"));
            this.TransitTime = (global::Map.Controls.TimePicker)(this.FindName("TransitTime"));
            this.TransitOptionsJapan = (global::Map.Controls.TransitOptionsJapan)(this.FindName("TransitOptionsJapan"));
            this.DrivingButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("DrivingButton"));
            this.TransitButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("TransitButton"));
            this.WalkingButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("WalkingButton"));
            this.DirectionsErrorText = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("DirectionsErrorText"));
            this.OriginCluster = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("OriginCluster"));
            this.OriginField = (global::Map.Controls.AutomationTextBox)(this.FindName("OriginField"));
            this.CurrentLocOrigin = (global::Map.Controls.AutomationButton)(this.FindName("CurrentLocOrigin"));
            this.SwapDirections = (global::Map.Controls.AutomationButton)(this.FindName("SwapDirections"));
            this.OriginSuggestionListBox = (global::Windows.UI.Xaml.Controls.ListBox)(this.FindName("OriginSuggestionListBox"));
            this.DestinationCluster = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("DestinationCluster"));
            this.DestinationField = (global::Map.Controls.AutomationTextBox)(this.FindName("DestinationField"));
            this.CurrentLocDestination = (global::Map.Controls.AutomationButton)(this.FindName("CurrentLocDestination"));
            this.DoDirectionsButton = (global::Map.Controls.AutomationButton)(this.FindName("DoDirectionsButton"));
            this.DestinationSuggestionListBox = (global::Windows.UI.Xaml.Controls.ListBox)(this.FindName("DestinationSuggestionListBox"));
        }

        /// <summary>
        /// Connect()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    {
                        global::Windows.UI.Xaml.FrameworkElement element1 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                        element1.Loaded += this.DirectionsInput_Loaded;
                        global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                        element2.Unloaded += this.DirectionsInput_Unloaded;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)(target);
                        element3.KeyDown += this.OptionsCheckBox_KeyDown;
                    }
                    break;
                case 3:
                    {
                        global::Map.Controls.DisambiguationList element4 = (global::Map.Controls.DisambiguationList)(target);
                        element4.ItemClicked += this.DisambigListItemClicked;
                    }
                    break;
                case 4:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element5.Click += this.HandleClick_DirectionsModeType;
                    }
                    break;
                case 5:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element6 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element6.Click += this.HandleClick_DirectionsModeType;
                    }
                    break;
                case 6:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element7 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element7.Click += this.HandleClick_DirectionsModeType;
                    }
                    break;
                case 7:
                    {
                        global::Windows.UI.Xaml.UIElement element8 = (global::Windows.UI.Xaml.UIElement)(target);
                        element8.GotFocus += this.HandleGotFocus;
                        global::Windows.UI.Xaml.UIElement element9 = (global::Windows.UI.Xaml.UIElement)(target);
                        element9.KeyDown += this.HandleKeyDown;
                        global::Windows.UI.Xaml.Controls.TextBox element10 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element10.Paste += this.HandlePaste;
                        global::Windows.UI.Xaml.Controls.TextBox element11 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element11.TextChanged += this.HandleTextChanged;
                        global::Windows.UI.Xaml.Controls.TextBox element12 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element12.SelectionChanged += this.HandleSelectionChanged;
                    }
                    break;
                case 8:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element13 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element13.Click += this.HandleClick_CurrentLoc;
                    }
                    break;
                case 9:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element14 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element14.Click += this.HandleClick_SwapDirections;
                    }
                    break;
                case 10:
                    {
                        global::Windows.UI.Xaml.UIElement element15 = (global::Windows.UI.Xaml.UIElement)(target);
                        element15.Tapped += this.SuggestionListBox_Tapped;
                    }
                    break;
                case 11:
                    {
                        global::Windows.UI.Xaml.UIElement element16 = (global::Windows.UI.Xaml.UIElement)(target);
                        element16.GotFocus += this.HandleGotFocus;
                        global::Windows.UI.Xaml.UIElement element17 = (global::Windows.UI.Xaml.UIElement)(target);
                        element17.KeyDown += this.HandleKeyDown;
                        global::Windows.UI.Xaml.Controls.TextBox element18 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element18.TextChanged += this.HandleTextChanged;
                        global::Windows.UI.Xaml.Controls.TextBox element19 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element19.Paste += this.HandlePaste;
                        global::Windows.UI.Xaml.Controls.TextBox element20 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element20.SelectionChanged += this.HandleSelectionChanged;
                    }
                    break;
                case 12:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element21 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element21.Click += this.HandleClick_CurrentLoc;
                    }
                    break;
                case 13:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element22 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element22.Click += this.HandleClick_DoDirections;
                    }
                    break;
                case 14:
                    {
                        global::Windows.UI.Xaml.UIElement element23 = (global::Windows.UI.Xaml.UIElement)(target);
                        element23.Tapped += this.SuggestionListBox_Tapped;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
