using Xamarin.Forms;

namespace SelraRia.Effects
{
    /// <summary>
    /// A rounded box that the platform renderer draws with a drop shadow, used as a card
    /// background.
    /// </summary>
    public class ShadowBoxView : BoxView
    {
    }
}
