/*
 * CardBrands.FromNumber picks the brand from the bound value, and Convert then returns whichever
 * of the seven per-brand properties matches. Subclasses only fix T, so a colour converter and an
 * image converter share the same brand logic. The conversion is one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SelraRia.Converters
{
    /// <summary>
    /// Gives the value of a card's brand, found from its number; the values are set per brand
    /// where the converter is declared.
    /// </summary>
    public abstract class CardNumberConverter<T> : IValueConverter
    {
        public T Amex { get; set; }
        public T Dinners { get; set; }
        public T Discover { get; set; }
        public T JCB { get; set; }
        public T MasterCard { get; set; }
        public T Visa { get; set; }
        public T NotRecognized { get; set; }

        /// <summary>
        /// The value can be any object, because FromNumber reads only its digits; "4111 1111" gives
        /// Visa and returns the Visa property. A property left unset returns default(T), which is
        /// null for ImageSource.
        /// </summary>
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

        /// <summary>
        /// A number cannot be rebuilt from a brand, so a two-way binding that writes back throws
        /// here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
