using SelraRia.Services;
using SelraRia.SuccessPop;
using SelraRia.UserPages;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SendMoneyPage : ContentPage
	{
	}
}
