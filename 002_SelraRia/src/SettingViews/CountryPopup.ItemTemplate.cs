/*
 * Builds a list-row template in which each item shows a flag image bound to ImageURL beside a gray
 * label bound to Title. Both sit inside a white, full-width card, which is wrapped in a horizontal
 * container.
 */
using Newtonsoft.Json.Linq;

using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using System.Net.Http;

namespace SelraRia.SettingViews
{
    public partial class CountryPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        private DataTemplate CreateCountryItemTemplate()
        {
            // The lambda runs for every cell the list creates, so each row gets its own views.
            return new DataTemplate(() =>
            {
                var flag = new Image
                {
                    HeightRequest = 30
                };
                // The binding path is resolved against each row's item at run time, not checked
                // here.
                flag.SetBinding(Image.SourceProperty, "ImageURL");

                var title = new Label
                {
                    FontSize = 14,
                    TextColor = Color.Gray,
                    Margin = new Thickness(5, 0),
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                title.SetBinding(Label.TextProperty, "Title");

                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(20, 10)
                };
                row.Children.Add(flag);
                row.Children.Add(title);

                // FillAndExpand lets the white card span the row.
                var card = new StackLayout
                {
                    Margin = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.White
                };
                card.Children.Add(row);

                var container = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0)
                };
                container.Children.Add(card);

                // A ViewCell wraps the layout because list templates must return a Cell.
                return new ViewCell
                {
                    View = container
                };
            });
        }
    }
}
