using System;
using System.Globalization;
using Xamarin.Forms;

namespace SelraRia.Converters
{
    /// <summary>
    /// Shows the logo of a card's brand, found from its number; the logos are set per brand where
    /// the converter is declared.
    /// </summary>
    public class CardNumberToImageConverter : IValueConverter
    {
        public ImageSource Amex { get; set; }
        public ImageSource Dinners { get; set; }
        public ImageSource Discover { get; set; }
        public ImageSource JCB { get; set; }
        public ImageSource MasterCard { get; set; }
        public ImageSource Visa { get; set; }
        public ImageSource NotRecognized { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (CardBrands.FromNumber(value))
            {
                case CardBrand.Amex: return Amex;
                case CardBrand.Dinners: return Dinners;
                case CardBrand.Discover: return Discover;
                case CardBrand.JCB: return JCB;
                case CardBrand.MasterCard: return MasterCard;
                case CardBrand.Visa: return Visa;
                default: return NotRecognized;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
