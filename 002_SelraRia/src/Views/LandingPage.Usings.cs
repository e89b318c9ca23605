using Plugin.DeviceInfo;
using Plugin.Media;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
    }
}
