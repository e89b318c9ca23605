using Xamarin.Forms;

namespace SelraRia.Effects
{
    /// <summary>
    /// Asks the platform to draw the app's border style around an entry or picker. The platform
    /// project registers the effect under this name; where none is registered it does nothing.
    /// </summary>
    public class EntryBorderEffect : RoutingEffect
    {
        public EntryBorderEffect() : base("SelraRia.EntryBorderEffect")
        {
        }
    }
}
