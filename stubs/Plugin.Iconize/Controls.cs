// Stand-in for Plugin.Iconize's controls: IconImage, IconLabel and IconButton with the bindable properties the app sets; no drawing.
using Xamarin.Forms;

namespace Plugin.Iconize
{
    /// <summary>An image that shows the glyph of <see cref="Icon"/> (a key such as "fas-search").</summary>
    public class IconImage : Image
    {
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(IconImage), null);

        public static readonly BindableProperty IconColorProperty =
            BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconImage), Color.Default);

        public static readonly BindableProperty IconSizeProperty =
            BindableProperty.Create(nameof(IconSize), typeof(double), typeof(IconImage), -1d);

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }
    }

    /// <summary>A label whose Text is an icon key.</summary>
    public class IconLabel : Label
    {
    }

    /// <summary>A button whose Text is an icon key.</summary>
    public class IconButton : Button
    {
    }
}
