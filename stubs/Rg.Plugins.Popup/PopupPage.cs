// Stand-in for Rg.Plugins.Popup's PopupPage and its animations: property holders, no drawing or animation.
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>A page shown above the current page by <see cref="Services.PopupNavigation"/>.</summary>
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(BaseAnimation), typeof(PopupPage), null);

        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public BaseAnimation Animation
        {
            get => (BaseAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }
    }
}

namespace Rg.Plugins.Popup.Animations.Base
{
    /// <summary>Timing of a popup's entry and exit.</summary>
    public abstract class BaseAnimation
    {
        public int DurationIn { get; set; }

        public int DurationOut { get; set; }

        public Easing EasingIn { get; set; }

        public Easing EasingOut { get; set; }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>A popup that scales (and moves from PositionIn / to PositionOut) as it enters and leaves.</summary>
    public class ScaleAnimation : BaseAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }

        public MoveAnimationOptions PositionOut { get; set; }

        public double ScaleIn { get; set; }

        public double ScaleOut { get; set; }

        public bool HasBackgroundAnimation { get; set; }
    }
}

namespace Rg.Plugins.Popup.Enums
{
    /// <summary>Where a popup enters from or leaves to.</summary>
    public enum MoveAnimationOptions
    {
        Center
    }
}
