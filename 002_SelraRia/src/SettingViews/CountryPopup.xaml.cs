/*
 * Popup that shows the entries in the public list and filters them as the user types in the search
 * bar; cancelling closes it. The list is never changed, only the list view's source.
 */
using SelraRia.Helpers;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SettingViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CountryPopup : PopupPage
    {
        PageLoader oPageLoader = new PageLoader();
        CountryFeatures featureType;
        /// <summary>
        /// Unfiltered source that each search runs against.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        public CountryPopup(CountryFeatures FeatureType)
        {
            InitializeComponent();
            this.BindingContext = null;
            this.featureType = FeatureType;
        }

        void SearchBar_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing the source before reassigning the same list forces the list view to
                // rebind it.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = this.list;
            }
            else
                AccountsList.ItemsSource = this.list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower()));
        }

        void CancelHandle(object sender, EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
