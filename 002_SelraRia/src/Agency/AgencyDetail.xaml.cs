/*
 * Shows one agency's details in a popup. The constructor keeps the given list item, OnAppearing
 * copies its fields into the labels, and the buttons act on the same item: they dial or message
 * the number in Extra1, open a map at the coordinates in Extra5, or close the popup.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Agency
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgencyDetail : PopupPage
    {
        private Views.ListItems oListItems = new Views.ListItems();
        public AgencyDetail(Views.ListItems listItems)
        {
            InitializeComponent();
            oListItems = listItems;
        }
        /// <summary>
        /// The labels are filled from the stored item each time the popup appears, not once in the
        /// constructor.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            lblTitle.Text = oListItems.Title;
            lblContact.Text = oListItems.Description;
            lblPhone.Text = oListItems.Extra1;
            lblAdress.Text = oListItems.Extra4;
            lblSuburb.Text = oListItems.Extra3;
            lblTown.Text = oListItems.Extra2;
        }
        private void IconButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                PhoneDialer.Open(oListItems.Extra1);
            }
            catch (ArgumentNullException)
            {
                // Number was null or white space
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }

        private async void IconButton_Clicked_1(object sender, EventArgs e)
        {
            // The number from Extra1 goes into the wa.me link unchanged.
            await Launcher.OpenAsync($"https://wa.me/{oListItems.Extra1}");
        }

        private async void IconButton_Clicked_2(object sender, EventArgs e)
        {
            string[] coordinates = oListItems.Extra5?.Split(',');
            try
            {
                // Extra5 is read as "latitude,longitude" with a dot as the decimal separator. A
                // null Extra5, a missing part or an unparsable number throws inside the try and is
                // caught, so the map simply does not open.
                var location = new Location(double.Parse(coordinates[0].Trim(), CultureInfo.InvariantCulture), double.Parse(coordinates[1].Trim(), CultureInfo.InvariantCulture));
                var options = new MapLaunchOptions { Name = oListItems.Title };
                await Map.OpenAsync(location, options);
            }
            catch (Exception)
            {
                // No map application available to open
            }
        }

        private async void IconButton_Clicked_3(object sender, EventArgs e)
        {
            await Navigation.PopPopupAsync();
        }
    }
}
