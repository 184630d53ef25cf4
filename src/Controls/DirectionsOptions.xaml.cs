/*
 * Exposes two boolean dependency properties, for toll and highway route options, that a bound view
 * can read or toggle. Each is registered with a callback built by SignalPropertyChange, so any
 * change to either value also raises INotifyPropertyChanged under the property's name. When the
 * control loads, both values are seeded from stored Helper settings.
 */
namespace Map.Controls
{
    using DataTypes;
    using System;
    using System.ComponentModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Map.Utils;

    using Utils;

    public sealed partial class DirectionsOptions : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty delegate so the callback can raise it without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Returns a callback that runs the optional core action first and then raises
        /// PropertyChanged; it casts d to DirectionsOptions.
        /// </summary>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<DirectionsOptions, DependencyPropertyChangedEventArgs> core = null)
        {
            return (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            {
                var me = d as DirectionsOptions;
                if (null != core)
                {
                    core(me, e);
                }
                me.PropertyChanged(me, new PropertyChangedEventArgs(propertyName));
            };
        }


        /// <summary>
        /// Defaults to false; the metadata callback fires only when the stored value actually
        /// changes.
        /// </summary>
        public static DependencyProperty IsOptimizeForTollEnabledProperty = DependencyProperty.Register("IsOptimizeForTollEnabled", typeof(bool), typeof(DirectionsOptions), new PropertyMetadata(false, SignalPropertyChange("IsOptimizeForTollEnabled")));

        public bool IsOptimizeForTollEnabled
        {
            get
            {
                return (bool)GetValue(IsOptimizeForTollEnabledProperty);
            }
            set
            {
                SetValue(IsOptimizeForTollEnabledProperty, value);
            }
        }


        public static DependencyProperty IsOptimizeForHwayEnabledProperty = DependencyProperty.Register("IsOptimizeForHwayEnabled", typeof(bool), typeof(DirectionsOptions), new PropertyMetadata(false, SignalPropertyChange("IsOptimizeForHwayEnabled")));

        public bool IsOptimizeForHwayEnabled
        {
            get
            {
                return (bool)GetValue(IsOptimizeForHwayEnabledProperty);
            }
            set
            {
                SetValue(IsOptimizeForHwayEnabledProperty, value);
            }
        }
        private void DirectionsOptions_Loaded(object sender, RoutedEventArgs e)
        {
            // The settings hold the negated flag, so a stored true yields false here.
            IsOptimizeForHwayEnabled = !Helper.IsNoDrivingDirectionOptForHwayEnabled.Value;
            IsOptimizeForTollEnabled = !Helper.IsNoDrivingDirectionOptForTollEnabled.Value;
        }
    }
}
