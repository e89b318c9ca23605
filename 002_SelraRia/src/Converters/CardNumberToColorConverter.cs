using System;
using System.Globalization;
using Xamarin.Forms;

namespace SelraRia.Converters
{
    /// <summary>
    /// Gives the colour of a card's brand, found from its number; the colours are set per brand
    /// where the converter is declared.
    /// </summary>
    public class CardNumberToColorConverter : IValueConverter
    {
        public Color Amex { get; set; }
        public Color Dinners { get; set; }
        public Color Discover { get; set; }
        public Color JCB { get; set; }
        public Color MasterCard { get; set; }
        public Color Visa { get; set; }
        public Color NotRecognized { get; set; }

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
