/*
 * Shows the caller's basket items in a list and lets the user clear the basket, which empties that
 * list and returns to the previous page.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace SelraRia.POSViews
{
    public partial class TicketPage : ContentPage
    {
        private List<Views.ListItems> obasket = new List<Views.ListItems>();
        public TicketPage(List<Views.ListItems> basket)
        {
            InitializeComponent();
            // This keeps the caller's list itself, not a copy, so clearing it here also empties
            // the caller's basket.
            obasket = basket;
            this.BindingContext = null;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Setting the source to null first makes the list rebind when the same list object is
            // assigned again.
            AccountsList.ItemsSource = null;
            AccountsList.ItemsSource = obasket;
        }

        void ClearBasket(object sender, EventArgs e)
        {
            AccountsList.ItemsSource = null;
            obasket.Clear();
            this.BindingContext = "ClearBasket";
            Navigation.PopAsync();
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        }
    }
}
