using Xamarin.Forms;

namespace SelraRia.Loader
{
    /// <summary>
    /// The busy indicator that the loading popup shows while a request is running.
    /// </summary>
    public class MyLoader : ContentView
    {
        public MyLoader()
        {
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;
            Content = new ActivityIndicator
            {
                IsRunning = true,
                Color = Color.FromHex("#911A1E"),
                WidthRequest = 60,
                HeightRequest = 60
            };
        }
    }
}
