/*
 * Drives a rotate button that steps the map dial through four compass headings and an aerial
 * "fifth state" by switching visual states. The RotationAngle dependency property is the hub.
 * Setting it runs SyncRotationAngle through the change callback, which compares the new angle with
 * prevAngle to choose a clockwise or "Anti" animation, then calls SetRotationAngle. While the app
 * model's IsFifthState flag is set, angle changes and SetRotationAngle's state switches are
 * blocked. AdvanceRotation toggles that flag together with the map view type.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Automation;
using Map.Controls;
using Map.Utils;
using Bing.Maps;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Controls.Primitives;

namespace Map
{
    public sealed partial class RotationControl
    {
        public RotationControl()
        {
            InitializeComponent();
            // Name, help text and tooltip come from the shared resource manager; the accelerator
            // property is only the descriptive text "Control + R" and binds no key.
            this.RotationButton.SetValue(AutomationProperties.NameProperty, Common.ResourceManager.Instance.AccRotateButtonName);
            this.RotationButton.SetValue(AutomationProperties.HelpTextProperty, Common.ResourceManager.Instance.AccRotateButtonHelpText);
            ToolTipService.SetToolTip(this.RotationButton, Common.ResourceManager.Instance.AccRotateButtonToolTip);
            //Key Assignments should only be set if there are intutive assignments,
            //otherwise leave the previous assignment intact
            this.RotationButton.SetValue(AutomationProperties.AcceleratorKeyProperty,
                String.Format("{0} + {1}", Windows.System.VirtualKey.Control.ToString(), Windows.System.VirtualKey.R.ToString()));
        }

        /// <summary>
        /// Only switches to the "Aerial" visual state; the angle, prevAngle and the model flag are
        /// left as they are.
        /// </summary>
        public void SetFifthState()
        {
            VisualStateManager.GoToState(this, "Aerial", true);
        }

        /// <summary>
        /// Only exact quarter headings are accepted; others, such as 45 or 360, are ignored, so the
        /// integer conversion is exact.
        /// </summary>
        public void SetPointingAngle(double curHeading)
        {
            if (curHeading != 0 
                && curHeading != 90 
                && curHeading != 180 
                && curHeading != 270)
            {
                return;
            }

            int intAngle = Convert.ToInt32(curHeading);
            RotationAngle = intAngle;
        }

        /// <summary>
        /// Starts at -90, which is never a valid heading, so the first real angle is never dropped
        /// by the equality check.
        /// </summary>
        int prevAngle = -90;
        private void SyncRotationAngle(int intAngle)
        {
            bool clockwise = true;

            if (intAngle == prevAngle)
            {
                return;
            }

            // Decide orientation
            switch (intAngle)
            {
                case 0: //N
                    // The dial steps 0, 270, 180, 90 and back to 0, and each of those steps counts
                    // as clockwise; any other jump, such as 0 to 90, uses the Anti state.
                    clockwise = (prevAngle == 90 || prevAngle == 0);
                    break;
                case 90: //W
                    clockwise = (prevAngle == 180);
                    break;
                case 180: //S
                    clockwise = (prevAngle == 270);
                    break;
                case 270: //E
                    clockwise = (prevAngle == 0);
                    break;
            }

            // Updated before SetRotationAngle's fifth-state check, so it tracks the angle even
            // when no animation runs.
            prevAngle = intAngle;

            this.SetRotationAngle(intAngle, clockwise);  
        }
        
        /// <summary>
        /// Animate to Rotate State
        /// </summary>
        /// <param name="heading">0 maps to N, 90 maps to W, 180 maps to S, 270 maps to E</param>
        public void SetRotationState(double heading)
        {
            // The cast happens before the modulo, so 450.7 becomes 90; negative headings stay
            // negative in C# and match no case.
            int angle = (int)heading % 360;

            switch (angle)
            {
                case 0:
                case 90:
                case 180:
                case 270:
                
                    switch (angle)
                    {
                        case 0:
                            VisualStateManager.GoToState(this, "North", true);
                            break;
                        case 270:
                            VisualStateManager.GoToState(this, "East", true);
                            break;
                        case 180:
                            VisualStateManager.GoToState(this, "South", true);
                            break;
                        case 90:
                            VisualStateManager.GoToState(this, "West", true);
                            break;
                    }
                    
                    // When the value is unchanged no property callback runs, so prevAngle is also
                    // set here to keep later direction choices based on this angle.
                    RotationAngle = angle;
                    prevAngle = angle;
                    break;
            }
        }

        /// <summary>
        /// Angles other than the four quarters change nothing.
        /// </summary>
        public void SetRotationAngle(int angle, bool clockwise)
        {
            if (App.Current.Model.IsFifthState)
            {
                return;
            }
            switch (angle)
            {
                case 0:
                    if (clockwise == true)
                        VisualStateManager.GoToState(this, "North", true);
                    else
                        VisualStateManager.GoToState(this, "AntiNorth", true);
                    break;
                case 270:
                    if (clockwise == true)
                        VisualStateManager.GoToState(this, "East", true);
                    else
                        VisualStateManager.GoToState(this, "AntiEast", true);
                    break;
                case 180:
                    if (clockwise == true)
                        VisualStateManager.GoToState(this, "South", true);
                    else
                        VisualStateManager.GoToState(this, "AntiSouth", true);
                    break;
                case 90:
                    if (clockwise == true)
                        VisualStateManager.GoToState(this, "West", true);
                    else
                        VisualStateManager.GoToState(this, "AntiWest", true);
                    break;
            }
        }

        /// <summary>
        /// The callback runs only when the stored value actually changes, which is what turns
        /// assignments into dial animations.
        /// </summary>
        public static DependencyProperty RotationAngleProperty =
            DependencyProperty.Register("RotationAngle", typeof(int), typeof(RotationControl),
            new PropertyMetadata(0, new PropertyChangedCallback(IsRotationAngleChanged)));

        public int RotationAngle
        {
            get
            {
                return (int)GetValue(RotationAngleProperty);
            }
            set
            {
                // Assignments are dropped in the fifth state, so callers must clear the flag
                // before resetting the angle.
                if (App.Current.Model.IsFifthState)
                {
                    return;
                }
                SetValue(RotationAngleProperty, value);
            }
        }

        private static void IsRotationAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RotationControl rotation = d as RotationControl;
            rotation.SyncRotationAngle((int)e.NewValue);
        }

        #region Event Handlers
        private void RotationButton_Click(object sender, RoutedEventArgs e)
        {
            MapInstrumentationPropertyBag propBag = new MapInstrumentationPropertyBag();
            // Logged before advancing, so the event records where the dial started.
            propBag.AddInt("PreviousAngle", RotationAngle);
            Map.Utils.Instrumentation.LogClientClickEvent("RotateControlTapped", "AppBar", propBag);
            this.AdvanceRotation();
        }
        #endregion

        /// <summary>
        /// Skips the fifth-state toggle and only rotates; if the fifth state is already on, the
        /// angle setter ignores the change and nothing happens.
        /// </summary>
        public void RotateNext(bool noFifthState = true)
        {
            this.AdvanceRotation(noFifthState);
        }

        private void AdvanceRotation(bool noFifthState = false)
        {
            //If Fifth state toggles back to 2D (For Article 5)
            if (!noFifthState)
            {
                if (App.Current.Model.IsFifthState)
                {
                    // Cleared before the angle reset because the RotationAngle setter ignores
                    // values while this flag is set; from 90 the reset to 0 then animates
                    // clockwise to North.
                    App.Current.Model.IsFifthState = false;

                    //Set MapView state back to Road
                    App.Current.Model.MapViewState = MapType.Road;

                    //Set RotationAngle back to NORTH
                    this.RotationAngle = 0;

                    return;
                }

                //Turn the map to 3D
                if (this.RotationAngle == 90)
                {
                    App.Current.Model.IsFifthState = true;

                    //Set MapView state back to Aerial with labels
                    App.Current.Model.MapViewState = MapType.Aerial;
                    VisualStateManager.GoToState(this, "Aerial", true); 

                    return;
                }
            }

            // If this point is reached, rotate the dial by 90 degrees. 
            // +270 is added instead of -90, but both produce the same result
            double nextAngle = RotationAngle + 270;
            // Example: 180 + 270 = 450, and 450 % 360 = 90; from 90 the result is 0.
            int angle = (int)nextAngle % 360;
            RotationAngle = angle;
        }
    }
}
