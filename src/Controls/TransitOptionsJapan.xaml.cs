using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using DataTypes.Directions;
using Map.Common;

namespace Map.Controls
{
    /// <summary>
    /// The transit options offered in Japan: whether to avoid trains and which ones, and what the
    /// route is optimized for. It binds to the page model (AvoidTrains, AvoidExpressTrains,
    /// TransitPreference) and shows only when the app region is Japan.
    /// </summary>
    public sealed partial class TransitOptionsJapan : UserControl
    {
        public TransitOptionsJapan()
        {
            this.InitializeComponent();

            this.AvoidTrainsComboBox.ItemsSource = new List<AvoidTrains>
            {
                new AvoidTrains(AvoidTrainOption.BulletTrain, ResourceManager.Instance.AvoidBulletTrainsText),
                new AvoidTrains(AvoidTrainOption.ExpressTrain, ResourceManager.Instance.AvoidAllExpressTrainsText)
            };

            this.PreferenceComboBox.ItemsSource = new List<Preference>
            {
                new Preference(TransitPreferenceOption.Default, ResourceManager.Instance.OptimizeForTimeText),
                new Preference(TransitPreferenceOption.LowerFare, ResourceManager.Instance.OptimizeForLowestCostText),
                new Preference(TransitPreferenceOption.FewerTransfers, ResourceManager.Instance.OptimizeForFewestTransfersText)
            };
        }
    }
}
