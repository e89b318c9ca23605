using System.Linq;

namespace SelraRia.Converters
{
    /// <summary>
    /// The card brands the card converters tell apart.
    /// </summary>
    enum CardBrand
    {
        NotRecognized,
        Amex,
        Dinners,
        Discover,
        JCB,
        MasterCard,
        Visa
    }

    static class CardBrands
    {
        /// <summary>
        /// Finds a card's brand from the leading digits of its number; spaces and other
        /// separators are ignored.
        /// </summary>
        public static CardBrand FromNumber(object value)
        {
            var digits = new string((value?.ToString() ?? "").Where(c => c >= '0' && c <= '9').ToArray());

            // The number's first n digits as a number, or -1 while fewer have been typed.
            int Prefix(int n) => digits.Length >= n ? int.Parse(digits.Substring(0, n)) : -1;

            int two = Prefix(2);
            int three = Prefix(3);
            int four = Prefix(4);

            if (two == 34 || two == 37)
                return CardBrand.Amex;
            if ((three >= 300 && three <= 305) || two == 36 || two == 38 || two == 39)
                return CardBrand.Dinners;
            if (four == 6011 || two == 65 || (three >= 644 && three <= 649))
                return CardBrand.Discover;
            if (four >= 3528 && four <= 3589)
                return CardBrand.JCB;
            if ((two >= 51 && two <= 55) || (four >= 2221 && four <= 2720))
                return CardBrand.MasterCard;
            if (digits.StartsWith("4"))
                return CardBrand.Visa;

            return CardBrand.NotRecognized;
        }
    }
}
