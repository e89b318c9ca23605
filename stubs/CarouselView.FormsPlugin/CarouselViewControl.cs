// Stand-in for CarouselView.FormsPlugin's CarouselViewControl: holds the item views and shows the one at Position as its content; no drawing or swiping.
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }

    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class ScrolledEventArgs : EventArgs
    {
    }

    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null, propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowCurrent());

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CarouselViewControl)b).OnPositionChanged((int)n));

        /// <summary>
        /// Orientation, ShowArrows and ShowIndicators are only stored in this stub. In the plugin
        /// they set the scroll direction and show arrows and page dots.
        /// </summary>
        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(CarouselViewOrientation), typeof(CarouselViewControl), CarouselViewOrientation.Horizontal);

        public static readonly BindableProperty ShowArrowsProperty =
            BindableProperty.Create(nameof(ShowArrows), typeof(bool), typeof(CarouselViewControl), false);

        public static readonly BindableProperty ShowIndicatorsProperty =
            BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);

        /// <summary>Raised when the shown item moves to another position (after <see cref="Scrolled"/>).</summary>
        public event EventHandler<PositionSelectedEventArgs> PositionSelected;

        public event EventHandler<ScrolledEventArgs> Scrolled;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>The index of the item shown; setting it is a swipe to that item.</summary>
        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public CarouselViewOrientation Orientation
        {
            get => (CarouselViewOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public bool ShowArrows
        {
            get => (bool)GetValue(ShowArrowsProperty);
            set => SetValue(ShowArrowsProperty, value);
        }

        public bool ShowIndicators
        {
            get => (bool)GetValue(ShowIndicatorsProperty);
            set => SetValue(ShowIndicatorsProperty, value);
        }

        private void OnPositionChanged(int position)
        {
            ShowCurrent();
            // Here Scrolled fires once per position change and carries no data. The plugin raises
            // it while the user drags, with scroll progress in its event args.
            Scrolled?.Invoke(this, new ScrolledEventArgs());
            PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = position });
        }

        private void ShowCurrent()
        {
            Content = ItemsSource?.Cast<object>().ElementAtOrDefault(Position) as View;
        }
    }
}
