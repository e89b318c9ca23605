/*
 * Sets up the page by hiding the navigation bar, building the compiled XAML layout, then calling
 * getExchangeRate.
 */
using Newtonsoft.Json;
using Plugin.Iconize;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneyPage : ContentPage
    {
        public SendMoneyPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            // Runs after InitializeComponent, so the XAML-defined elements already exist when it
            // is called.
            getExchangeRate();
        }
    }
}
