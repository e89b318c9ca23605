/*
 * Shows, in a popup, the payers stored in app settings whose service id matches the one given to
 * the constructor, each tagged with the given country flag. The list is filled when the page
 * appears, and a search bar narrows it by title. Picking a row leaves that row as BindingContext
 * before the popup closes, while cancelling sets BindingContext to null first.
 */
using System;
using System.Linq;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Views;
using SelraRia.Helpers;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPayers : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Holds every matching payer, and search filters read from it without changing it.
        /// </summary>
        ListItemsList list = new ListItemsList();

        string service_id = "";
        string country_flag = "";
        public SendMoneyPayers(string serviceid, string countryflag)
        {
            InitializeComponent();

            service_id = serviceid;
            country_flag = countryflag;

        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();


            // Only payers whose service_id equals the constructor's serviceid are kept. Title and
            // PayerName both take the payer name, and ID and PayerId both take payer_id.
            foreach (var s in Settings.Default.SendMoneyPayers)
            {
                if (s.service_id == service_id)
                {
                    list.Add(new ListItems
                    {
                        ImageURL = country_flag,
                        Title = s.name,
                        PayerName = s.name,
                        ServiceName = s.service_name,
                        Description = s.PaymentSpeed,
                        Extra1 = s.service_id, // Service ID
                        Extra2 = s.country_iso_code,
                        Extra3 = s.currency,
                        Extra4 = s.MinimumAmount,
                        Extra5 = s.MaximumAmount,
                        Extra6 = s.PercentageFee,
                        Extra7 = s.FixedFee,
                        Extra8 = s.FeeType,
                        Extra9 = s.MinimumFee,
                        PayerId = s.payer_id,
                        ID = s.payer_id,
                        Date = DateTime.Now.Date
                    });
                }
            }

            AccountsList.ItemsSource = null;
            AccountsList.ItemsSource = list;

        }
        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as ListItems;
            this.BindingContext = item as ListItems;

            await Navigation.PopPopupAsync(true);
        }
        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Both sides are lowered, so case is ignored and typing "ba" keeps a title "Bank
                // A". An empty box restores the full list instead.
                var l = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = l;
            }
        }

        void CancelHandle(object sender, EventArgs e)
        {
            // Null marks a cancel, unlike OnItemSelected, which leaves the chosen item in
            // BindingContext.
            BindingContext = null;
            this.Navigation.PopPopupAsync(true);
        }



    }
}
