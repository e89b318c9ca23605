/*
 * Shows a caller-supplied URL in a full-page WebView and covers it with a loading popup until a
 * navigation to an address containing "gtpsecurecard" completes. The constructor builds the view
 * and subscribes to Navigated, the handler removes the popup once, and the back button walks web
 * history before leaving. Errors go through the shared settings helper.
 */
using System;
using SelraRia.Helpers;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UBAMobileBanking : ContentPage
    {
        PageLoader oPageLoader = new PageLoader();
        WebView _webView;
        bool _loaderRemoved;

        public UBAMobileBanking(string strURL)
        {
            InitializeComponent();
            try
            {
                // Not awaited, so the WebView is built while the popup appears.
                Navigation.PushPopupAsync(oPageLoader);
                
                _webView = new WebView
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    Source = new UrlWebViewSource
                    {
                        Url = strURL
                    }
                };
                Content = _webView;
                _webView.Navigated += OnNavigatedHandler;
            }
            catch (Exception e)
            {
                Settings.Default.ShowError(e.Message);
            }
        }

        public async void OnNavigatedHandler(Object sender, WebNavigatedEventArgs args)
        {
            try
            {
                Uri currentUrl = new Uri(args.Url);
                if (args.Url.Contains("gtpsecurecard") && !_loaderRemoved)
                {
                    // Set before the await so a second matching navigation during removal cannot
                    // remove the popup twice.
                    _loaderRemoved = true;
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);               
            }
        }

        protected override bool OnBackButtonPressed() {
            // Returning true keeps the page open; false lets the platform pop it.
            if (_webView.CanGoBack)
            {
                _webView.GoBack();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
