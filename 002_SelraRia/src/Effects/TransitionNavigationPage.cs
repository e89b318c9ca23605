using Xamarin.Forms;
using SelraRia.Helpers.TransitionNavigationPage.Enums;

namespace SelraRia.Effects
{
    /// <summary>
    /// The app's navigation page; TransitionType tells the platform renderer how to animate the
    /// next page that is pushed.
    /// </summary>
    public class TransitionNavigationPage : NavigationPage
    {
        public static readonly BindableProperty TransitionTypeProperty =
            BindableProperty.Create(nameof(TransitionType), typeof(TransitionType), typeof(TransitionNavigationPage), TransitionType.SlideFromRight);

        public TransitionNavigationPage(Page root) : base(root)
        {
        }

        public TransitionType TransitionType
        {
            get { return (TransitionType)GetValue(TransitionTypeProperty); }
            set { SetValue(TransitionTypeProperty, value); }
        }
    }
}
