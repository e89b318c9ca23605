using Xamarin.Forms;

namespace SelraRia.Effects
{
    /// <summary>
    /// The thin line drawn under an entry in a form.
    /// </summary>
    public class EntryLineValidation : BoxView
    {
        public EntryLineValidation()
        {
            HeightRequest = 1;
            VerticalOptions = LayoutOptions.End;
            Color = Color.FromHex("#272E58");
        }
    }
}
