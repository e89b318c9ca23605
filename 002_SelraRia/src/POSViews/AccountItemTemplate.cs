/*
 * Builds the rows of a list: each call to LoadDataTemplate returns a new cell whose two labels are
 * bound to the Title and Description of the item the cell shows. The cell has a thin coloured
 * strip on the left and a white panel holding the text.
 */
using Xamarin.Forms;

namespace SelraRia.POSViews
{
    /// <summary>
    /// Row of the SalesPage product library: the item's Title on the left, its Description (the
    /// price) on the right, with a red strip on the row's left edge.
    /// </summary>
    public class AccountItemTemplate
    {
        /// <summary>
        /// The page that shows the list.
        /// </summary>
        public Page root { get; set; }

        public ViewCell LoadDataTemplate()
        {
            // This label is bold and dark blue, and its StartAndExpand option makes it take the
            // spare width. That pushes the description label to the right end of the row.
            var titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.FromRgb(39, 46, 88),
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // The label binds to Title on the cell's BindingContext, so it shows the list item
            // that the cell is displaying.
            titleLabel.SetBinding(Label.TextProperty, "Title");

            var descriptionLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Gray,
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");

            // This horizontal stack puts the title and the description side by side on one line.
            var textRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { titleLabel, descriptionLabel }
            };

            // The white background is on this inner panel only, so the strip and the space around
            // the row keep their own colours.
            var content = new StackLayout
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Children = { textRow }
            };

            // The strip is 4 units wide. It has no height request, so it takes the height of the
            // row.
            var marker = new BoxView
            {
                WidthRequest = 4,
                BackgroundColor = Color.FromRgb(145, 26, 30)
            };

            // The strip and the panel sit side by side. The vertical margin of 1 leaves one unit
            // above and below each row.
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 1),
                Children = { marker, content }
            };

            // A new ViewCell is built on every call, so no controls are shared between rows.
            return new ViewCell { View = row };
        }
    }
}
