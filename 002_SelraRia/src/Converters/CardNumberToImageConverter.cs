using Xamarin.Forms;

namespace SelraRia.Converters
{
    /// <summary>The logo of a card's brand.</summary>
    public class CardNumberToImageConverter : CardNumberConverter<ImageSource>
    {
    }
}
