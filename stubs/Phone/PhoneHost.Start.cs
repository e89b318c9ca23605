// Stand-in for the phone's start of this app (its Android MainActivity): the part of the host that names the app.
using Xamarin.Forms;

namespace Phone
{
    public sealed partial class PhoneHost
    {
        /// <summary>
        /// Starts SelraRia on this phone: its secure storage in <paramref name="storageFolder"/>, the
        /// Android-side services registered, the API at <paramref name="apiUrl"/>, then App and its start.
        /// </summary>
        public static PhoneHost Start(string apiUrl, string storageFolder)
        {
            return Launch(() =>
            {
                Plugin.SecureStorage.CrossSecureStorage.Folder = storageFolder;
                DependencyService.Register<SelraRia.Effects.IBluetooth, SelraRia.Droid.Bluetooth>();
                SelraRia.Helpers.Settings.Default.ApiUrl = apiUrl;
                return new SelraRia.App();
            });
        }
    }
}
