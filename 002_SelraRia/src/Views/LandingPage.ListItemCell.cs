/*
 * Builds the visual for one row of a list: a title and amount side by side, a gray description
 * beneath them, then a faint divider line. Every label gets its text and color from bindings to
 * named properties of the cell's binding context rather than from fixed values.
 */
using PayPal.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CarouselView.FormsPlugin.Abstractions;
using SelraRia.ProductViews;
using ZXing.Net.Mobile.Forms;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// Each call creates a new set of controls, so no two cells share views. The bindings use
        /// property names that are looked up at runtime, so a misspelled or absent property leaves
        /// that label at its default instead of failing.
        /// </summary>
        static ViewCell CreateListItemCell()
        {
            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(2, 0, 0, 0)
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            // Title and amount both take their color from Extra2, so the header row always shows
            // in one color, and Extra2 must yield a value that converts to a Color.
            titleLabel.SetBinding(Label.TextColorProperty, "Extra2");

            // With End alignment the amount stays at the right edge, while the title's
            // FillAndExpand takes the remaining width.
            var amountLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, 0, 5, 0)
            };
            amountLabel.SetBinding(Label.TextProperty, "Extra3");
            amountLabel.SetBinding(Label.TextColorProperty, "Extra2");

            var headerLayout = new StackLayout
            {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal
            };
            headerLayout.Children.Add(titleLabel);
            headerLayout.Children.Add(amountLabel);

            var descriptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = 12,
                TextColor = Color.Gray,
                Margin = new Thickness(3, 0, 5, 0)
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");

            var descriptionLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            descriptionLayout.Children.Add(descriptionLabel);

            // The line is 1 unit tall at 10% opacity, and it sits inside the content stack, so it
            // spans the row's width below the description.
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(39, 46, 88),
                Opacity = 0.1,
                Margin = new Thickness(0)
            };

            var contentLayout = new StackLayout
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            contentLayout.Children.Add(headerLayout);
            contentLayout.Children.Add(descriptionLayout);
            contentLayout.Children.Add(separator);

            var rootLayout = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 10),
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.White
            };
            rootLayout.Children.Add(contentLayout);

            return new ViewCell { View = rootLayout };
        }
    }
}
