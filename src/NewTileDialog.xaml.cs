using System;
using System.Globalization;
using System.Threading.Tasks;
using Windows.UI.StartScreen;
using Windows.UI.Xaml.Controls;
using Map.Common;
using Map.Utils;

namespace Map
{
    /// <summary>
    /// Asks for the name of a Start tile for the selected place and, when the user pins it,
    /// creates a secondary tile whose arguments are a bingmaps: link to that place; launching the
    /// app from the tile shows it.
    /// </summary>
    public sealed partial class NewTileDialog : ContentDialog
    {
        public NewTileDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The address of the place, its parts joined by commas, e.g. "1 Main St,Springfield".
        /// </summary>
        public string PinToStartAddressText { get; set; }

        /// <summary>
        /// Where the tile opens the map.
        /// </summary>
        public global::Utils.GeoPoint PinToStartLocation { get; set; }

        /// <summary>
        /// Shows the dialog, the tile name filled with the first part of the address, and pins the
        /// tile when the user chooses to.
        /// </summary>
        public async Task<ContentDialogResult> ShowModalAsync()
        {
            string address = this.PinToStartAddressText ?? string.Empty;
            string name = address.Split(',')[0].Trim();
            this.TileNameTextBox.Text = name.Length > 0 ? name : ResourceManager.Instance.PinToStartDefaultTileText;
            this.AddressTextBlock.Text = address.Replace(",", ", ");

            ContentDialogResult result = await this.ShowAsync();
            if (result == ContentDialogResult.Primary && this.PinToStartLocation != null)
            {
                string arguments = string.Format(
                    CultureInfo.InvariantCulture,
                    "bingmaps:?cp={0}&lvl={1:0}",
                    Helper.FormatLatLonString(this.PinToStartLocation.Latitude, this.PinToStartLocation.Longitude, "~"),
                    App.Current.Model.HighFrequencyModel.MapZoomLevel);
                string tileName = this.TileNameTextBox.Text.Trim();
                var tile = new SecondaryTile(
                    "Place" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture),
                    tileName.Length > 0 ? tileName : ResourceManager.Instance.PinToStartDefaultTileText,
                    arguments,
                    new Uri("ms-appx:///Images/Logo.png"),
                    TileSize.Default);
                await tile.RequestCreateAsync();
            }

            return result;
        }
    }
}
