using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Iconize;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using static Xamarin.Essentials.Permissions;

namespace SelraRia.RequestViews
{
    public partial class RequestPage : ContentPage
    {


    }
}
