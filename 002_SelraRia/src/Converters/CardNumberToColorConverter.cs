using Xamarin.Forms;

namespace SelraRia.Converters
{
    /// <summary>The colour of a card's brand.</summary>
    public class CardNumberToColorConverter : CardNumberConverter<Color>
    {
    }
}
